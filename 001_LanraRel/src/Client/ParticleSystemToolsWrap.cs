/*
 * Registers a "ParticleSystemTools" Lua library with two functions. Each takes a Transform and a
 * value, and applies that value to every ParticleSystem on the Transform and its descendants,
 * inactive ones included. One function sets the start color and the other turns emission on or
 * off.
 */
using System;
using UnityEngine;
using LuaInterface;
using Unique;
using Lua;

namespace Client
{
	
	public static class ParticleSystemToolsWrap
	{
		public static void Register(IntPtr L)
		{
			LuaManager.RegisterLib(L, "ParticleSystemTools", _methods);
		}
		
		private static readonly LuaMethod[] _methods = new LuaMethod[] 
		{
			new LuaMethod("SetParticleSystemColor", SetParticleSystemColor),
			new LuaMethod("SetParticleSystemEmissionEnable", SetParticleSystemEmissionEnable),
		};
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetParticleSystemColor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Both functions require exactly two Lua arguments; otherwise they raise a Lua error
			// naming the function and the received count.
			if (count == 2)
			{
				Transform t = (Transform)LuaManager.GetNetObject(L, 1);
				Color color = LuaManager.GetColor(L, 2);
				// A null Transform is silently ignored and the function still returns normally.
				if (null != t)
				{
					//获取所有孩子结点上的
					ParticleSystem[] pss = t.GetComponentsInChildren<ParticleSystem>(true);
					if (pss != null)
					{
						for (int i = 0; i < pss.Length; i++)
						{
							ParticleSystem ps = pss[i];
							if (null != ps)
							{
								// Only the start color changes, so particles already emitted keep
								// their old color.
								ps.startColor = color;
							}
						}
					}
				}
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: ParticleSystemTools.SetParticleSystemColor, count = " + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetParticleSystemEmissionEnable(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Transform t = (Transform)LuaManager.GetNetObject(L, 1);
				bool enable = LuaManager.GetBoolean(L, 2);
				if (null != t)
				{
					//获取所有孩子结点上的
					ParticleSystem[] pss = t.GetComponentsInChildren<ParticleSystem>(true);
					if (pss != null)
					{
						for (int i = 0; i < pss.Length; i++)
						{
							ParticleSystem ps = pss[i];
							if (null != ps)
							{
								// This toggles emission only; particles already alive are not
								// cleared.
								ps.enableEmission = enable;
							}
						}
					}
				}
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: ParticleSystemTools.SetParticleSystemEmissionEnable, count = " + count);
			return 0;
		}
	}
}
