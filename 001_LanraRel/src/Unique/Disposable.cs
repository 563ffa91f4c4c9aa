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
			if( _isDisposed || !_isManualDisposable )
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

		/// <summary>
		/// Makes Dispose a no-op, for objects kept in a cache.
		/// </summary>
		public void DisableManualDisposable()
		{
			_isManualDisposable = false;
		}

		protected abstract void _DoDispose(bool isManualDisposing);

		private bool _isDisposed;
		private bool _isManualDisposable = true;
	}
}
