/*
 * Exposes Client.Stock.WeaponItem to Lua with methods only. Register lists seven callbacks, an
 * empty property list and Client.Stock.EquipItem as the base type. Each instance callback requires
 * the item in stack slot 1 as the sole argument, calls one getter and pushes one result.
 * GetTemplate connects this wrapper to WeaponItemTemplateWrap by handing Lua a
 * Metadata.WeaponItemTemplate.
 */
using System;
using Lua;

namespace Lua.AutoWrap {
    public class WeaponItemWrap {
        public WeaponItemWrap() {
        }
        /// <summary>
        /// 라이브러리를 Lua로 등록한다.
        /// </summary>
        /// <param name="L"></param>
        public static void Register(IntPtr L) {
            var methods = new[]{
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(157220), new LuaInterface.LuaCSFunction(New)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(157230), new LuaInterface.LuaCSFunction(GetClassType)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918026), new LuaInterface.LuaCSFunction(GetMaxRandomDamage)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918066), new LuaInterface.LuaCSFunction(GetMinRandomDamage)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(182652), new LuaInterface.LuaCSFunction(GetTemplate)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(182678), new LuaInterface.LuaCSFunction(GetTypeName)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918106), new LuaInterface.LuaCSFunction(GetWeaponType)),
			};

            // The LuaField array is empty, so this wrapper gives Lua no property access of its
            // own.
            var fields = new Lua.LuaField[0];
            // Unlike the other wrappers, the library name here is the literal
            // "Client.Stock.WeaponItem" rather than a looked-up string.
            Lua.LuaManager.RegisterLib(L, "Client.Stock.WeaponItem", typeof(Client.Stock.WeaponItem), methods, fields, typeof(Client.Stock.EquipItem));
        }
        #region Lua에서 호출하는 Lua에 등록한 함수 선언

        /// <summary>
        /// Only a zero-argument call builds a WeaponItem. With any other count, the error text has
        /// the count appended.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            
static int New(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 0)
				{
				    Client.Stock.WeaponItem val_instance = new Client.Stock.WeaponItem();
				    Lua.LuaManager.Push(L, val_instance);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918136) + count);
				return 0;

}

[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetClassType(IntPtr L){
				Lua.LuaManager.Push(L, typeof(Client.Stock.WeaponItem));
				return 1;

}

/// <summary>
/// The System.Single result goes straight to lua_pushnumber rather than through LuaManager.Push.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetMaxRandomDamage(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Client.Stock.WeaponItem obj = (Client.Stock.WeaponItem)Lua.LuaManager.GetNetObject(L, 1);
					System.Single o = obj.GetMaxRandomDamage();
					LuaInterface.LuaDLL.lua_pushnumber(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918242) + count);
				return 0;

}

/// <summary>
/// Same as GetMaxRandomDamage, but it calls GetMinRandomDamage and has its own error key.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetMinRandomDamage(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Client.Stock.WeaponItem obj = (Client.Stock.WeaponItem)Lua.LuaManager.GetNetObject(L, 1);
					System.Single o = obj.GetMinRandomDamage();
					LuaInterface.LuaDLL.lua_pushnumber(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918378) + count);
				return 0;

}

/// <summary>
/// Pushes the item's Metadata.WeaponItemTemplate, the type whose callbacks WeaponItemTemplateWrap
/// registers, so Lua can go from an item to its template.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetTemplate(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Client.Stock.WeaponItem obj = (Client.Stock.WeaponItem)Lua.LuaManager.GetNetObject(L, 1);
					Metadata.WeaponItemTemplate o = obj.GetTemplate();
					Lua.LuaManager.Push(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918514) + count);
				return 0;

}

/// <summary>
/// The name string is pushed with lua_pushstring directly.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetTypeName(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Client.Stock.WeaponItem obj = (Client.Stock.WeaponItem)Lua.LuaManager.GetNetObject(L, 1);
					string o = obj.GetTypeName();
					LuaInterface.LuaDLL.lua_pushstring(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918636) + count);
				return 0;

}

/// <summary>
/// The System.Int32 weapon type reaches Lua as a plain number, so Lua code compares it against
/// numeric values.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetWeaponType(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Client.Stock.WeaponItem obj = (Client.Stock.WeaponItem)Lua.LuaManager.GetNetObject(L, 1);
					System.Int32 o = obj.GetWeaponType();
					LuaInterface.LuaDLL.lua_pushnumber(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(918758) + count);
				return 0;

}

        #endregion
    }
}
