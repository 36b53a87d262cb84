// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent with runtime listeners, and the
// persistent (inspector) calls a scene or prefab holds, which Instantiate copies onto the copy's objects.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>Listeners in the order added; Invoke calls a copy of the list, so a listener may add or remove listeners.</summary>
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

        public UnityEvent() { }

        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.RemoveAll(l => l == call);
        public void RemoveAllListeners() => listeners.Clear();

        public void Invoke()
        {
            foreach (PersistentCall p in m_PersistentCalls.ToArray())
                if (p.target) p.target.GetType().GetMethod(p.methodName, BindingFlags.Instance | BindingFlags.Public, null, System.Type.EmptyTypes, null).Invoke(p.target, null);
            foreach (UnityAction call in listeners.ToArray())
                call();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public UnityEvent() { }

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.RemoveAll(l => l == call);
        public void RemoveAllListeners() => listeners.Clear();

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
                call(arg0);
        }
    }

    /// <summary>An inspector-wired call: a method with no argument on an object.</summary>
    [System.Serializable]
    internal class PersistentCall
    {
        public Object target;
        public string methodName;
    }
}

namespace UnityEditor.Events
{
    /// <summary>Stand-in for the editor's UnityEventTools: wires a persistent call, as the inspector does.</summary>
    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEngine.Events.UnityEvent unityEvent, UnityEngine.Events.UnityAction call)
        {
            unityEvent.m_PersistentCalls.Add(new UnityEngine.Events.PersistentCall { target = (UnityEngine.Object)call.Target, methodName = call.Method.Name });
        }
    }
}
