// Stand-in for Unity's engine: Instantiate's deep copy and Unity's serialization rules (which fields are copied).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Instantiate copies either a plain Object field by field or a GameObject's whole hierarchy.
    /// For a hierarchy, Shell first builds every object and empty component and records each
    /// original-to-copy pair in map. CopyFields then fills the serialized fields, so Object
    /// references into the hierarchy resolve to the copies. SerializedFields and IsSerialized pick
    /// those fields by Unity-like rules and cache the result per type and per field.
    /// </summary>
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldSpace, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            if (!(original is GameObject) && !(original is Component))
            {
                var copy = (Object)NewInstance(original.GetType());
                CopyFields(original, copy, map, 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            object result;
            Engine.deferDepth++;
            try
            {
                var pairs = new List<(Component, Component)>();
                GameObject root = Shell(source, map, pairs);
                root.name = source.name + "(Clone)";
                foreach (var (s, d) in pairs) CopyFields(s, d, map, 0);
                Transform t = root.transform;
                if (parent == null || worldSpace)
                {
                    t.localPositionField = source.transform.position;
                    t.localRotationField = source.transform.rotation;
                }
                if (parent != null) t.SetParent(parent, worldSpace);
                if (setPose)
                {
                    t.position = position;
                    t.rotation = rotation;
                }
                result = map[original];
            }
            finally
            {
                Engine.deferDepth--;
            }
            // Awake and OnEnable of the copy run here only when no outer builder or Instantiate is
            // still open; otherwise they wait until that one finishes, whereas Unity runs them
            // before Instantiate returns.
            Engine.Flush();
            return (Object)result;
        }

        /// <summary>Creates the copy's objects and empty components, recording original -> copy.</summary>
        static GameObject Shell(GameObject src, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            Transform st = src.transform;
            var dst = new GameObject(src.name, false, st is RectTransform);
            dst.activeSelfField = src.activeSelfField;
            dst.tag = src.tag;
            dst.layer = src.layer;
            Transform dt = dst.transform;
            dt.localPositionField = st.localPositionField;
            dt.localRotationField = st.localRotationField;
            dt.localScaleField = st.localScaleField;
            map[src] = dst;
            map[st] = dt;
            pairs.Add((st, dt));
            foreach (Component c in src.components.ToArray())
            {
                if (c is Transform || c.destroyed) continue;
                Component n = Engine.NewComponent(c.GetType());
                dst.Attach(n);
                if (c is Behaviour b) ((Behaviour)n).enabledField = b.enabledField;
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (Transform child in st.children.ToArray())
            {
                GameObject cd = Shell(child.gameObject, map, pairs);
                cd.transform.parentTransform = dt;
                dt.children.Add(cd.transform);
            }
            return dst;
        }

        // ---------------- Unity's serialization rules ----------------
        static readonly Assembly engineAssembly = typeof(Object).Assembly;

        static bool IsEngineBase(Type k) =>
            k == typeof(MonoBehaviour) || k == typeof(Behaviour) || k == typeof(Component) || k == typeof(Transform)
            || k == typeof(Object) || k == typeof(ScriptableObject) || k == typeof(object) || k == typeof(ValueType);

        /// <summary>Types Unity serializes: primitives, enums, strings, Object references, engine structs and
        /// [Serializable] types, arrays and List of them. Stand-in types count as serializable (engine state).</summary>
        internal static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || typeof(YieldInstruction).IsAssignableFrom(t) || t.IsPointer || t.IsInterface) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            if (t.IsAbstract || t.Assembly == typeof(object).Assembly || t == typeof(decimal)) return false;
            if (t.Assembly == engineAssembly) return true;
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        static readonly Dictionary<FieldInfo, bool> copyable = new Dictionary<FieldInfo, bool>();

        /// <summary>Game fields: public or [SerializeField], not readonly/[NonSerialized]; stand-in fields: all but [NonSerialized].</summary>
        internal static bool IsSerialized(FieldInfo f)
        {
            if (copyable.TryGetValue(f, out bool ok)) return ok;
            ok = !f.IsStatic && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false) && IsSerializableType(f.FieldType);
            if (ok && f.DeclaringType.Assembly != engineAssembly)
                ok = !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
            copyable[f] = ok;
            return ok;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        /// <summary>The serialized fields of a type, most derived first, above the engine's own bases.</summary>
        internal static FieldInfo[] SerializedFields(Type t)
        {
            if (fieldCache.TryGetValue(t, out FieldInfo[] cached)) return cached;
            var list = new List<FieldInfo>();
            for (Type k = t; k != null && !IsEngineBase(k); k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) list.Add(f);
            return fieldCache[t] = list.ToArray();
        }

        /// <summary>As Unity's serializer leaves them: a game's serialized string, array, List or [Serializable]
        /// class field is never null (empty string, empty collection, new instance).</summary>
        internal static void FillDefaults(object target, int depth)
        {
            foreach (FieldInfo f in SerializedFields(target.GetType()))
            {
                if (f.DeclaringType.Assembly == engineAssembly || f.GetValue(target) != null) continue;
                Type t = f.FieldType;
                object v = null;
                if (t == typeof(string)) v = "";
                else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(t);
                else if (!t.IsValueType && !typeof(Object).IsAssignableFrom(t) && depth < 7)
                {
                    v = NewInstance(t);
                    FillDefaults(v, depth + 1);
                }
                if (v != null) f.SetValue(target, v);
            }
        }

        internal static object NewInstance(Type t)
        {
            if (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, true);
            return RuntimeHelpers.GetUninitializedObject(t);
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
        }

        /// <summary>A copy of a serialized value: references into the copied hierarchy point to the copy.</summary>
        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out object r) ? r : o;
            Type t = v.GetType();
            if (t.IsValueType || v is string) return v;
            if (v is Delegate) return null;
            if (v is Array a)
            {
                Type elem = t.GetElementType();
                bool keep = IsSerializableType(elem);
                Array na = Array.CreateInstance(elem, keep ? a.Length : 0);
                for (int i = 0; i < na.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth), i);
                return na;
            }
            if (v is IList list && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                if (IsSerializableType(t.GetGenericArguments()[0]))
                    foreach (object item in list) nl.Add(CopyValue(item, map, depth));
                return nl;
            }
            if (depth >= 10) return null;
            object n = NewInstance(t);
            CopyFields(v, n, map, depth + 1);
            return n;
        }
    }
}
