namespace Unique.Web
{
	/// <summary>
	/// Something the web system loads: a file, a prefab or a group of them.
	/// </summary>
	public interface IWebNode
	{
		/// <summary>Finished, with or without error.</summary>
		bool isDone { get; }

		bool isKilled { get; }

		/// <summary>Nothing more will happen to it: done, killed or disposed.</summary>
		bool isUseless { get; }

		/// <summary>0 to 1.</summary>
		float progress { get; }

		/// <summary>Bytes loaded so far.</summary>
		int size { get; }

		/// <summary>Stops it; no handler will be called.</summary>
		void Kill();
	}

	/// <summary>
	/// A node named by the path it loads.
	/// </summary>
	public interface ILocalPath
	{
		string localPath { get; }
	}

	/// <summary>
	/// A node with nothing to load, done from the start.
	/// </summary>
	public sealed class EmptyWebNode : IWebNode
	{
		public static readonly EmptyWebNode Instance = new EmptyWebNode();

		private EmptyWebNode() { }

		public bool isDone { get { return true; } }
		public bool isKilled { get { return false; } }
		public bool isUseless { get { return true; } }
		public float progress { get { return 1f; } }
		public int size { get { return 0; } }
		public void Kill() { }
	}
}
