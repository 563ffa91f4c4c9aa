using System;

namespace Unique.Web
{
	/// <summary>
	/// A file being loaded by WebManager: the bytes arrive off the main thread, the node is
	/// finished and its handler called once on the main thread, unless it was killed or disposed.
	/// </summary>
	public abstract class WebNode : Disposable, IWebNode, ILocalPath
	{
		internal WebNode(WebArgument argument)
		{
			this.argument = argument;
		}

		public WebArgument argument { get; private set; }

		public string localPath
		{
			get { return argument.localPath; }
		}

		public bool isDone { get; private set; }

		public bool isKilled { get; private set; }

		public bool isUseless
		{
			get { return isDone || isKilled || IsDisposed(); }
		}

		/// <summary>
		/// Null on success; on failure the reason, such as "not found: path".
		/// </summary>
		public string error { get; private set; }

		public float progress
		{
			get { return isDone ? 1f : _progress; }
		}

		public int size { get; private set; }

		/// <summary>
		/// Stops the load; the handler will not be called.
		/// </summary>
		public void Kill()
		{
			if( !isDone )
			{
				isKilled = true;
			}
		}

		protected override void _DoDispose(bool isManualDisposing)
		{
			WebManager._OnNodeDisposing( this );
			isKilled = !isDone;
			_OnDispose();
		}

		public override string ToString()
		{
			return string.Format( "[{0} localPath={1}, isDone={2}, error={3}]", GetType().Name, localPath, isDone, error );
		}

		internal void _SetProgress(float progress)
		{
			_progress = progress;
		}

		/// <summary>
		/// Main thread: keeps the result and calls the handler, once.
		/// </summary>
		internal void _Finish(WebFetchResult result)
		{
			if( isDone || isKilled || IsDisposed() )
			{
				return;
			}

			size = null != result.bytes ? result.bytes.Length : 0;
			error = _OnFetched( result );
			isDone = true;
			_CallHandler();
		}

		/// <summary>
		/// Keeps what result brought; returns the error to report, or null.
		/// </summary>
		internal abstract string _OnFetched(WebFetchResult result);

		protected abstract void _CallHandler();

		protected abstract void _OnDispose();

		private float _progress;
	}

	/// <summary>
	/// What a fetch brought back: the bytes, or an error; notFound when the file was absent.
	/// </summary>
	internal struct WebFetchResult
	{
		public byte[] bytes;
		public string error;
		public bool notFound;
	}
}
