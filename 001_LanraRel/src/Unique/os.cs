using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Unique
{
	/// <summary>
	/// 平台、时间、文件等系统相关的工具（命名仿照脚本里的os库）。
	/// </summary>
	public static class os
	{
		public static bool isEditor
		{
			get { return Application.isEditor; }
		}

		/// <summary>
		/// Running inside the editor, where extra checks and logs are on.
		/// </summary>
		public static bool isEditorMode
		{
			get { return Application.isEditor; }
		}

		public static bool isAndroid
		{
			get { return Application.platform == RuntimePlatform.Android; }
		}

		public static bool isIPhonePlayer
		{
			get { return Application.platform == RuntimePlatform.IPhonePlayer; }
		}

		public static string targetPlatform
		{
			get { return Application.platform.ToString(); }
		}

		/// <summary>
		/// Keeps loaded resources resident instead of freeing them.
		/// </summary>
		public static bool isBigMemoryMode;

		/// <summary>
		/// Seconds since start-up, not scaled by Time.timeScale.
		/// </summary>
		public static float time
		{
			get { return Time.realtimeSinceStartup; }
		}

		public static int frameCount
		{
			get { return Time.frameCount; }
		}

		public static readonly InternPool intern = new InternPool();

		public static void mkdir(string path)
		{
			if( !string.IsNullOrEmpty( path ) )
			{
				Directory.CreateDirectory( path );
			}
		}

		public static void makedirs(string path)
		{
			mkdir( path );
		}

		/// <summary>
		/// Disposes target if it is IDisposable and sets it to null.
		/// </summary>
		public static void dispose<T>(ref T target) where T : class
		{
			var disposable = target as IDisposable;
			target = null;
			if( null != disposable )
			{
				disposable.Dispose();
			}
		}

		public static bool isEqual(float a, float b)
		{
			return Math.Abs( a - b ) <= 1E-06f * Math.Max( 1f, Math.Max( Math.Abs( a ), Math.Abs( b ) ) );
		}

		public static void collectgarbage()
		{
			GC.Collect();
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			return Resources.UnloadUnusedAssets();
		}

		public static class path
		{
			/// <summary>
			/// Joins with '/': a rooted or URL tail replaces the head; one '/' between the parts.
			/// </summary>
			public static string join(string head, string tail)
			{
				if( string.IsNullOrEmpty( head ) )
				{
					return tail ?? string.Empty;
				}

				if( string.IsNullOrEmpty( tail ) )
				{
					return head;
				}

				if( tail[0] == '/' || tail.Contains( "://" ) )
				{
					return tail;
				}

				return head.EndsWith( "/" ) || head.EndsWith( "\\" ) ? head + tail : head + "/" + tail;
			}

			/// <summary>
			/// The file's length in bytes; 0 when it does not exist.
			/// </summary>
			public static long getsize(string filename)
			{
				var info = new FileInfo( filename );
				return info.Exists ? info.Length : 0;
			}
		}

		/// <summary>
		/// Gives one shared instance per distinct string.
		/// </summary>
		public sealed class InternPool
		{
			public string Intern(string text)
			{
				if( null == text )
				{
					return null;
				}

				lock( _strings )
				{
					string shared;
					if( _strings.TryGetValue( text, out shared ) )
					{
						return shared;
					}

					_strings.Add( text, text );
					return text;
				}
			}

			private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
		}
	}
}
