/*
 * Extension lookup that returns the first array entry whose transform equals the given one, or
 * default(T) when none matches or either argument is null.
 */
using UnityEngine;

namespace Unique
{
    public static class ExtendedTransformOwner
    {
        public static T FindByEx<T>(this ITransformOwner<T>[] array, Transform transform) where T : ITransformOwner<T>
        {
            if (null != array && null != transform)
                for (int i = 0, count = array.Length; i < count; ++i)
                    if (null != array[i] && array[i].GetTransform() == transform)
                        return (T)array[i];

            return default(T);
        }
    }
}
