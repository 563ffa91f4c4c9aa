/*
 * Extensions on UISprite for atlas, sprite name, fill, color and size; each ignores a null sprite,
 * and the getters return null for one.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUISprite
	{
		public static void SetAtlasEx(this UISprite sprite, UIAtlas atlas)
		{
			if(null != sprite)
			{
				sprite.atlas = atlas;
			}
		}
		
		public static UIAtlas GetAtlasEx(this UISprite sprite)
		{
			if(null != sprite)
			{
				return sprite.atlas;
			}
			
			return null;
		}

		public static void SetSpriteNameEx(this UISprite sprite, string name)
		{
			if(null != sprite)
			{
				// A null name is stored as an empty string.
				sprite.spriteName = name ?? string.Empty;
			}
		}
		
		public static string GetSpriteNameEx(this UISprite sprite)
		{
			if(null != sprite)
			{
				return sprite.spriteName;
			}

			return null;
		}

		public static void SetSpriteFillAmountEx(this UISprite sprite, float amount)
		{
			if (null != sprite)
			{
				sprite.fillAmount = amount;
			}
		}

		public static void SnapEx(this UISprite sprite)
		{
			// The size comes from the atlas entry for the current sprite; if that entry is not
			// found, the size is left as it is.
			UISpriteData sd = sprite.GetAtlasSprite();
			if (sd != null)
			{
				// Width is the sprite's width plus left and right padding, so 100 with padding 2
				// and 3 gives 105; height adds top and bottom padding in the same way.
				int newWidth = Mathf.RoundToInt(sd.width + sd.paddingLeft + sd.paddingRight);
				int newHeight = Mathf.RoundToInt(sd.height + sd.paddingTop + sd.paddingBottom);
				// Height and width go through the UIWidget extensions, which do nothing for a null
				// widget.
				sprite.SetHeightEx(newHeight);
				sprite.SetWidthEx(newWidth);
			}
		}

		public static void SetColor(this UISprite sprite, Color col)
		{
			if (null != sprite)
			{
				sprite.color = col;
			}
		}

		public static void SetSize(this UISprite sprite, int width, int height)
		{
			if (null != sprite)
			{
				sprite.width = width;
				sprite.height = height;
			}
		}
	}
}
