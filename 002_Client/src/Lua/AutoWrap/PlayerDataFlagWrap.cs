/*
 * Publishes the members of Client.PlayerDataFlag to Lua as named integer constants. Register
 * builds one LuaEnum per member, pairing a name from AiVF0Wc6T with the member's Int32 value, and
 * hands the array to LuaManager.RegisterLib under "Client.PlayerDataFlag".
 */
using System;
using Lua;
using LuaInterface;
using Object = System.Object;

namespace Lua.AutoWrap
{
    public class PlayerDataFlagWrap
    {
        public PlayerDataFlagWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        public static void Register(IntPtr L)
        {
            // These integers are the values Lua code can pass as the optional third argument of
            // PlayerBaseData.SetStatValue, which casts them back to PlayerDataFlag. A member added
            // to the C# enum is not reachable by name from Lua until it also gets an entry here.
            LuaEnum[] fields = new LuaEnum[]
            {
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(140404), (Int32)Client.PlayerDataFlag.None),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626316), (Int32)Client.PlayerDataFlag.IgnoreNetExchangePetData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626352), (Int32)Client.PlayerDataFlag.IgnoreEquipInfoData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626392), (Int32)Client.PlayerDataFlag.IgnoreStockInfoData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626432), (Int32)Client.PlayerDataFlag.IgnorePetInfoData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626468), (Int32)Client.PlayerDataFlag.IgnorePlayerBaseData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626512), (Int32)Client.PlayerDataFlag.IgnoreShengBeiData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626562), (Int32)Client.PlayerDataFlag.IgnoreSkillInfo),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626606), (Int32)Client.PlayerDataFlag.IgnoreMountData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626648), (Int32)Client.PlayerDataFlag.IgnoreBusinessData),
                new LuaEnum(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626688), (Int32)Client.PlayerDataFlag.IgnoreTreasureData),
            };

            // This RegisterLib overload takes only the name and the enum entries, with no type,
            // method list or final type argument.
            LuaManager.RegisterLib(L, "Client.PlayerDataFlag", fields);
        }
    }
}
