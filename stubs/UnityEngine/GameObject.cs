// Stand-in for Unity's engine: GameObject (components, activation, tags, Find).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool isAsset;
        internal bool dontDestroyOnLoad;
        internal bool beingDestroyed;
        string objName;

        public GameObject(string name) : this(name, false, false) { }

        internal GameObject(string name, bool asset, bool rect)
        {
            objName = name;
            isAsset = asset;
            Engine.objects.Add(this);
            Attach(rect ? new RectTransform() : new Transform());
        }

        internal override string GetName() => objName ?? "";
        internal override void SetName(string value) => objName = value;

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];

        /// <summary>
        /// Any string is kept as the tag in this stub, unlike Unity, which throws a UnityException
        /// when a tag that is not defined in the project is assigned.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is kept as the layer in this stub, unlike Unity, which accepts only layers 0 to
        /// 31 and logs an error for others.
        /// </summary>
        public int layer { get; set; }

        public bool CompareTag(string tag) => this.tag == tag;

        public bool activeSelf => activeSelfField;

        /// <summary>Active itself and all its parents, and part of a scene (prefab assets are not).</summary>
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (Transform t = transform; t != null; t = t.parentTransform)
                {
                    GameObject g = t.gameObject;
                    if (!g.activeSelfField || g.isAsset) return false;
                }
                return true;
            }
        }

        /// <summary>Active itself and all its parents (prefab assets count too): what GetComponentsInChildren looks at.</summary>
        internal bool ActiveChain
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentTransform)
                    if (!t.gameObject.activeSelfField) return false;
                return true;
            }
        }

        /// <summary>Not destroyed and not (part of) a prefab asset.</summary>
        internal bool IsLive
        {
            get
            {
                if (destroyed) return false;
                for (Transform t = transform; t != null; t = t.parentTransform)
                    if (t.gameObject.isAsset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value || destroyed) return;
            activeSelfField = value;
            Engine.RefreshSubtree(this);
        }

        // --- components ---
        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            Engine.components.Add(c);
            if (Engine.deferDepth > 0)
            {
                c.pendingAwake = true;
                Engine.pending.Add(c);
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform)) return ReplaceTransformWithRect();
            if (typeof(Transform).IsAssignableFrom(componentType)) return transform;
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Host.Print("error", $"AddComponent: cannot add {componentType.Name} to '{name}'");
                return null;
            }
            foreach (object a in componentType.GetCustomAttributes(true))
            {
                if (a.GetType().Name != "RequireComponent") continue;
                foreach (var f in a.GetType().GetFields())
                    if (f.FieldType == typeof(Type) && f.GetValue(a) is Type req && !req.IsAbstract && GetComponent(req) == null)
                        AddComponent(req);
            }
            Component c = Engine.NewComponent(componentType);
            Attach(c);
            if (!c.pendingAwake) Engine.UpdateState(c);
            return c;
        }

        RectTransform ReplaceTransformWithRect()
        {
            Transform old = transform;
            if (old is RectTransform rt0) return rt0;
            var rt = new RectTransform();
            rt.go = this;
            rt.localPositionField = old.localPositionField;
            rt.localRotationField = old.localRotationField;
            rt.localScaleField = old.localScaleField;
            rt.parentTransform = old.parentTransform;
            if (old.parentTransform != null)
            {
                int i = old.parentTransform.children.IndexOf(old);
                old.parentTransform.children[i] = rt;
            }
            rt.children.AddRange(old.children);
            foreach (Transform child in rt.children) child.parentTransform = rt;
            components[0] = rt;
            int k = Engine.components.IndexOf(old);
            if (k >= 0) Engine.components[k] = rt;
            old.destroyed = true;
            return rt;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            foreach (T t in InChildren<T>(includeInactive)) return t;
            return default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => new List<T>(InChildren<T>(includeInactive)).ToArray();

        IEnumerable<T> InChildren<T>(bool includeInactive)
        {
            var stack = new Stack<Transform>();
            stack.Push(transform);
            while (stack.Count > 0)
            {
                Transform t = stack.Pop();
                GameObject g = t.gameObject;
                if (g.destroyed || (!includeInactive && !g.ActiveChain)) continue;
                foreach (Component c in g.components.ToArray())
                    if (!c.destroyed && c is T x) yield return x;
                for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
            }
        }

        public T GetComponentInParent<T>(bool includeInactive = false)
        {
            for (Transform t = transform; t != null; t = t.parentTransform)
            {
                if (!includeInactive && !t.gameObject.ActiveChain) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        // --- finding ---
        /// <summary>An active object by name, or by path "A/B" (a leading '/' means A is a root).</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            foreach (GameObject g in Engine.objects.ToArray())
                if (g.IsLive && g.activeInHierarchy && PathMatches(g, name)) return g;
            return null;
        }

        static bool PathMatches(GameObject g, string path)
        {
            if (path.IndexOf('/') < 0) return g.name == path;
            bool rooted = path.StartsWith("/");
            string[] parts = path.Trim('/').Split('/');
            Transform t = g.transform;
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t == null || t.gameObject.name != parts[i]) return false;
                t = t.parentTransform;
            }
            return !rooted || t == null;
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws a
        /// UnityException.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject g in Engine.objects.ToArray())
                if (g.IsLive && g.activeInHierarchy && g.tag == tag) return g;
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws
        /// a UnityException.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (GameObject g in Engine.objects.ToArray())
                if (g.IsLive && g.activeInHierarchy && g.tag == tag) list.Add(g);
            return list.ToArray();
        }
    }
}
