// Stand-in for the UnityEngine.EventSystems namespace (the game only imports it; no member is called).
namespace UnityEngine.EventSystems
{
    /// <summary>Placeholder for Unity's input event dispatcher, so the namespace exists.</summary>
    public class EventSystem : Behaviour { }
}
