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

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, string label) where T : Object
		{
			return Object.Instantiate( original, position, rotation );
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent, string label) where T : Object
		{
			return (T)Object.Instantiate( original, position, rotation, parent );
		}

		/// <summary>
		/// Under parent; with instantiateInWorldSpace the clone keeps its place in the world, else its local place.
		/// </summary>
		public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace, string label) where T : Object
		{
			if (!instantiateInWorldSpace)
			{
				return Object.Instantiate( original, parent );
			}
			T clone = Object.Instantiate( original );
			GameObject go = clone as GameObject ?? (clone as Component).gameObject;
			go.transform.SetParent( parent, true );
			return clone;
		}
	}
}
