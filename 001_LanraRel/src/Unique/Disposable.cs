using System;

namespace Unique
{
	/// <summary>
	/// Base for objects released by Dispose: _DoDispose runs once, IsDisposed tells afterwards.
	/// </summary>
	public abstract class Disposable : IDisposable
	{
		public void Dispose()
		{
			if( _isDisposed )
			{
				return;
			}

			_isDisposed = true;
			_DoDispose( true );
		}

		public bool IsDisposed()
		{
			return _isDisposed;
		}

		protected abstract void _DoDispose(bool isManualDisposing);

		private bool _isDisposed;
	}
}
