/*
 * Exposes two Lua-callable functions in a "MeshRendererTools" library that change a Transform's
 * mesh materials. SetMainTexture downloads a texture by URL and applies it to the renderer on the
 * Transform itself, while SetMainTextureColor tints the renderers on it and on all its
 * descendants.
 */
using System;
using UnityEngine;
using LuaInterface;
using Unique;
using Lua;
using Unique.Web;

namespace Client
{
    public static class MeshRendererToolsWrap
    {
        private static readonly LuaMethod[] _methods = new LuaMethod[]
        {
			new LuaMethod("SetMainTexture", SetMainTexture),
			new LuaMethod("SetMainTextureColor", SetMainTextureColor),
        };

        public static void Register(IntPtr L)
        {
            LuaManager.RegisterLib(L, "MeshRendererTools", _methods);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetMainTexture(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			// Exactly two Lua arguments are required, the Transform and then the URL or color; any
			// other count raises a Lua error instead.
			if (count == 2)
			{
				Transform t = (Transform)LuaManager.GetNetObject(L, 1);
				string url = LuaManager.GetString(L, 2);
				if (null != t && null != url)
				{
					MeshRenderer renderer = t.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
					if (null != renderer)
					{
						// The texture is assigned in the callback once the web load completes, so
						// it appears later, not before this call returns to Lua.
						WebManager.LoadWebItem(url, delegate(WebItem webItem) {
							Texture texture = webItem.texture;
							renderer.material.mainTexture = texture;
						});
					}
				}
				// Returning 0 tells Lua that no values were pushed as results.
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: MeshRendererTools.SetMainTexture, count = " + count);
			return 0;
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetMainTextureColor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Transform t = (Transform)LuaManager.GetNetObject(L, 1);
				Color color = LuaManager.GetColor(L, 2);
				if (null != t)
				{
					// Passing true includes inactive children, so hidden renderers are tinted too.
					MeshRenderer[] renderers = t.GetComponentsInChildren<MeshRenderer>(true);
					if (null != renderers)
					{
						for (int i = 0; i < renderers.Length; i++)
						{
							MeshRenderer renderer = renderers[i];
							if (null != renderer)
							{
								// The color goes to the "_TintColor" shader property, so only
								// materials whose shader defines it show a change.
								renderer.material.SetColor("_TintColor", color);
							}
						}
					}
				}
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: MeshRendererTools.SetMainTextureColor, count = " + count);
			return 0;
		}
    }
}
