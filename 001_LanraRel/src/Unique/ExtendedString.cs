using System.Collections;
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
