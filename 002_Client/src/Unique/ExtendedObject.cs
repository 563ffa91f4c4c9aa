namespace Unique
{
	public static class ExtendedObject
	{
		/// <summary>
		/// Destroys obj; a null or already destroyed object is left alone.
		/// </summary>
		public static void DestroyEx(this UnityEngine.Object obj)
		{
			if (null != obj)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		/// <summary>
		/// Runs func on obj and returns obj, for set-up inside an expression.
		/// </summary>
		public static T ApplyFunc<T>(this T obj, System.Action<T> func)
		{
			func(obj);
			return obj;
		}
	}
}
