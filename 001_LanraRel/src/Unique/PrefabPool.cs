using System;
using System.Collections.Generic;
using UnityEngine;
using Unique.Web;

namespace Unique
{
	/// <summary>
	/// 预制体实例池：每个key（通常是资源路径）一个池，Spawn取出实例，Recycle回收（隐藏后缓存）。
	/// </summary>
	public class PrefabPool
	{
		private PrefabPool(string localPath, GameObject mainAsset)
		{
			this.localPath = localPath;
			this.mainAsset = mainAsset;
		}

		/// <summary>
		/// The key the pool is kept under (GetPool, RecycleGameObject); for a loaded prefab, its localPath.
		/// </summary>
		public string resourceKey
		{
			get { return localPath; }
		}

		public string localPath { get; private set; }

		public GameObject mainAsset { get; private set; }

		/// <summary>
		/// The pool of key, or null.
		/// </summary>
		public static PrefabPool GetPool(string key)
		{
			PrefabPool pool;
			if( null != key && _pools.TryGetValue( key, out pool ) )
			{
				return pool;
			}

			return null;
		}

		/// <summary>
		/// The pool of key over a prefab already at hand; an existing pool of key is kept.
		/// </summary>
		public static PrefabPool CreatePool(string key, GameObject prefab)
		{
			var pool = GetPool( key );
			if( null == pool )
			{
				pool = new PrefabPool( key, prefab );
				_pools.Add( key, pool );
				WebManager._OnPrefabPoolNewed( pool );
			}

			return pool;
		}

		public static IWebNode CreatePool(string localPath, Action<PrefabPool> onCreated)
		{
			return CreatePool( new WebArgument { localPath = localPath }, onCreated );
		}

		/// <summary>
		/// Loads the prefab and makes its pool, then calls onCreated; with the pool already made,
		/// onCreated runs at once.
		/// </summary>
		public static IWebNode CreatePool(WebArgument argument, Action<PrefabPool> onCreated)
		{
			var existing = GetPool( argument.localPath );
			if( null != existing )
			{
				CallbackTools.Handle( ref onCreated, existing, "[PrefabPool.CreatePool()]" );
				return EmptyWebNode.Instance;
			}

			return WebManager.LoadWebPrefab( argument, delegate(WebPrefab prefab)
			{
				if( null != prefab.error || null == prefab.mainAsset )
				{
					Console.Error.WriteLine( "[PrefabPool.CreatePool()] load failed: {0}", prefab );
					return;
				}

				var pool = CreatePool( argument.localPath, prefab.mainAsset );
				CallbackTools.Handle( ref onCreated, pool, "[PrefabPool.CreatePool()]" );
			} );
		}

		/// <summary>
		/// With pools off, nothing is preloaded and recycled objects are destroyed.
		/// </summary>
		public static void EnablePools(bool isEnabled)
		{
			_isPoolsEnabled = isEnabled;
		}

		/// <summary>
		/// Hands go back to the pool of key; without one it is destroyed.
		/// </summary>
		public static void RecycleGameObject(string key, GameObject go)
		{
			var pool = GetPool( key );
			if( null != pool )
			{
				pool.Recycle( go );
			}
			else if( null != go )
			{
				UnityEngine.Object.Destroy( go );
			}
		}

		public GameObject Spawn()
		{
			return Spawn( true );
		}

		/// <summary>
		/// A cached instance or a new clone; setActiveTrue activates it.
		/// </summary>
		public GameObject Spawn(bool setActiveTrue)
		{
			GameObject go = null;
			while( _cached.Count > 0 && null == go )
			{
				go = _cached.Pop();
			}

			if( null == go )
			{
				go = _Clone();
			}

			if( setActiveTrue )
			{
				go.SetActive( true );
			}

			return go;
		}

		public void Recycle(GameObject go)
		{
			if( null == go )
			{
				return;
			}

			if( !_isPoolsEnabled )
			{
				UnityEngine.Object.Destroy( go );
				return;
			}

			go.SetActive( false );
			_cached.Push( go );
		}

		/// <summary>
		/// Makes preloadAmount idle instances, calling completeOneCallback for each.
		/// </summary>
		public void Preload(int preloadAmount, Action<GameObject> completeOneCallback = null)
		{
			if( !_isPoolsEnabled )
			{
				return;
			}

			for( var i = 0; i < preloadAmount; ++i )
			{
				var go = _Clone();
				go.SetActive( false );
				_cached.Push( go );
				if( null != completeOneCallback )
				{
					completeOneCallback( go );
				}
			}
		}

		/// <summary>
		/// Destroys the idle instances.
		/// </summary>
		public void Clear()
		{
			while( _cached.Count > 0 )
			{
				var go = _cached.Pop();
				if( null != go )
				{
					UnityEngine.Object.Destroy( go );
				}
			}
		}

		public override string ToString()
		{
			return string.Format( "[PrefabPool localPath={0}, idle={1}]", localPath, _cached.Count );
		}

		private GameObject _Clone()
		{
			var go = UnityEngine.Object.Instantiate( mainAsset );
			go.name = mainAsset.name;
			return go;
		}

		private static readonly Dictionary<string, PrefabPool> _pools = new Dictionary<string, PrefabPool>();
		private static bool _isPoolsEnabled = true;
		private readonly Stack<GameObject> _cached = new Stack<GameObject>();
	}
}
