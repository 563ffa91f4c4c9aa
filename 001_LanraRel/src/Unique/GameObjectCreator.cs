namespace UnityEngine
{
	/// <summary>
	/// Creates and clones game objects for the engine; label names what the object is for.
	/// </summary>
	public static class GameObjectCreator
	{
		/// <summary>
		/// A new empty object in the scene; category and useGizmos only describe it.
		/// </summary>
		public static GameObject New(string name, string category = null, bool useGizmos = true)
		{
			return new GameObject( name );
		}

		public static T Instantiate<T>(T original, string label) where T : Object
		{
			return Object.Instantiate( original );
		}
	}
}
