/*
 * A singleton cache that keeps chosen scene prefabs, and one clone of each, resident in big-memory
 * mode. The cacheable paths are read from SceneBigMemoryCacheConfig at construction and interned.
 * CloneMainAsset returns the clone stored in the prefab's userdata when one exists. Otherwise it
 * clones, and for a cacheable path it stores that clone. RecycleClonedMainAsset deactivates clones
 * of cacheable paths so they can be handed out again, and destroys the rest.
 */
using Metadata;
using UnityEngine;
using Unique.Web;

namespace Unique
{
	/// <summary>
	/// 场景大内存常驻系统
	/// </summary>
	public class SceneBigMemoryCache : BigMemoryCacheBase
	{
		public static readonly SceneBigMemoryCache Instance = new SceneBigMemoryCache();
		
		string[] _cacheableLocalPaths = EmptyArray<string>.Instance;
		
		private SceneBigMemoryCache()
		{
			_InitCachableLocalPaths();
		}
		
		private void _InitCachableLocalPaths()
		{
			var config = MetadataManager.Instance.GetConfig <SceneBigMemoryCacheConfig>( suppressErrors : true );
			if( null != config && config.cacheable_local_paths != null )
			{
				_cacheableLocalPaths = config.cacheable_local_paths;
				var length = _cacheableLocalPaths.Length;
				for( var i = 0; i < length; ++i )
				{
					// Interning makes equal paths share one string instance.
					_cacheableLocalPaths[i] = os.intern.Intern( _cacheableLocalPaths[ i ] );
				}
			}
		}
		
		/// <summary>
		/// 克隆主资源。 （注意：克隆回收要使用专用的方式操作 @see RecycleClonedMainAsset）
		/// </summary>
		public GameObject CloneMainAsset(WebPrefab webPrefab, out bool fromCached)
		{
			fromCached = false;
			
			if (null != webPrefab)
			{
				if (null != webPrefab.userdata)
				{
					var cachedClone = webPrefab.userdata as GameObject;
					// A recycled clone was only deactivated, so it is reactivated before being
					// handed out again.
					cachedClone.SetActive( true );
					fromCached = true;
					return cachedClone;
				}
				
				var clone = webPrefab.CloneMainAsset( true );
				// The clone is given the asset's name.
				clone.name = webPrefab.mainAsset.name;
				
				if( _IsCacheable( webPrefab.localPath ) )
				{
					webPrefab.userdata = clone;
				}
				
				return clone;
			}
			
			return null;
		}
		
		public void RecycleClonedMainAsset(string localPath, GameObject clonedMainAsset)
		{
			if( _IsCacheable( localPath ) )
			{
				clonedMainAsset.SetActiveEx( false );
			}
			else
			{
				Object.Destroy( clonedMainAsset );
			}
		}
		
		protected override bool _IsCacheable(string localPath)
		{
			// Nothing is cacheable outside big-memory mode, or for a null or empty path.
			if( !string.IsNullOrEmpty( localPath ) && isBigMemoryMode )
			{
				foreach( var cacheableLocalPath in _cacheableLocalPaths )
				{
					if( cacheableLocalPath == localPath )
						return true;
				}
			}
			
			return false;
		}
	}
}
