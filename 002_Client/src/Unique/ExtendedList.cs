using System.Collections.Generic;

namespace Unique
{
    public static class ExtendedList
    {
        /// <summary>
        /// Removes and returns the last item; default when the list is null or empty.
        /// </summary>
        public static T PopBackEx<T>(this List<T> list)
        {
            if (null == list || 0 == list.Count)
            {
                return default(T);
            }

            T item = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            return item;
        }
    }
}
