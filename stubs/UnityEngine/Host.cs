// Stand-in for Unity's engine: the host-facing calls (not Unity API) that the console host and the tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The builder creates the scene's objects when SceneManager.LoadScene(name) takes effect.</summary>
        public static void RegisterScene(string name, Action builder) => Engine.RegisterScene(name, builder);

        /// <summary>Resources.Load(path) returns it.</summary>
        public static void RegisterResource(string path, Object asset) => Resources.Register(path, asset);

        /// <summary>An asset object: outside every scene, no lifecycle calls, never found by Find*, survives loads;
        /// Instantiate(it) makes a live copy. Children made with Prefab(name, parentAssetTransform) are assets too.</summary>
        public static GameObject Prefab(string name, Transform parent = null)
        {
            var g = new GameObject(name, true, false);
            if (parent != null) g.transform.SetParent(parent, false);
            return g;
        }

        /// <summary>Sets a field (private too, walking base classes) by reflection, as Unity's scene loading does.</summary>
        public static T Set<T>(T target, string field, object value) where T : class
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type k = target.GetType(); k != null; k = k.BaseType)
            {
                FieldInfo f = k.GetField(field, flags);
                if (f != null)
                {
                    f.SetValue(target, Convert(value, f.FieldType));
                    return target;
                }
                PropertyInfo p = k.GetProperty(field, flags);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(target, Convert(value, p.PropertyType));
                    return target;
                }
            }
            throw new ArgumentException($"{target.GetType().Name} has no field '{field}'");
        }

        /// <summary>Fits a value to a field's type the way the inspector would (a GameObject for a component field
        /// gives its component, lists and arrays convert, numbers widen, enums parse).</summary>
        static object Convert(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (value is GameObject g && typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
            if (value is Component c && type == typeof(GameObject)) return c.gameObject;
            if (value is IEnumerable items && !(value is string))
            {
                if (type.IsArray)
                {
                    Type elem = type.GetElementType();
                    var list = new List<object>();
                    foreach (object item in items) list.Add(Convert(item, elem));
                    Array a = Array.CreateInstance(elem, list.Count);
                    for (int i = 0; i < list.Count; i++) a.SetValue(list[i], i);
                    return a;
                }
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    Type elem = type.GetGenericArguments()[0];
                    var list = (IList)Activator.CreateInstance(type);
                    foreach (object item in items) list.Add(Convert(item, elem));
                    return list;
                }
            }
            if (type.IsEnum) return value is string s ? Enum.Parse(type, s, true) : Enum.ToObject(type, value);
            foreach (Type k in new[] { value.GetType(), type })
                foreach (MethodInfo m in k.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == type
                        && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                        return m.Invoke(null, new[] { value });
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>One frame of 1/60 s (Time.deltaTime = 1/60 * timeScale).</summary>
        public static void Step() => Engine.Step();

        /// <summary>Step() repeated for that many seconds of real (unscaled) time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / Time.FrameSeconds);
            for (int i = 0; i < frames; i++) Step();
        }

        /// <summary>Puts the pointer (mouse / single touch) at a screen point, pressed or not.</summary>
        public static void SetPointer(Vector2 screenPoint, bool down) => Input.SetPointer(screenPoint, down);

        /// <summary>Raised once per frame after all Update calls (tweens, shots use it).</summary>
        public static event Action FrameUpdate;

        /// <summary>Raised by Reset() so stand-ins clear their static state.</summary>
        public static event Action Resetting;

        internal static void RaiseFrameUpdate() => Raise(FrameUpdate, "FrameUpdate");

        static void Raise(Action e, string where)
        {
            if (e == null) return;
            foreach (Action a in e.GetInvocationList())
            {
                try { a(); }
                catch (Exception ex) { Engine.Report(ex, where); }
            }
        }

        /// <summary>An output line: written to the console and kept in Lines.</summary>
        public static void Print(string prefix, string text)
        {
            string line = $"[{prefix}] {text}";
            Console.WriteLine(line);
            Lines.Add(line);
        }

        /// <summary>Every output line since Reset.</summary>
        public static List<string> Lines = new List<string>();

        /// <summary>GUI.Label texts of the last OnGUI pass.</summary>
        public static List<string> GuiLabels = new List<string>();

        /// <summary>Live root objects (scene and DontDestroyOnLoad), in creation order.</summary>
        public static IEnumerable<GameObject> Roots()
        {
            var roots = new List<GameObject>();
            foreach (GameObject g in Engine.objects)
                if (g.IsLive && g.transform.parentTransform == null) roots.Add(g);
            return roots;
        }

        /// <summary>Set by Application.Quit() (which also saves PlayerPrefs).</summary>
        public static bool QuitRequested;

        /// <summary>Destroys every object at once (no callbacks), clears scenes, resources, time, lines,
        /// raises Resetting, and reads PlayerPrefs again from GAME_DATA_DIR.</summary>
        public static void Reset()
        {
            Engine.Reset();
            Resources.Clear();
            Input.Reset();
            Lines.Clear();
            GuiLabels.Clear();
            GUILayout.Pressed = null;
            QuitRequested = false;
            Raise(Resetting, "Resetting");
            PlayerPrefs.Reload();
        }
    }
}
