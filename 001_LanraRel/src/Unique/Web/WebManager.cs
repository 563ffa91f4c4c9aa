using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

namespace Unique.Web
{
	/// <summary>
	/// 资源加载：按localPath加载文件。先找基础目录(base path)里已有的文件（映射表给出带摘要的文件名），
	/// 否则从base URL取：本地目录或HTTP。数据在后台线程读取，完成后在主线程回调一次。
	/// </summary>
	public static class WebManager
	{
		public const string DefaultMappingFileName = "mapping_default.txt";

		public static event Action<WebItem> OnWebItemNewed;
		public static event Action<WebItem> OnWebItemHandled;
		public static event Action<WebItem> OnWebItemDisposing;
		public static event Action<WebPrefab> OnWebPrefabNewed;
		public static event Action<WebPrefab> OnWebPrefabHandled;
		public static event Action<WebPrefab> OnWebPrefabDisposing;
		public static event Action<PrefabPool> OnPrefabPoolNewed;
		public static event Action<PrefabPool> OnPrefabPoolDisposing;

		/// <summary>
		/// The cache and shared-part events: this Web system keeps no cache items and loads no
		/// shared parts, so they are not raised.
		/// </summary>
		public static event Action<WebItem, CacheItemBase> OnCacheItemCreated;
		public static event Action<CacheItemBase> OnCacheItemDisposing;
		public static event Action<WebItem, CacheItemBase> OnCheckCreateWWW;
		public static event Action<WebItem, WebItem> OnSharedPartLoading;

		/// <summary>
		/// Sets where files come from: an http(s) URL or a local folder (a file:// URL or a path).
		/// A mapping file saved earlier in the base path is read again.
		/// </summary>
		public static void SetBaseUrl(string url)
		{
			url = (url ?? string.Empty).Trim();
			if( url.StartsWith( "file://", StringComparison.OrdinalIgnoreCase ) )
			{
				url = new Uri( url ).LocalPath;
			}

			_isHttp = url.StartsWith( "http://", StringComparison.OrdinalIgnoreCase ) || url.StartsWith( "https://", StringComparison.OrdinalIgnoreCase );
			_baseUrl = url;

			var defaultMappingFile = Path.Combine( GetBasePath(), DefaultMappingFileName );
			if( File.Exists( defaultMappingFile ) )
			{
				_mappingDB.AddMappingFile( File.ReadAllBytes( defaultMappingFile ), LoadType.Default );
			}

			_isInited = true;
		}

		public static string GetBaseUrl()
		{
			return _baseUrl;
		}

		/// <summary>
		/// The writable folder where fetched, downloaded and unpacked files are kept.
		/// </summary>
		public static string GetBasePath()
		{
			return Application.persistentDataPath;
		}

		public static bool IsInited()
		{
			return _isInited;
		}

		public static WebItem LoadWebItem(string localPath, Action<WebItem> handler = null)
		{
			return LoadWebItem( new WebArgument { localPath = localPath }, handler );
		}

		public static WebItem LoadWebItem(WebArgument argument, Action<WebItem> handler = null)
		{
			var item = new WebItem( argument ?? new WebArgument(), handler );
			if( null != OnWebItemNewed )
			{
				OnWebItemNewed( item );
			}

			CoroutineManager.StartCoroutine( _CoLoad( item ) );
			return item;
		}

		public static WebPrefab LoadWebPrefab(string localPath, Action<WebPrefab> handler = null)
		{
			return LoadWebPrefab( new WebArgument { localPath = localPath }, handler );
		}

		public static WebPrefab LoadWebPrefab(WebArgument argument, Action<WebPrefab> handler = null)
		{
			var prefab = new WebPrefab( argument ?? new WebArgument(), handler );
			if( null != OnWebPrefabNewed )
			{
				OnWebPrefabNewed( prefab );
			}

			CoroutineManager.StartCoroutine( _CoLoad( prefab ) );
			return prefab;
		}

