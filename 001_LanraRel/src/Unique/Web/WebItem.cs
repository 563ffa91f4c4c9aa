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
		}

		private Action<WebItem> _handler;
		private byte[] _bytes;
		private UnityEngine.Object _mainAsset;
	}
}
