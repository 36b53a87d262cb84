// Stand-in for Unity's engine: UnityEngine.Object (names, ids, destroyed == null, Instantiate, Destroy, Find).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        int id;
        string objectName;
        [NonSerialized] internal bool destroyed;

        public string name
        {
            get => GetName();
            set => SetName(value);
        }

        internal virtual string GetName() => objectName ?? "";
        internal virtual void SetName(string value) => objectName = value;

        /// <summary>
        /// The id is handed out on the first call, counting up from 1 across all objects. Ids are
        /// therefore positive and follow call order, while Unity sets ids at creation and gives
        /// objects made at runtime negative ones.
        /// </summary>
        public int GetInstanceID()
        {
            if (id == 0) id = ++nextId;
            return id;
        }

        public override string ToString() => $"{name} ({GetType().FullName})";

        internal static bool IsNull(Object o) => (object)o == null || o.destroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static implicit operator bool(Object exists) => !IsNull(exists);

        // --- Instantiate ---
        public static Object Instantiate(Object original) =>
            Cloner.Instantiate(original, null, true, false, default, default);

        public static Object Instantiate(Object original, Transform parent) =>
            Cloner.Instantiate(original, parent, false, false, default, default);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) =>
            Cloner.Instantiate(original, parent, false, true, position, rotation);

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        public static T Instantiate<T>(T original, Transform parent) where T : Object =>
            (T)Instantiate((Object)original, parent);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            (T)Instantiate((Object)original, position, rotation, parent);

        // --- Destroy ---
        /// <summary>Destroys at the end of the frame, or after t seconds of scaled time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (IsNull(go)) return;
            if (go.transform.parent) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects"); return; }
            go.dontDestroyOnLoad = true;
        }

        // --- Find (active objects only) ---
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in FindAll(type)) return o;
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (Object o in FindAll(typeof(T))) list.Add((T)o);
            return list.ToArray();
        }

        static IEnumerable<Object> FindAll(Type type)
        {
            if (typeof(GameObject).IsAssignableFrom(type))
            {
                foreach (GameObject g in Engine.objects.ToArray())
                    if (g.IsLive && g.activeInHierarchy) yield return g;
                yield break;
            }
            foreach (Component c in Engine.components.ToArray())
                if (!c.destroyed && type.IsInstanceOfType(c) && c.gameObject.IsLive && c.gameObject.activeInHierarchy)
                    yield return c;
        }
    }
}
