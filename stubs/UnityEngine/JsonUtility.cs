// Stand-in for Unity's engine: UnityEngine.JsonUtility, JSON of an object's public fields (properties are not serialized, as in Unity).
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions s_options = Options(false);
		static readonly JsonSerializerOptions s_pretty = Options(true);

		static JsonSerializerOptions Options(bool indented)
		{
			DefaultJsonTypeInfoResolver resolver = new DefaultJsonTypeInfoResolver();
			resolver.Modifiers.Add(info =>
			{
				if (info.Kind != JsonTypeInfoKind.Object) return;
				for (int i = info.Properties.Count - 1; i >= 0; i--)
					if (!(info.Properties[i].AttributeProvider is FieldInfo)) info.Properties.RemoveAt(i);
			});
			// Only public fields are written and read; Unity's JsonUtility also takes private
			// fields marked SerializeField.
			return new JsonSerializerOptions { IncludeFields = true, WriteIndented = indented, TypeInfoResolver = resolver };
		}

		public static string ToJson(object obj) { return ToJson(obj, false); }
		public static string ToJson(object obj, bool prettyPrint)
		{
			if (obj == null) return string.Empty;
			return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_pretty : s_options);
		}

		public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_options); }
	}
}
