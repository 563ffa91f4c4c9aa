using System.Collections;
using System.Text;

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

			var sb = new StringBuilder();
			var first = true;
			foreach( var item in items )
			{
				if( !first )
				{
					sb.Append( separator );
				}

				first = false;
				if( null != item )
				{
					sb.Append( item.ToString() );
				}
			}

			return sb.ToString();
		}
	}
}