		/// <summary>
		/// A group over nodes; handler runs once, on a later frame, when all are done or killed.
		/// </summary>
		public static WebGroup CreateWebGroup(IList<IWebNode> nodes, Action<WebGroup> handler = null)
		{
			var group = new WebGroup( nodes, handler );
			CoroutineManager.StartCoroutine( _CoWaitGroup( group ) );
			return group;
		}

		public static MappingDB GetMappingDB()
		{
			return _mappingDB;
		}

		/// <summary>
		/// The mapping of localPath, or null.
		/// </summary>
		public static MappingInfo GetMappingInfo(string localPath)
		{
			MappingInfo info;
			_mappingDB.TryGetMappingInfo( localPath, out info );
			return info;
		}

		/// <summary>
		/// Where localPath is kept in the base path (with its digest when mapped).
		/// </summary>
		public static string GetFullPath(string localPath)
		{
			return Path.Combine( GetBasePath(), _GetStoredName( localPath ) );
		}

		/// <summary>
		/// True when localPath is mapped or its file is in the base path or local base folder.
		/// </summary>
		public static bool IsLocalPathExists(string localPath)
		{
			if( string.IsNullOrEmpty( localPath ) )
			{
				return false;
			}

			if( null != GetMappingInfo( localPath ) || File.Exists( GetFullPath( localPath ) ) )
			{
				return true;
			}

			return !_isHttp && !string.IsNullOrEmpty( _baseUrl ) && File.Exists( Path.Combine( _baseUrl, localPath ) );
		}

		/// <summary>
		/// checker tells, by stored name, which files were unpacked into the base path; only
		/// those are read from there, the others come from the base URL.
		/// </summary>
		public static void SetExtractedFileChecker(Func<string, bool> checker)
		{
			_extractedFileChecker = checker;
		}

		public static void SetLoadLevel(LoadLevel level)
		{
			_loadLevel = level;
		}

		public static LoadLevel GetLoadLevel()
		{
			return _loadLevel;
		}

		/// <summary>
		/// How many files are fetched at once at LoadLevel.Normal (Low halves, High doubles).
		/// </summary>
		public static void SetMaxLoadingCount(int count)
		{
			_maxLoadingCount = Math.Max( 1, count );
		}

		/// <summary>
		/// Writes the mapping table into the base path; SetBaseUrl reads it back.
		/// </summary>
		public static void SaveDefaultMappingFile()
		{
			var basePath = GetBasePath();
			Directory.CreateDirectory( basePath );
			var path = Path.Combine( basePath, DefaultMappingFileName );
			var temp = path + ".tmp";
			File.WriteAllBytes( temp, _mappingDB.ToBytes() );
			File.Move( temp, path, true );
		}

		private static int _GetMaxLoadingCount()
		{
			switch( _loadLevel )
			{
			case LoadLevel.Low:
				return Math.Max( 1, _maxLoadingCount / 2 );
			case LoadLevel.High:
				return _maxLoadingCount * 2;
			default:
				return _maxLoadingCount;
			}
		}

		private static string _GetStoredName(string localPath)
		{
			var info = GetMappingInfo( localPath );
			return null != info ? info.localPathWithDigest : localPath;
		}

		private static IEnumerator _CoLoad(WebNode node)
		{
			while( _CountFetching() >= _GetMaxLoadingCount() )
			{
				if( node.isUseless )
				{
					yield break;
				}

				yield return null;
			}

			if( node.isUseless )
			{
				yield break;
			}

			var localPath = node.localPath;
			var storedName = string.IsNullOrEmpty( localPath ) ? null : _GetStoredName( localPath );
			var fullPath = null != storedName ? Path.Combine( GetBasePath(), storedName ) : null;
			var useBasePath = null != fullPath && (null == _extractedFileChecker || _extractedFileChecker( storedName ));
			var baseUrl = _baseUrl;
			var isHttp = _isHttp;

			node._SetProgress( 0.1f );
			var task = Task.Run( () => _Fetch( localPath, storedName, useBasePath ? fullPath : null, baseUrl, isHttp ) );
			_fetching.Add( task );
			do
			{
				yield return null;
			}
			while( !task.IsCompleted );

			node._Finish( task.Result );
			if( node.isDone )
			{
				_Raise( node, OnWebItemHandled, OnWebPrefabHandled );
			}
		}

