// Stand-in for Unity's JsonUtility: public fields to and from JSON, handed on to System.Text.Json;
// fields marked [NonSerialized] are left out, as in Unity.
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions Options = Create(false);
        private static readonly JsonSerializerOptions PrettyOptions = Create(true);

        private static JsonSerializerOptions Create(bool indented) => new JsonSerializerOptions
        {
            IncludeFields = true,
            WriteIndented = indented,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { SkipNonSerialized } },
        };

        private static void SkipNonSerialized(JsonTypeInfo info)
        {
            for (int i = info.Properties.Count - 1; i >= 0; i--)
                if (info.Properties[i].AttributeProvider is FieldInfo field && Attribute.IsDefined(field, typeof(NonSerializedAttribute)))
                    info.Properties.RemoveAt(i);
        }

        public static string ToJson(object obj, bool prettyPrint = false) =>
            obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? PrettyOptions : Options);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, Options);
    }
}
