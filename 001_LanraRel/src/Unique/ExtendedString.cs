using System.Collections;
using System.Globalization;
using System.Linq;

namespace Unique
{
	public static class ExtendedString
	{
		public static bool IsNullOrEmptyEx(this string text)
		{
			return string.IsNullOrEmpty( text );
		}

		/// <summary>
		/// True when the text starts with any of the heads, compared with the given options.
		/// </summary>
		public static bool StartsWithEx(this string text, string[] heads, CompareOptions options)
		{
			if( null == text || null == heads )
			{
				return false;
			}

			foreach( var head in heads )
			{
				if( CultureInfo.InvariantCulture.CompareInfo.IsPrefix( text, head, options ) )
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Joins the items' ToString() with separator; null items give empty text, a null list
		/// gives "".
		/// </summary>
		public static string JoinEx(string separator, IEnumerable items)
		{
			if( null == items )
			{
				return string.Empty;
			}

			return string.Join( separator, items.Cast<object>() );
		}
	}
}
