/*
 * Publishes the ten members of Client.Character.SkillEnum to Lua under the same dotted name, each
 * as its name paired with its value cast to int. Lua code therefore sees plain integers, so any
 * comparison made in Lua uses the numeric values. A member added to the C# enum is missing in Lua
 * until it is listed in this table.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{

    public class SkillEnumWrap
    {
        public SkillEnumWrap()
		{
		}

        public static void Register(IntPtr L)
        {
            LuaEnum[] enums = new LuaEnum[]
            {
 				new LuaEnum("kSkillTypeActive", (int)Client.Character.SkillEnum.kSkillTypeActive),
 				new LuaEnum("kSkillTypePassive", (int)Client.Character.SkillEnum.kSkillTypePassive),
 				new LuaEnum("kSkillTypeQuick", (int)Client.Character.SkillEnum.kSkillTypeQuick),
 				new LuaEnum("kSkillTypeStance", (int)Client.Character.SkillEnum.kSkillTypeStance),
 				new LuaEnum("kCDTypeTime", (int)Client.Character.SkillEnum.kCDTypeTime),
 				new LuaEnum("kCDTypeCharge", (int)Client.Character.SkillEnum.kCDTypeCharge),
 				new LuaEnum("kPriority", (int)Client.Character.SkillEnum.kPriority),
 				new LuaEnum("kRotatable", (int)Client.Character.SkillEnum.kRotatable),
 				new LuaEnum("kShowRange", (int)Client.Character.SkillEnum.kShowRange),
 				new LuaEnum("kSelfControlled", (int)Client.Character.SkillEnum.kSelfControlled),
 				
            };

            LuaManager.RegisterLib(L, "Client.Character.SkillEnum", enums);
        }
    }
}
