// Stand-in for the UnityEngine.Advertisements namespace (the game only imports it; its ads go through AdNetwork).
namespace UnityEngine.Advertisements
{
    /// <summary>Not Unity API: keeps the namespace (one without types is not compiled in).</summary>
    static class Marker { }
}
