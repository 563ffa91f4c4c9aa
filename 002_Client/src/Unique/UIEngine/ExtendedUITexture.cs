/*
 * Sets a UITexture's main texture and computes its uvRect from a position and a size; a null
 * texture is ignored.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUITexture
	{
		public static void SetMainTextureEx(this UITexture  texture, Texture mainTexture = null)
		{
			if(null != texture)
			{
                // With the default argument the main texture is set to null.
                texture.mainTexture = mainTexture;
			}
		}

		public static void SetMainTextureOffsetAndScale(this UITexture texture, Vector2 pos, Vector2 size)
		{
			if(null != texture)
			{
				// The position is shifted by half the widget's size before the UVs are computed.
				Vector2 offset = new Vector2(texture.width/2f, texture.height/2f);
				pos += offset;
				Vector2 scaleVect = Vector2.zero;
				Vector2 offsetVect = Vector2.zero;
				// Both size components must be away from zero, otherwise the rect becomes all
				// zeros. For a 200 by 100 widget with pos (0,0) and size (400,200): offset
				// (100,50), scale (0.25,0.25), UV origin (0.125,0.125).
				if (Mathf.Abs(size.x) > 0.001f && Mathf.Abs(size.y) > 0.001f)
				{
					scaleVect = new Vector2(offset.x / size.x, offset.y / size.y );
					offsetVect = new Vector2( 0.25f - pos.x / (size.x * 2), 0.25f - pos.y / (size.y * 2));
				}
				texture.uvRect = new Rect(offsetVect.x, offsetVect.y, scaleVect.x, scaleVect.y );
				// Update is called directly after the uvRect is changed.
				texture.Update();
			}
		}
	}
}
