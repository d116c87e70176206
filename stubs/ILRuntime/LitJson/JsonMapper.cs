// Stand-in for the LitJson fork bundled with ILRuntime. Parsing and writing are the LitJson
// package's (JsonMapper.ToObject to JsonData, JsonWriter); this maps them to objects as the fork
// does: public fields and properties by exact name, [JsonIgnore] members skipped both ways,
// unknown keys skipped, enums as ints, DateTime as text, lists, arrays and string-keyed
// dictionaries, and classes without a parameterless constructor made without running one.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using LitJson;

namespace ILRuntime.LitJson
{
    public static class JsonMapper
    {
        const int MaxDepth = 100;
        const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        static readonly ConcurrentDictionary<Type, List<MemberInfo>> s_WriteMembers = new ConcurrentDictionary<Type, List<MemberInfo>>();
        static readonly ConcurrentDictionary<Type, Dictionary<string, MemberInfo>> s_ReadMembers = new ConcurrentDictionary<Type, Dictionary<string, MemberInfo>>();

        public static string ToJson(object obj)
        {
            JsonWriter writer = new JsonWriter();
            Write(obj, writer, 0);
            return writer.ToString();
        }

        public static T ToObject<T>(string json)
        {
            JsonData data = global::LitJson.JsonMapper.ToObject(json);
            if (data == null || data.GetJsonType() == JsonType.None) return default(T);
            return (T)Read(data, typeof(T));
        }

        static void Write(object obj, JsonWriter writer, int depth)
        {
            if (depth > MaxDepth) throw new JsonException("Max allowed object depth reached while trying to export from type " + obj.GetType());
            switch (obj)
            {
                case null: writer.Write((string)null); return;
                case string s: writer.Write(s); return;
                case bool b: writer.Write(b); return;
                case int i: writer.Write(i); return;
                case long l: writer.Write(l); return;
                case ulong ul: writer.Write(ul); return;
                case double d: writer.Write(d); return;
                case float f: writer.Write(f); return;
                case decimal m: writer.Write(m); return;
                case char c: writer.Write(c.ToString()); return;
                case DateTime t: writer.Write(t.ToString("yyyy-MM-dd'T'HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture)); return;
                case Enum e: writer.Write(Convert.ToInt64(e, CultureInfo.InvariantCulture)); return;
                case byte or sbyte or short or ushort or uint: writer.Write(Convert.ToInt64(obj, CultureInfo.InvariantCulture)); return;
                case IDictionary dict:
                    writer.WriteObjectStart();
                    foreach (DictionaryEntry entry in dict)
                    {
                        writer.WritePropertyName(Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                        Write(entry.Value, writer, depth + 1);
                    }
                    writer.WriteObjectEnd();
                    return;
                case IEnumerable list:
                    writer.WriteArrayStart();
                    foreach (object item in list) Write(item, writer, depth + 1);
                    writer.WriteArrayEnd();
                    return;
            }
            writer.WriteObjectStart();
            foreach (MemberInfo member in s_WriteMembers.GetOrAdd(obj.GetType(), WriteMembersOf))
            {
                writer.WritePropertyName(member.Name);
                Write(member is FieldInfo field ? field.GetValue(obj) : ((PropertyInfo)member).GetValue(obj), writer, depth + 1);
            }
            writer.WriteObjectEnd();
        }

        static object Read(JsonData data, Type type)
        {
            if (data == null)
            {
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null) throw new JsonException("Can't assign null to an instance of type " + type);
                return null;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (data.IsObject) return ReadObject(data, type);
            if (data.IsArray) return ReadArray(data, type);
            object value = data.IsString ? (string)data : data.IsInt ? (int)data : data.IsLong ? (long)data : data.IsDouble ? (double)data : (object)(bool)data;
            bool number = data.IsInt || data.IsLong || data.IsDouble;
            if (type.IsInstanceOfType(value)) return value;
            if (number && type.IsEnum) return Enum.ToObject(type, value);
            if (number && ((type.IsPrimitive && type != typeof(bool)) || type == typeof(decimal))) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            if (value is string text && type == typeof(DateTime)) return Convert.ToDateTime(text);
            throw new JsonException(string.Format("Can't assign value '{0}' (type {1}) to type {2}", value, value.GetType(), type));
        }

        static object ReadObject(JsonData data, Type type)
        {
            object obj = Create(type);
            if (obj is IDictionary dict)
            {
                Type[] kv = GenericArguments(type, typeof(IDictionary<,>)) ?? new[] { typeof(string), typeof(object) };
                foreach (string key in data.Keys) dict[Key(key, kv[0])] = Read(data[key], kv[1]);
                return obj;
            }
            Dictionary<string, MemberInfo> members = s_ReadMembers.GetOrAdd(type, ReadMembersOf);
            foreach (string key in data.Keys)
            {
                if (!members.TryGetValue(key, out MemberInfo member)) continue;
                if (member is FieldInfo field) field.SetValue(obj, Read(data[key], field.FieldType));
                else ((PropertyInfo)member).SetValue(obj, Read(data[key], ((PropertyInfo)member).PropertyType));
            }
            return obj;
        }

        static object ReadArray(JsonData data, Type type)
        {
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), data.Count);
                for (int i = 0; i < data.Count; i++) array.SetValue(Read(data[i], type.GetElementType()), i);
                return array;
            }
            if (!(Create(type) is IList list)) throw new JsonException("Type " + type + " can't act as an array");
            Type item = GenericArguments(type, typeof(IList<>))?[0] ?? typeof(object);
            for (int i = 0; i < data.Count; i++) list.Add(Read(data[i], item));
            return list;
        }

        /// <summary>Runs the parameterless constructor where there is one; otherwise makes the object without a constructor, so field initialisers do not run.</summary>
        static object Create(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null) return ctor.Invoke(null);
            if (type.IsValueType) return Activator.CreateInstance(type);
            if (type.IsAbstract) throw new JsonException("Can't create an instance of abstract type " + type);
            return RuntimeHelpers.GetUninitializedObject(type);
        }

        static object Key(string key, Type type)
        {
            if (type == typeof(string) || type == typeof(object)) return key;
            if (type.IsEnum) return Enum.Parse(type, key);
            return Convert.ChangeType(key, type, CultureInfo.InvariantCulture);
        }

        static Type[] GenericArguments(Type type, Type generic)
        {
            foreach (Type i in type.GetInterfaces())
            {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == generic) return i.GetGenericArguments();
            }
            return null;
        }

        static bool Ignored(MemberInfo member)
        {
            return member.IsDefined(typeof(JsonIgnore), true);
        }

        static List<MemberInfo> WriteMembersOf(Type type)
        {
            List<MemberInfo> list = new List<MemberInfo>();
            foreach (PropertyInfo p in type.GetProperties(Members))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0 && !Ignored(p)) list.Add(p);
            }
            foreach (FieldInfo f in type.GetFields(Members))
            {
                if (!Ignored(f)) list.Add(f);
            }
            return list;
        }

        static Dictionary<string, MemberInfo> ReadMembersOf(Type type)
        {
            Dictionary<string, MemberInfo> map = new Dictionary<string, MemberInfo>();
            foreach (PropertyInfo p in type.GetProperties(Members))
            {
                if (p.CanWrite && p.GetIndexParameters().Length == 0 && !Ignored(p)) map.TryAdd(p.Name, p);
            }
            foreach (FieldInfo f in type.GetFields(Members))
            {
                if (!Ignored(f)) map.TryAdd(f.Name, f);
            }
            return map;
        }
    }
}
