using System;
using System.Text;
using UnityEngine;

namespace Unique.Web
{
	/// <summary>
	/// A loaded data file: bytes, text, and a TextAsset as its main asset.
	/// </summary>
	public class WebItem : WebNode
	{
		internal WebItem(WebArgument argument, Action<WebItem> handler) : base( argument )
		{
			_handler = handler;
		}

		/// <summary>
		/// The file's bytes; empty when the load failed or has not finished.
		/// </summary>
		public byte[] bytes
		{
			get { return _bytes ?? EmptyArray<byte>.Instance; }
		}

		/// <summary>
		/// The bytes read as UTF-8.
		/// </summary>
		public string text
		{
			get { return null != _bytes ? Encoding.UTF8.GetString( _bytes ) : string.Empty; }
		}

		/// <summary>
		/// The file's text as a TextAsset named after it; null when the load failed.
		/// </summary>
		public UnityEngine.Object mainAsset
		{
			get
			{
				if( null == _mainAsset && null != _bytes )
				{
					_mainAsset = new TextAsset( text ) { name = System.IO.Path.GetFileNameWithoutExtension( localPath ) };
				}

				return _mainAsset;
			}
		}

		/// <summary>
		/// The file as a texture named after it, sized from a PNG header (else 1x1, a blank
		/// placeholder for art not in the build); null when the load failed.
		/// </summary>
		public Texture2D texture
		{
			get
			{
				if( null == _texture && null != _bytes )
				{
					var width = 1;
					var height = 1;
					if( _bytes.Length >= 24 && _bytes[0] == 0x89 && _bytes[1] == (byte)'P' && _bytes[2] == (byte)'N' && _bytes[3] == (byte)'G' )
					{
						width = (_bytes[16] << 24) | (_bytes[17] << 16) | (_bytes[18] << 8) | _bytes[19];
						height = (_bytes[20] << 24) | (_bytes[21] << 16) | (_bytes[22] << 8) | _bytes[23];
					}

					_texture = new Texture2D( width, height ) { name = System.IO.Path.GetFileNameWithoutExtension( localPath ) };
				}

				return _texture;
			}
		}

		/// <summary>
		/// The file as an asset bundle; null when the load failed.
		/// </summary>
		public AssetBundle assetBundle
		{
			get
			{
				if( null == _assetBundle && null != _bytes )
				{
					_assetBundle = AssetBundle.LoadFromMemory( _bytes );
				}

				return _assetBundle;
			}
		}

		internal override string _OnFetched(WebFetchResult result)
		{
			if( null != result.error )
			{
				return result.error;
			}

			_bytes = result.bytes;
			return null;
		}

		protected override void _CallHandler()
		{
			CallbackTools.Handle( ref _handler, this, "[WebItem] " + localPath );
		}

		protected override void _OnDispose()
		{
			_handler = null;
			_bytes = null;
			_mainAsset = null;
			_texture = null;
		}

		private Action<WebItem> _handler;
		private byte[] _bytes;
		private UnityEngine.Object _mainAsset;
		private Texture2D _texture;
		private AssetBundle _assetBundle;
	}
}
