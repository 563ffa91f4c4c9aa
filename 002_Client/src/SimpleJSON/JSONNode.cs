using System.Text.Json;

namespace SimpleJSON
{
    /// <summary>
    /// A value of a parsed JSON text. Reading a key the object lacks gives an empty node, whose
    /// text is null and whose number is 0.
    /// </summary>
    public class JSONNode
    {
        private readonly JsonElement _element;

        private JSONNode(JsonElement element)
        {
            _element = element;
        }

        /// <summary>
        /// Null for an empty text; a malformed text throws.
        /// </summary>
        public static JSONNode Parse(string aJSON)
        {
            if (string.IsNullOrWhiteSpace(aJSON))
            {
                return null;
            }
            using (JsonDocument document = JsonDocument.Parse(aJSON))
            {
                return new JSONNode(document.RootElement.Clone());
            }
        }

        public JSONNode this[string aKey]
        {
            get
            {
                JsonElement value;
                if (_element.ValueKind == JsonValueKind.Object && _element.TryGetProperty(aKey, out value))
                {
                    return new JSONNode(value);
                }
                return new JSONNode(default(JsonElement));
            }
        }

        /// <summary>
        /// A string's text, a number's or literal's JSON text, null for anything else.
        /// </summary>
        private string Value
        {
            get
            {
                switch (_element.ValueKind)
                {
                    case JsonValueKind.String:
                        return _element.GetString();
                    case JsonValueKind.Number:
                    case JsonValueKind.True:
                    case JsonValueKind.False:
                        return _element.GetRawText();
                }
                return null;
            }
        }

        public int AsInt
        {
            get
            {
                int value;
                return int.TryParse(Value, out value) ? value : 0;
            }
        }

        public static implicit operator string(JSONNode aNode)
        {
            return null == aNode ? null : aNode.Value;
        }
    }
}
