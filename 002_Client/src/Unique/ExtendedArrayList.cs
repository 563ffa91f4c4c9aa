using System.Collections;

namespace Unique
{
	public static class ExtendedArrayList
	{
		/// <summary>
		/// Appends every item to dst and empties this list, both under locker, so another thread
		/// may keep adding to this list.
		/// </summary>
		public static void MoveToEx(this ArrayList src, ArrayList dst, object locker)
		{
			lock (locker)
			{
				dst.AddRange(src);
				src.Clear();
			}
		}
	}
}
