// Part of the engine stand-in: fills an object's fields from JSON the way Unity deserializes assets (public
// and [SerializeField] fields; arrays, lists, enums, [Serializable] classes and the math structs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class SerializedJson
    {
        internal static void Populate(object target, JsonElement json)
        {
            for (Type t = target.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    JsonElement value;
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsNotSerialized && json.TryGetProperty(f.Name, out value))
                        f.SetValue(target, Convert(value, f.FieldType));
                }
            }
        }

        static object Convert(JsonElement json, Type type)
        {
            // A JSON null leaves the field null. Unity's serializer never leaves a field of a
            // [Serializable] class null and fills it with a new instance instead.
            if (json.ValueKind == JsonValueKind.Null)
                return null;
            if (type == typeof(string))
                return json.GetString();
            if (type == typeof(bool))
                return json.GetBoolean();
            if (type.IsEnum)
                return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt64());
            if (type.IsPrimitive)
                return System.Convert.ChangeType(type == typeof(ulong) ? (object)json.GetUInt64() : json.GetDouble(), type);
            if (type.IsArray)
            {
                Type e = type.GetElementType();
                Array a = Array.CreateInstance(e, json.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in json.EnumerateArray())
                    a.SetValue(Convert(item, e), i++);
                return a;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in json.EnumerateArray())
                    list.Add(Convert(item, type.GetGenericArguments()[0]));
                return list;
            }
            object o = Activator.CreateInstance(type, true);
            if (type.IsValueType)
            {
                // Only the public fields of a struct are filled, so a private [SerializeField]
                // field inside a struct keeps its default. Unity serializes those fields too.
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    JsonElement v;
                    if (json.TryGetProperty(f.Name, out v))
                        f.SetValue(o, Convert(v, f.FieldType));
                }
                return o;
            }
            Populate(o, json);
            return o;
        }
    }
}
