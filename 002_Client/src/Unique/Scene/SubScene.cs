using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Unique.Web;

namespace Unique.Scene
{
	/// <summary>
	/// The sub scene.
	/// </summary>
	public class SubScene
	{
		/// <summary>
		/// Gets the main object.
		/// </summary>
		/// <value>
		/// The main object.
		/// </value>
		public GameObject MainObject { get{ return _mainObject; } }

		/// <summary>
		/// The _main object.
		/// </summary>
		private GameObject _mainObject;
		/// <summary>
		/// The _extra objects.
		/// </summary>
		private List<GameObject> _extraObjects;		// 把ResourcePath2,3当成普通物体的额外关卡资源

		// external
		/// <summary>
		/// The _on load main resource.
		/// </summary>
		private IEnumerator _onLoadMainResource;

		// private
		/// <summary>
		/// The _main resource local path.
		/// </summary>
		private string _mainResourceLocalPath;
		/// <summary>
		/// The _main resource from cached.
		/// </summary>
		private bool _mainResourceFromCached;
		/// <summary>
		/// The _scene lighting data.
		/// </summary>
		private SceneLightingData _sceneLightingData;

		/// <summary>
		/// The _scene lighting texture.
		/// </summary>
		private Texture2D _sceneLightingTexture;
		/// <summary>
		/// The _web lighting texture.
		/// </summary>
		private WebItem _webLightingTexture;
		/// <summary>
		/// The _index.
		/// </summary>
		private int _index;

		/// <summary>
		/// Initializes a new instance of the <see cref="Unique.Scene.SubScene"/> class.
		/// </summary>
		/// <param name='index'>
		/// Index.
		/// </param>
		public SubScene( int index ) { _index = index; }

		/// <summary>
		/// Load the specified template and preloader.
		/// </summary>
		/// <param name='template'>
		/// Template.
		/// </param>
		/// <param name='preloader'>
		/// Preloader.
		/// </param>
		public void Load( Metadata.LightResourcePathMetadata template, ref WebNodePreloader preloader )
		{
			if ( !string.IsNullOrEmpty(template.LightmapDataPath) ) {
				IWebNode loader = _LoadLightmapData( template.LightmapDataPath );
				preloader.Add( loader );
			}
			else
				Console.Error.WriteLine( "can not find light map data!" );

			if ( !string.IsNullOrEmpty(template.LightmapPath) ) {
				IWebNode loader = _LoadLightmap( template.LightmapPath );
				preloader.Add( loader );
			}
			else
				Console.Error.WriteLine( "can not find light map!" );



			if ( !string.IsNullOrEmpty(template.ResourcePath2) ) {
				IWebNode loader = _LoadExtraSceneResouce( template.ResourcePath2 );
				preloader.Add( loader );
			}

			if ( !string.IsNullOrEmpty(template.ResourcePath3) ) {
				IWebNode loader = _LoadExtraSceneResouce( template.ResourcePath3 );
				preloader.Add( loader );
			}

			if ( !string.IsNullOrEmpty(template.ResourcePath) ) {
				IWebNode loader = _LoadMainResource( template.ResourcePath );
				preloader.Add( loader );
			}
		}

		/// <summary>
		/// Unload this instance.
		/// </summary>
		public void Unload()
		{
			SceneBigMemoryCache.Instance.RecycleClonedMainAsset( _mainResourceLocalPath, _mainObject );
			_sceneLightingData = null;
			_sceneLightingTexture = null;
			_webLightingTexture = null;

			_mainObject = null;
			if ( _extraObjects != null ) {
				_extraObjects.ForEach( go => UnityEngine.Object.Destroy( go ) );
				_extraObjects = null;
			}

		}