		internal static void _OnNodeDisposing(WebNode node)
		{
			_Raise( node, OnWebItemDisposing, OnWebPrefabDisposing );
		}

		internal static void _OnPrefabPoolNewed(PrefabPool pool)
		{
			if( null != OnPrefabPoolNewed )
			{
				OnPrefabPoolNewed( pool );
			}
		}

		private static void _Raise(WebNode node, Action<WebItem> onItem, Action<WebPrefab> onPrefab)
		{
			var item = node as WebItem;
			if( null != item && null != onItem )
			{
				onItem( item );
			}

			var prefab = node as WebPrefab;
			if( null != prefab && null != onPrefab )
			{
				onPrefab( prefab );
			}
		}

		/// <summary>
		/// Fetches still running; counted from the tasks, so a stopped coroutine frees its slot.
		/// </summary>
		private static int _CountFetching()
		{
			_fetching.RemoveAll( t => t.IsCompleted );
			return _fetching.Count;
		}

		private static IEnumerator _CoWaitGroup(WebGroup group)
		{
			do
			{
				yield return null;
			}
			while( !group._TryFinish() );
		}

		/// <summary>
		/// Off the main thread: the base path copy, else the base URL (folder or HTTP).
		/// </summary>
		private static WebFetchResult _Fetch(string localPath, string storedName, string basePathFile, string baseUrl, bool isHttp)
		{
			var result = new WebFetchResult();
			try
			{
				if( string.IsNullOrEmpty( localPath ) )
				{
					result.error = "empty localPath";
					result.notFound = true;
					return result;
				}

				if( null != basePathFile && File.Exists( basePathFile ) )
				{
					result.bytes = File.ReadAllBytes( basePathFile );
					return result;
				}

				if( string.IsNullOrEmpty( baseUrl ) )
				{
					result.error = "not found: " + localPath + " (no base url)";
					result.notFound = true;
					return result;
				}

				if( isHttp )
				{
					return _FetchHttp( _JoinUrl( baseUrl, storedName ) );
				}

				foreach( var name in new[] { storedName, localPath } )
				{
					var file = Path.Combine( baseUrl, name );
					if( File.Exists( file ) )
					{
						result.bytes = File.ReadAllBytes( file );
						return result;
					}
				}

				result.error = "not found: " + localPath;
				result.notFound = true;
			}
			catch( Exception ex )
			{
				result.bytes = null;
				result.error = ex.GetType().Name + ": " + ex.Message;
			}

			return result;
		}

		private static WebFetchResult _FetchHttp(string url)
		{
			var result = new WebFetchResult();
			using( var response = _http.GetAsync( url ).GetAwaiter().GetResult() )
			{
				if( response.StatusCode == System.Net.HttpStatusCode.NotFound )
				{
					result.error = "not found: " + url;
					result.notFound = true;
				}
				else if( !response.IsSuccessStatusCode )
				{
					result.error = string.Format( "HTTP {0} {1}: {2}", (int)response.StatusCode, response.ReasonPhrase, url );
				}
				else
				{
					result.bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				}
			}

			return result;
		}

		private static string _JoinUrl(string baseUrl, string name)
		{
			var segments = name.Replace( '\\', '/' ).Split( '/' );
			for( var i = 0; i < segments.Length; ++i )
			{
				segments[i] = Uri.EscapeDataString( segments[i] );
			}

			return baseUrl.TrimEnd( '/' ) + "/" + string.Join( "/", segments );
		}

		private static readonly System.Net.Http.HttpClient _http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds( 30 ) };
		private static readonly MappingDB _mappingDB = new MappingDB();
		private static string _baseUrl;
		private static bool _isHttp;
		private static bool _isInited;
		private static Func<string, bool> _extractedFileChecker;
		private static LoadLevel _loadLevel = LoadLevel.Normal;
		private static int _maxLoadingCount = 4;
		private static readonly List<Task<WebFetchResult>> _fetching = new List<Task<WebFetchResult>>();
	}
}
