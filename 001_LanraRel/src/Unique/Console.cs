using System;
using System.Text;

/// <summary>
/// What the in-house console lets through and how it writes.
/// </summary>
[Flags]
public enum ConsoleFlags
{
	None = 0,
	/// <summary>Lines logged by scripts are printed.</summary>
	AllowScriptLog = 1,
	/// <summary>New lines inside a message are kept; otherwise they are written as "\n".</summary>
	AllowNewLine = 2,
	/// <summary>Tabs inside a message are kept; otherwise they are written as "\t".</summary>
	AllowTab = 4,
	/// <summary>Lines are held and written out at most once a second.</summary>
	FlushAtIntervals = 8,
}

/// <summary>
/// 引擎的日志输出：普通、警告、错误三个通道，格式同string.Format。
/// </summary>
public static class Console
{
	public static ConsoleFlags Flags = ConsoleFlags.AllowScriptLog | ConsoleFlags.AllowNewLine | ConsoleFlags.AllowTab;

	public static readonly Channel Warning = new Channel( "[Warning] ", false );
	public static readonly Channel Error = new Channel( "[Error] ", true );
	private static readonly Channel _normal = new Channel( string.Empty, false );

	public static void WriteLine(object message)
	{
		_normal.WriteLine( message );
	}

	public static void WriteLine(string format, params object[] args)
	{
		_normal.WriteLine( format, args );
	}

	public sealed class Channel
	{
		internal Channel(string prefix, bool toError)
		{
			_prefix = prefix;
			_toError = toError;
		}

		public void WriteLine(object message)
		{
			_Write( null != message ? message.ToString() : string.Empty );
		}

		public void WriteLine(string format, params object[] args)
		{
			string text;
			if( null == format )
			{
				text = string.Empty;
			}
			else if( null == args || args.Length == 0 )
			{
				text = format;
			}
			else
			{
				try
				{
					text = string.Format( format, args );
				}
				catch( FormatException )
				{
					// A bad format still shows its text and the arguments.
					text = format + " | " + string.Join( ", ", args );
				}
			}

			_Write( text );
		}

		private void _Write(string text)
		{
			var flags = Flags;
			if( (flags & ConsoleFlags.AllowNewLine) == 0 )
			{
				text = text.Replace( "\r", "\\r" ).Replace( "\n", "\\n" );
			}

			if( (flags & ConsoleFlags.AllowTab) == 0 )
			{
				text = text.Replace( "\t", "\\t" );
			}

			_Output( _toError, _prefix + text, (flags & ConsoleFlags.FlushAtIntervals) != 0 );
		}

		private readonly string _prefix;
		private readonly bool _toError;
	}

	private static void _Output(bool toError, string line, bool atIntervals)
	{
		lock( _held )
		{
			if( !atIntervals )
			{
				_FlushHeld();
				(toError ? System.Console.Error : System.Console.Out).WriteLine( line );
				return;
			}

			_held.AppendLine( line );
			var now = DateTime.UtcNow;
			if( (now - _lastFlush).TotalSeconds >= 1.0 )
			{
				_FlushHeld();
				_lastFlush = now;
			}
		}
	}

	private static void _FlushHeld()
	{
		if( _held.Length > 0 )
		{
			System.Console.Out.Write( _held.ToString() );
			System.Console.Out.Flush();
			_held.Clear();
		}
	}

	private static readonly StringBuilder _held = new StringBuilder();
	private static DateTime _lastFlush = DateTime.MinValue;
}
