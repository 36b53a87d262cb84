// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent with runtime listeners, plus the persistent
// (inspector-set) calls that Instantiate copies onto the clone, and UnityEditor's UnityEventTools that adds one.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>An inspector-set call: a method of an object, copied (and retargeted) by Instantiate.</summary>
    [System.Serializable]
    public class PersistentCall
    {
        public Object target;
        public string method;
        public float floatArgument;
        public bool boolArgument;

        internal void Invoke()
        {
            if (!target) return;
            var m = target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            var parameters = m.GetParameters();
            m.Invoke(target, parameters.Length == 1 ? new object[] { parameters[0].ParameterType == typeof(bool) ? boolArgument : floatArgument } : null);
        }
    }

    /// <summary>Persistent calls, then listeners in the order added; Invoke calls a copy of the list, so a listener may add or remove listeners.</summary>
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        internal List<PersistentCall> persistent = new List<PersistentCall>();

        public UnityEvent() { }

        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.RemoveAll(l => l == call);

        public void Invoke()
        {
            foreach (PersistentCall p in persistent.ToArray()) p.Invoke();
            foreach (UnityAction call in listeners.ToArray())
                call();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public UnityEvent() { }

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
                call(arg0);
        }
    }
}

namespace UnityEditor.Events
{
    /// <summary>UnityEditor's way to add an inspector (persistent) call from code: a method of a UnityEngine.Object.</summary>
    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEngine.Events.UnityEvent unityEvent, UnityEngine.Events.UnityAction call) =>
            unityEvent.persistent.Add(new UnityEngine.Events.PersistentCall { target = (UnityEngine.Object)call.Target, method = call.Method.Name });

        public static void AddFloatPersistentListener(UnityEngine.Events.UnityEvent unityEvent, UnityEngine.Events.UnityAction<float> call, float argument) =>
            unityEvent.persistent.Add(new UnityEngine.Events.PersistentCall { target = (UnityEngine.Object)call.Target, method = call.Method.Name, floatArgument = argument });

        public static void AddBoolPersistentListener(UnityEngine.Events.UnityEvent unityEvent, UnityEngine.Events.UnityAction<bool> call, bool argument) =>
            unityEvent.persistent.Add(new UnityEngine.Events.PersistentCall { target = (UnityEngine.Object)call.Target, method = call.Method.Name, boolArgument = argument });
    }
}
