/*
 * Exposes skill data to Lua: Register installs a one-entry method table under the library name,
 * and a Lua call to GetSkillInterruptTime reads a skill's interrupt time from
 * SkillDataManager.Instance. SkillDatabase is a plain holder of active and passive skill lists,
 * both starting empty.
 */
using LuaInterface;
using System;
using System.Collections.Generic;

namespace Unique.Skill {
  public static class SkillDataManagerWrap {
    #region Register

    private static Lua.LuaMethod[] _methods = new Lua.LuaMethod[] {
      new Lua.LuaMethod("GetSkillInterruptTime", GetSkillInterruptTime),
	  };

    public static void Register(IntPtr L) {
      Lua.LuaManager.RegisterLib(L, "pll.editor.SkillDataManager", _methods);
    }

    #endregion
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetSkillInterruptTime(IntPtr L) {
      int count = LuaDLL.lua_gettop(L);
      // Exactly one argument, the skill id, is accepted; the number is truncated to int, and an
      // unknown id pushes 0 rather than raising an error.
      if (count == 1) {
        int skillId = (int)Lua.LuaManager.GetNumber(L, 1);
        SkillData skillData = SkillDataManager.Instance.GetSkillData(skillId);
        float result = 0;
        if (skillData != null) {
          result = skillData.InterruptTime;
        }
        LuaDLL.lua_pushnumber(L, result);
        return 1;

      } else {
        LuaDLL.luaL_error(L, "calling 'GetSkillInterruptTime' with " + count);
        return 0;
      }
    }
  }

  public class SkillDatabase {
    public List<SkillData> SkillData;
    public List<PassiveSkillData> PassiveSkillData;

    public SkillDatabase() {
      SkillData = new List<SkillData>();
      PassiveSkillData = new List<PassiveSkillData>();
    }
  }
}
