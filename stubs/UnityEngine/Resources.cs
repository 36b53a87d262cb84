// Stand-in for Unity's engine: Resources.Load (host-registered assets, src/Resources/<path>.json data assets, blank art) and ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Cloner.FillDefaults(so, 0);
            so.Wake();
            return so;
        }

        internal void Wake()
        {
            Engine.Call(this, Engine.FindMethod(GetType(), "Awake", Type.EmptyTypes));
            Engine.Call(this, Engine.FindMethod(GetType(), "OnEnable", Type.EmptyTypes));
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(); // data assets and placeholders
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>();

        internal static void Register(string path, Object asset) => registered[path] = asset;

        internal static void Clear()
        {
            registered.Clear();
            loaded.Clear();
        }

        public static Object Load(string path) => Load(path, typeof(Object));

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        /// <summary>The registered asset, else the data asset Resources/path.json (loaded once), else for a
        /// Sprite or AudioClip a blank placeholder named by the path, else null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            if (path == null) return null;
            Object found;
            if (registered.TryGetValue(path, out Object reg) && (found = Match(reg, type)) != null) return found;
            if (!loaded.TryGetValue(path, out Object asset))
            {
                // Data assets are read as JSON files, each naming its class, from a Resources
                // folder beside the running program, not from Unity's Resources asset folders.
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
                if (File.Exists(file)) asset = LoadDataAsset(path, file);
            }
            if ((found = Match(asset, type)) != null) return found;
            // A Sprite or AudioClip is never null here. A path with nothing behind it still gets a
            // blank placeholder, cached per type and path, so repeated loads return the same
            // object, whereas Unity's Resources.Load returns null for a path it cannot find.
            if (type == typeof(Sprite) || type == typeof(AudioClip))
            {
                string key = type.Name + ":" + path;
                if (!loaded.TryGetValue(key, out Object placeholder))
                {
                    placeholder = (Object)Activator.CreateInstance(type, true);
                    placeholder.name = path;
                    loaded[key] = placeholder;
                }
                return placeholder;
            }
            return null;
        }

        static Object Match(Object o, Type type)
        {
            if (Object.IsNull(o)) return null;
            if (type.IsInstanceOfType(o)) return o;
            if (o is GameObject g && typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
            return null;
        }

        static Object LoadDataAsset(string path, string file)
        {
            try
            {
                JObject json = JObject.Parse(File.ReadAllText(file));
                string cls = (string)json["class"];
                Type t = FindClass(cls);
                if (t == null)
                {
                    Host.Print("error", $"Resources.Load({path}): no ScriptableObject class '{cls}'");
                    return null;
                }
                var so = (ScriptableObject)Activator.CreateInstance(t, true);
                so.name = Path.GetFileName(path);
                loaded[path] = so; // before the fields, so assets that refer to each other resolve
                Fill(so, json, 0, true);
                so.Wake();
                return so;
            }
            catch (Exception e)
            {
                loaded.Remove(path);
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Host.Print("error", $"Resources.Load({path}): {e.Message}");
                return null;
            }
        }

        static Type FindClass(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (classes.TryGetValue(name, out Type t)) return t;
            foreach (bool exact in new[] { true, false })
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type k in types)
                        if (k != null && typeof(ScriptableObject).IsAssignableFrom(k) && (exact ? k.FullName == name : k.Name == name))
                            return classes[name] = k;
                }
            return null;
        }

        /// <summary>Sets the target's serialized fields from the JSON object's properties, by field name. For a data
        /// asset (assets: true) an Object field holds a resource path; for JsonUtility it is left null.</summary>
        internal static void Fill(object target, JObject json, int depth, bool assets)
        {
            Type t = target.GetType();
            var fields = new Dictionary<string, FieldInfo>();
            foreach (FieldInfo f in Cloner.SerializedFields(t))
                if (!fields.ContainsKey(f.Name)) fields[f.Name] = f;
            foreach (JProperty p in json.Properties())
            {
                if (assets && depth == 0 && p.Name == "class") continue;
                if (!fields.TryGetValue(p.Name, out FieldInfo f))
                {
                    if (assets) Host.Print("warning", $"{t.Name} has no serialized field '{p.Name}'");
                    continue;
                }
                f.SetValue(target, FromJson(p.Value, f.FieldType, depth, assets));
            }
            Cloner.FillDefaults(target, depth);
        }

        internal static object FromJson(JToken tok, Type t, int depth, bool assets)
        {
            if (tok.Type == JTokenType.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (typeof(Object).IsAssignableFrom(t)) return assets && tok.Type == JTokenType.String ? Load((string)tok, t) : null;
            // An enum accepts its name, with case ignored, as well as its number. This also holds
            // for JsonUtility.FromJsonOverwrite, while Unity's JsonUtility reads enums only as
            // numbers.
            if (t.IsEnum)
                return tok.Type == JTokenType.String ? Enum.Parse(t, (string)tok, true) : Enum.ToObject(t, (long)tok);
            if (t == typeof(string)) return tok.Type == JTokenType.String ? (string)tok : tok.ToString(Formatting.None);
            if (t.IsPrimitive) return tok.ToObject(t);
            if (t.IsArray)
            {
                JArray items = tok as JArray ?? new JArray(tok);
                Type elem = t.GetElementType();
                Array a = Array.CreateInstance(elem, items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(FromJson(items[i], elem, depth, assets), i);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                JArray items = tok as JArray ?? new JArray(tok);
                Type elem = t.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(t);
                foreach (JToken item in items) list.Add(FromJson(item, elem, depth, assets));
                return list;
            }
            if (tok is JObject o && depth < 10)
            {
                object n = Cloner.NewInstance(t);
                Fill(n, o, depth + 1, assets);
                return n;
            }
            return tok.ToObject(t);
        }
    }
}
