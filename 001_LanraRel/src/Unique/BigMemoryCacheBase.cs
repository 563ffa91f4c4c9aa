/*
 * Keeps loaded WebPrefabs resident by local path, for paths a subclass marks cacheable.
 * LoadWebPrefab sends other paths straight to WebManager. For a cacheable path it returns the
 * cached prefab, running the handler at once if loading has finished. Otherwise it loads again and
 * caches only the first load, with manual disposal disabled.
 */
using System;
using UnityEngine;
using Metadata;
using Unique.Web;
using Unique.Collections;

namespace Unique
{
	/// <summary>
	/// 大内存常驻
	/// </summary>
	public abstract class BigMemoryCacheBase
	{
		protected abstract bool _IsCacheable(string localPath);
		
		readonly SortedTable<string, WebPrefab> _cacheTable = new SortedTable<string, WebPrefab>();
		
		protected BigMemoryCacheBase()
		{
		}
				
		public WebPrefab LoadWebPrefab(WebArgument argument, Action<WebPrefab> handler)
		{
			// A null path becomes empty so it can still be checked and used as a table key.
			var localPath = argument.localPath ?? string.Empty;
			WebPrefab webPrefab;
			
			if( !_IsCacheable( localPath ) )
			{
				webPrefab = WebManager.LoadWebPrefab( argument, handler );
				return webPrefab;
			}
			
			_cacheTable.TryGetValue( localPath, out webPrefab );
			var isInCache = (null != webPrefab);
			if( isInCache )
			{
				if( null == handler )
				{
					return webPrefab;
				}
				
				if( webPrefab.isDone )
				{
					CallbackTools.Handle( ref handler, webPrefab, "[LoadWebPrefab()]" );
					return webPrefab;
				}
			}
            
			// This is reached when the path is not cached, or when it is cached but still loading
			// and a handler was given; in that second case the fresh load is returned but not
			// stored.
			webPrefab = WebManager.LoadWebPrefab( argument, handler );
			
			if( !isInCache )
			{
			    webPrefab.DisableManualDisposable();
    			
				_cacheTable.Add( localPath, webPrefab );
			}
			
			return webPrefab;
		}
		
		public bool isBigMemoryMode { get { return os.isBigMemoryMode; } }
	}
}
