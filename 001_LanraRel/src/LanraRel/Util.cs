using System.Collections.Generic;

namespace LanraRel
{
	/// <summary>
	/// Helpers the beans share.
	/// </summary>
	public static partial class Util
	{
		/// <summary>
		/// Puts every entry of src into dst; a key already in dst takes src's value.
		/// </summary>
		public static void addAll<K, V>(IDictionary<K, V> dst, IDictionary<K, V> src)
		{
			foreach (KeyValuePair<K, V> kv in src)
			{
				dst[kv.Key] = kv.Value;
			}
		}
	}
}
