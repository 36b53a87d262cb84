// Stand-in for the UnityEngine.Advertisements namespace (the game only imports it; its ads go through AdNetwork).
namespace UnityEngine.Advertisements
{
    /// <summary>Placeholder for Unity Ads' entry point, so the namespace exists.</summary>
    public static class Advertisement { }
}
