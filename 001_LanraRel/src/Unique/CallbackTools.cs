using System;

namespace Unique
{
	public static class CallbackTools
	{
		/// <summary>
		/// Calls handler once with arg and clears it first, so the handler is not called twice;
		/// an exception from it is logged with title and not passed on.
		/// </summary>
		public static void Handle<T>(ref Action<T> handler, T arg, string title)
		{
			var callback = handler;
			handler = null;
			if( null == callback )
			{
				return;
			}

			try
			{
				callback( arg );
			}
			catch( Exception ex )
			{
				Console.Error.WriteLine( "{0} callback failed: {1}", title, ex );
			}
		}
	}
}
