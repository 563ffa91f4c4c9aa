/*
 * Reads and writes the atlas and sprite name of a UI2DSpriteEx; each method does nothing on a null
 * sprite, and each getter returns null for one.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUI2DSpriteEx
	{
		public static void SetAtlasEx(this UI2DSpriteEx sprite, UI2DSpriteAltasEx atlas)
		{
			if(null != sprite)
			{
				sprite.spriteAtlas = atlas;
			}
		}
		
		public static UI2DSpriteAltasEx GetAtlasEx(this UI2DSpriteEx sprite)
		{
			if(null != sprite)
			{
				return sprite.spriteAtlas;
			}
			
			return null;
		}

		public static void SetSpriteNameEx(this UI2DSpriteEx sprite, string name)
		{
			if(null != sprite)
			{
				// A null name is stored as an empty string.
				sprite.spriteName = name ?? string.Empty;
			}
		}

 		public static string GetSpriteNameEx(this UI2DSpriteEx sprite)
		{
			if(null != sprite)
			{
                return sprite.spriteName;
			}

			return null;
		}
	}
}
