// Stand-in for Unity's engine: JsonUtility (serialized fields to and from JSON, by Unity's serialization rules).
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class JsonUtility
    {
        /// <summary>The object's serialized fields as JSON (enums as numbers, Object references as instance ids).</summary>
        public static string ToJson(object obj, bool prettyPrint = false)
        {
            if (obj == null) return "";
            return ToToken(obj, 0).ToString(prettyPrint ? Formatting.Indented : Formatting.None);
        }

        /// <summary>Sets the fields the JSON names; the others keep their values.</summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrWhiteSpace(json) || objectToOverwrite == null) return;
            Resources.Fill(objectToOverwrite, Parse(json), 0, false);
        }

        static JObject Parse(string json)
        {
            try
            {
                return JObject.Parse(json);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message);
            }
        }

        static JToken ToToken(object v, int depth)
        {
            switch (v)
            {
                case null: return JValue.CreateNull();
                case Object o: return new JObject { ["instanceID"] = Object.IsNull(o) ? 0 : o.GetInstanceID() };
                case string s: return new JValue(s);
                case bool b: return new JValue(b);
                case Enum e: return new JValue(System.Convert.ToInt64(e, CultureInfo.InvariantCulture));
                case float f: return new JValue(double.Parse(f.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
                case double d: return new JValue(d);
                case IList list:
                    var a = new JArray();
                    foreach (object item in list) a.Add(ToToken(item, depth));
                    return a;
            }
            Type t = v.GetType();
            if (t.IsPrimitive) return new JValue(System.Convert.ToInt64(v, CultureInfo.InvariantCulture));
            var obj = new JObject();
            if (depth >= 10) return obj;
            foreach (FieldInfo f in Cloner.SerializedFields(t))
            {
                object value = f.GetValue(v);
                Type ft = f.FieldType;
                if (value == null && ft == typeof(string)) value = "";
                else if (value == null && (ft.IsArray || typeof(IList).IsAssignableFrom(ft))) value = new object[0];
                else if (value == null && !typeof(Object).IsAssignableFrom(ft)) value = Cloner.NewInstance(ft);
                if (!obj.ContainsKey(f.Name)) obj[f.Name] = ToToken(value, depth + 1);
            }
            return obj;
        }
    }
}
