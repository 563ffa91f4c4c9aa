using System.Collections.Generic;
using System.Text.Json;

namespace Unique
{
    /// <summary>
    /// JSON text to and from plain objects: an object is a Dictionary&lt;string, object&gt;, an
    /// array a List&lt;object&gt;, a whole number a long, any other number a double.
    /// </summary>
    public static class JsonTools
    {
        /// <summary>
        /// Throws JsonException on text that is not JSON.
        /// </summary>
        public static object Deserialize(string json)
        {
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                return _ToObject(document.RootElement);
            }
        }

        public static string Serialize(object value)
        {
            return JsonSerializer.Serialize(value);
        }

        private static object _ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        dictionary[property.Name] = _ToObject(property.Value);
                    }
                    return dictionary;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        list.Add(_ToObject(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    long whole;
                    return element.TryGetInt64(out whole) ? whole : (object)element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
