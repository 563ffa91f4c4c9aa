using System;
using System.IO;
using UnityEngine;

namespace Unique.Web
{
	/// <summary>
	/// A loaded prefab. Its art is not part of the build, so the main asset is a blank placeholder
	/// GameObject named after the file, also when the file is absent; other failures set error.
	/// </summary>
	public class WebPrefab : WebNode
	{
		internal WebPrefab(WebArgument argument, Action<WebPrefab> handler) : base( argument )
		{
			_handler = handler;
		}

		/// <summary>
		/// The prefab; null until loaded or when the load failed.
		/// </summary>
		public GameObject mainAsset { get; private set; }

		/// <summary>
		/// Free slot for the owner, e.g. a cached clone.
		/// </summary>
		public object userdata { get; set; }

		public GameObject CloneMainAsset()
		{
			return CloneMainAsset( true );
		}

		/// <summary>
		/// A new instance of the prefab in the scene, or null when there is none; resetTransform
		/// puts the clone at the origin with no rotation and unit scale.
		/// </summary>
		public GameObject CloneMainAsset(bool resetTransform)
		{
			if( null == mainAsset )
			{
				return null;
			}

			var clone = UnityEngine.Object.Instantiate( mainAsset );
			if( resetTransform )
			{
				clone.transform.localPosition = Vector3.zero;
				clone.transform.localRotation = Quaternion.identity;
				clone.transform.localScale = Vector3.one;
			}

			return clone;
		}

		internal override string _OnFetched(WebFetchResult result)
		{
			if( null != result.error && !result.notFound )
			{
				return result.error;
			}

			var path = localPath ?? string.Empty;
			var name = Path.Combine( Path.GetDirectoryName( path ) ?? string.Empty, Path.GetFileNameWithoutExtension( path ) );
			mainAsset = Resources.Load( name, typeof(GameObject) ) as GameObject;
			return null;
		}

		protected override void _CallHandler()
		{
			CallbackTools.Handle( ref _handler, this, "[WebPrefab] " + localPath );
		}

		protected override void _OnDispose()
		{
			_handler = null;
			mainAsset = null;
			userdata = null;
		}

		private Action<WebPrefab> _handler;
	}
}