		/// <summary>
		/// Sets the discard scene effect.
		/// </summary>
		/// <param name='level'>
		/// Level.
		/// </param>
		public void SetDiscardSceneEffect( DiscardSceneLevel level )
		{
			if ( _mainObject != null ) {
				switch ( level ) {
					case DiscardSceneLevel.High: {
						_SetTransformActive( _mainObject.transform, "pic", true );
						_SetTransformActive( _mainObject.transform, "pic_dayu", true );
						break;
					}
					case DiscardSceneLevel.Mid: {
						_SetTransformActive( _mainObject.transform, "pic", true );
						_SetTransformActive( _mainObject.transform, "pic_dayu", false );
						break;
					}
					case DiscardSceneLevel.Low: {
						_SetTransformActive( _mainObject.transform, "pic", false );
						break;
					}
				}
			}
		}

		/// <summary>
		/// Assigns the scene lighting data.
		/// </summary>
		public void AssignSceneLightingData()
		{
			if ( _mainResourceFromCached )
				return;

			if ( _sceneLightingData != null )
				SceneLightingDataAssigner.AssignSceneLightingData( this._sceneLightingData, _index );
		}

		/// <summary>
		/// Statics the batching combine.
		/// </summary>
		public void StaticBatchingCombine()
		{
			if ( _mainResourceFromCached )
				return;

			{
				if ( _mainObject != null )
					_StaticBatchingCombine( _mainObject );
			}

			if ( _extraObjects != null )
				for ( int i = 0; i < _extraObjects.Count; ++i ) {
					_StaticBatchingCombine( _extraObjects[i] );
				}
		}

		/// <summary>
		/// Gets the scene lighting texture.
		/// </summary>
		/// <returns>
		/// The scene lighting texture.
		/// </returns>
		public Texture2D GetSceneLightingTexture()
		{
			if ( _sceneLightingTexture == null )
				Console.Error.WriteLine( "can not get light map!" );

			return _sceneLightingTexture;
		}

		#region private

		/// <summary>
		/// Loads the lightmap data.
		/// </summary>
		/// <returns>
		/// The lightmap data.
		/// </returns>
		/// <param name='localPath'>
		/// Local path.
		/// </param>
		private IWebNode _LoadLightmapData( string localPath )
		{
			if ( string.IsNullOrEmpty(localPath) )
				return EmptyWebNode.Instance;

			WebItem webLightmapData = WebManager.LoadWebItem (
				new WebArgument() { 
					localPath = localPath, flags = WebFlags.ByteDataRequest | WebFlags.UseCache },
				_OnLoadLightmapData
			);

			return webLightmapData;
		}

		/// <summary>
		/// Raises the load lightmap data event.
		/// </summary>
		/// <param name='item'>
		/// Web item.
		/// </param>
		private void _OnLoadLightmapData( WebItem item )
		{
			if ( !string.IsNullOrEmpty( item.error ) )
				Console.Error.WriteLine( "load SecnLightingData error:" + item.error );

			if ( item.mainAsset != null )
				_sceneLightingData = item.mainAsset as SceneLightingData;
		}

		/// <summary>
		/// Loads the lightmap.
		/// </summary>
		/// <returns>
		/// The lightmap.
		/// </returns>
		/// <param name='localPath'>
		/// Local path.
		/// </param>
		private IWebNode _LoadLightmap( string localPath )
		{
			if ( string.IsNullOrEmpty(localPath) )
				return EmptyWebNode.Instance;

			WebItem webLightmap = WebManager.LoadWebItem (
				new WebArgument() {
					localPath = localPath, flags = WebFlags.ByteDataRequest | WebFlags.UseCache },
				_OnLoadLightmap
			);

			return webLightmap;
		}

		/// <summary>
		/// Raises the load lightmap event.
		/// </summary>
		/// <param name='web'>
		/// Web.
		/// </param>
		private void _OnLoadLightmap( WebItem web )
		{
			Texture2D lightmapTexture = web.texture;
			if ( lightmapTexture != null ) {
				_webLightingTexture = web;
				_sceneLightingTexture = lightmapTexture;
			} else
				Console.Error.WriteLine( "can't find light map!" );
		}

