/*
 * Connects C# callers to Lua-side manager tables. Each static class gets its manager table by
 * calling a global Lua loader function with a script name, looks up a named function in that table
 * and calls it. The loader name, the script names and the member names are all fetched from
 * LocaleManager by numeric text id, so those ids must resolve before any method here runs.
 * GuildManager.GetAllStats turns the Lua array of stat records into a new List<EquipStat>.
 * GuildEventer passes a guild tech skill change on to the host player info, when one exists.
 */
using Client.Stock;
using Lua;
using LuaInterface;
using System.Collections.Generic;
using UnityUtility;

namespace Client
{
    namespace LuaDelegate
    {
        /// <summary>
        /// 技能管理器
        /// </summary>
        public static class SpellManager
        {
            /// <summary>
            /// Resolved once, when the class is first used, so LocaleManager must already answer
            /// this text id at that point.
            /// </summary>
            private static readonly string _SpellManagerScript = Singleton<LocaleManager>.Instance.GetText(57086);
           
            /// <summary>
            /// 获取技能管理器的TableLua
            /// </summary>
            public static LuaTable GetSpellManger()
            {
                // The loader is looked up and called again on every request; nothing is cached
                // here.
                LuaFunction func = LuaManager.Instance.GetLuaFunction(Singleton<LocaleManager>.Instance.GetText(9964));
                // A result that is not a LuaTable comes back as null, which every caller below
                // checks.
                return func.CallFunc(_SpellManagerScript).GetObject() as LuaTable;
            } 
            public static void Clear()
            {
                LuaTable table = GetSpellManger();
                if(null!= table)
                {
                    LuaFunction func = table[Singleton<LocaleManager>.Instance.GetText(57140)] as LuaFunction;
                    if(null!= func)
                    {
                        // Called with no arguments, unlike GuildManager.Clear and
                        // GodStoneManager.Clear, which pass the table as the first argument.
                        func.CallAction();
                    }
                }
            }


        }

        /// <summary>
        /// 公会系统管理器
        /// </summary>
        public static class GuildManager
        {
            private static readonly string guildMangerScript = Singleton<LocaleManager>.Instance.GetText(57032);
            public static LuaTable GetGuildManger()
            {
                LuaFunction func = LuaManager.Instance.GetLuaFunction(Singleton<LocaleManager>.Instance.GetText(9964));
                return func.CallFunc(guildMangerScript).GetObject() as LuaTable;
            }

            public static void Clear()
            {
                LuaTable table = GetGuildManger();
                if (null != table)
                {
                    LuaFunction func = table[Singleton<LocaleManager>.Instance.GetText(56770)] as LuaFunction;
                    if (null != func)
                    {
                        // The table is passed as the first argument, so the Lua function receives
                        // its manager as self, as a colon call would.
                        func.CallAction(table);
                    }
                }
            }

            public static List<EquipStat> GetAllStats()
            {
                // A new list on each call, so the caller owns the result; it stays empty when the
                // table, the function or the returned array is missing.
                List<EquipStat> _allStats = new List<EquipStat>();
                LuaTable table = GetGuildManger();
                if (null != table)
                {
                    LuaFunction func = table[Singleton<LocaleManager>.Instance.GetText(56974)] as LuaFunction;
                    if (null != func)
                    {
                        LuaTable itemTable = func.CallFunc(table).GetObject() as LuaTable;
                        if (null != itemTable)//里面是个数组
                        {
                            // Values.Count serves as the array length, which matches when the
                            // table holds only the keys 1..n; a null Values gives zero iterations.
                            int Count = itemTable.Values == null ? 0 : itemTable.Values.Count;
                            // Lua arrays start at 1, so the loop runs 1..Count inclusive; with
                            // Count 3 it reads itemTable[1], [2] and [3].
                            for (int i = 1; i <= Count; ++i)
                            {
                                LuaTable param = itemTable[i] as LuaTable;
                                // Entries that are not tables are skipped, and the loop goes on.
                                if (param != null)
                                {

                                    // Lua numbers arrive boxed as double, so each field is unboxed
                                    // as double before narrowing; a missing or non-number field
                                    // makes the unbox throw. A stored 2.9 becomes 2 through the
                                    // int cast.
                                    int intParam1 = (int)(double)param[Singleton<LocaleManager>.Instance.GetText(57000)];
                                    int intParam2 = (int)(double)param[Singleton<LocaleManager>.Instance.GetText(10074)];
                                    float floatParam2 = (float)(double)param[Singleton<LocaleManager>.Instance.GetText(10086)];
                                    float floatParam3 = (float)(double)param[Singleton<LocaleManager>.Instance.GetText(57018)];

                                    // The third field read (floatParam2) fills value and the
                                    // fourth (floatParam3) fills delta.
                                    EquipStat stat = new EquipStat
                                    {
                                        quality = (StockItemQuality)intParam1,
                                        type = (EquipStatType)intParam2,
                                        delta = floatParam3,
                                        value = floatParam2
                                    };
                                    _allStats.Add(stat);
                                }
                            }
                        }
                    }
                }

                return _allStats;
            }
        }

        /// <summary>
        /// 公会事件派发
        /// </summary>
        [Lua.Wrappable]
        public static class GuildEventer
        {
            /// <summary>
            /// 公会科技技能更新
            /// </summary>
            public static void OnGuildTechSkillChanged()
            {
                // Nothing happens when no host player info is available yet.
                HostPlayerInfo hpi = PlayerInfoManager.Instance.GetHostPlayerInfo();
                if (hpi != null)
                {
                    hpi.FireEvent_OnGuildTechSkillChanged();
                }
            }
        }


    }
}
