// Stand-in for Unity's engine: UnityEngine.TextAsset, a text or binary file's contents.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] _bytes;

		public TextAsset() : this(new byte[0]) { }
		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? string.Empty)) { }
		internal TextAsset(byte[] bytes) { _bytes = bytes; }

		public byte[] bytes { get { return (byte[])_bytes.Clone(); } }

		/// <summary>The contents as UTF-8 text (a leading byte order mark dropped).</summary>
		public string text
		{
			get
			{
				int skip = _bytes.Length >= 3 && _bytes[0] == 0xEF && _bytes[1] == 0xBB && _bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(_bytes, skip, _bytes.Length - skip);
			}
		}

		public override string ToString() { return text; }
	}
}