		/// <summary>
		/// Loads the extra scene resouce.
		/// </summary>
		/// <returns>
		/// The extra scene resouce.
		/// </returns>
		/// <param name='localPath'>
		/// Local path.
		/// </param>
		private IWebNode _LoadExtraSceneResouce( string localPath )
		{
			if ( string.IsNullOrEmpty(localPath) ) {
				return EmptyWebNode.Instance;
			}

			WebPrefab webExtraScene = WebManager.LoadWebPrefab(
					new WebArgument() { localPath = localPath, flags = WebFlags.Scene},
					_OnExtraSceneResourceLoaded
				);

			return webExtraScene;
		}

		/// <summary>
		/// Raises the extra scene resource loaded event.
		/// </summary>
		/// <param name='webPrefab'>
		/// Web prefab.
		/// </param>
		private void _OnExtraSceneResourceLoaded( WebPrefab webPrefab )
		{
			using ( webPrefab ) {
				GameObject go = webPrefab.CloneMainAsset( false );
				if ( go != null ) {
					_extraObjects = _extraObjects ?? new List<GameObject>();
					_extraObjects.Add( go );
				}
			}
		}

		/// <summary>
		/// Loads the main resource.
		/// </summary>
		/// <returns>
		/// The main resource.
		/// </returns>
		/// <param name='localPath'>
		/// Local path.
		/// </param>
		private IWebNode _LoadMainResource( string localPath )
		{
			_mainResourceLocalPath = localPath;

			if ( string.IsNullOrEmpty(localPath) ) {
				return EmptyWebNode.Instance;
			}

			WebPrefab webScene = SceneBigMemoryCache.Instance.LoadWebPrefab(
					new WebArgument() { localPath = localPath, flags = WebFlags.Scene},
					null
				);
			_onLoadMainResource = _OnMainResourceLoaded( webScene );
			CoroutineManager.StartCoroutine( _onLoadMainResource );

			return webScene;
		}

		/// <summary>
		/// Raises the main resource loaded event.
		/// </summary>
		/// <param name='webScene'>
		/// Web scene.
		/// </param>
		private IEnumerator _OnMainResourceLoaded( WebPrefab webScene )
		{	
			while ( webScene.NeedYieldEx() )
				yield return null;

			{
				_mainObject = SceneBigMemoryCache.Instance.CloneMainAsset( webScene, out _mainResourceFromCached );
				webScene.Dispose();

				yield return null;
			}


			if ( _mainObject != null ) {
				Transform trans = _mainObject.transform.DeepFindEx( "pic" );
				if ( trans != null ) {
					ParticleRenderQueueRemapper.Remapping( trans.gameObject );
				}
			}

			_onLoadMainResource = null;
		}

		/// <summary>
		/// Statics the batching combine.
		/// </summary>
		/// <returns>
		/// The batching combine.
		/// </returns>
		/// <param name='sceneRoot'>
		/// Scene root.
		/// </param>
		public static bool _StaticBatchingCombine( GameObject sceneRoot )
		{
			if ( null != sceneRoot ) {
				Transform trans = sceneRoot.transform.DeepFindEx( "pic_new" );
				if ( null != trans ) {
					#if UNITY_EDITOR
					if ( !Application.isEditor )
						StaticBatchingUtility.Combine( trans.gameObject );
					#else
					StaticBatchingUtility.Combine( trans.gameObject );
					#endif

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Sets the transform active.
		/// </summary>
		/// <param name='root'>
		/// Root.
		/// </param>
		/// <param name='name'>
		/// Name.
		/// </param>
		/// <param name='active'>
		/// Active.
		/// </param>
		private void _SetTransformActive( Transform root, string name, bool active )
		{
			Transform trans = root.DeepFindEx( name );
			if ( trans != null )
				trans.gameObject.SetActiveEx( active );
		}

		#endregion
	}

}
