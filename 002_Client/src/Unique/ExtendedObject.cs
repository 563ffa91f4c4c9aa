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
	}
}
