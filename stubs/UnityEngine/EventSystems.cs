// Stand-in for the UnityEngine.EventSystems namespace (the game only imports it; no member is called).
namespace UnityEngine.EventSystems
{
    /// <summary>Not Unity API: keeps the namespace (one without types is not compiled in).</summary>
    static class Marker { }
}
