using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{

    /// <summary>
    /// Exposes the SkillEnum constants to Lua as the table Client.Character.SkillEnum.
    /// </summary>
    public class SkillEnumWrap
    {
        public SkillEnumWrap()
		{
		}

        public static void Register(IntPtr L)
        {
            // Only the names listed here are visible to scripts. A constant added to SkillEnum
            // must also be added here, or Lua reads it as nil.
            LuaEnum[] enums = new LuaEnum[]
            {
 				new LuaEnum("kSkillTypeActive", Client.Character.SkillEnum.kSkillTypeActive),
 				new LuaEnum("kSkillTypePassive", Client.Character.SkillEnum.kSkillTypePassive),
 				new LuaEnum("kSkillTypeQuick", Client.Character.SkillEnum.kSkillTypeQuick),
 				new LuaEnum("kSkillTypeStance", Client.Character.SkillEnum.kSkillTypeStance),
 				new LuaEnum("kCDTypeTime", Client.Character.SkillEnum.kCDTypeTime),
 				new LuaEnum("kCDTypeCharge", Client.Character.SkillEnum.kCDTypeCharge),
 				new LuaEnum("kPriority", Client.Character.SkillEnum.kPriority),
 				new LuaEnum("kRotatable", Client.Character.SkillEnum.kRotatable),
 				new LuaEnum("kShowRange", Client.Character.SkillEnum.kShowRange),
 				new LuaEnum("kSelfControlled", Client.Character.SkillEnum.kSelfControlled),
 				
            };

            LuaManager.RegisterLib(L, "Client.Character.SkillEnum", enums);
        }
    }
}
