/*
 * Wraps the Lua god stone manager table for C# callers and passes god stone changes on to the host
 * player. GodStoneManager loads the manager table through the global Lua loader on each call. It
 * then calls named members to clear state, to test whether one stone is active, or to fetch
 * per-career stat records that it converts into EquipStat values. GetAllStats and Clear share one
 * static stat list, so each call to either empties what an earlier caller was given.
 * GodStoneEventer forwards three kinds of notices to the matching FireEvent methods on the host
 * player info.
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
        public static class GodStoneManager
        {
            /// <summary>
            /// Resolved once, at first use of the class, so the LocaleManager text must be ready by
            /// then.
            /// </summary>
            private static readonly string godStoneMangerScript = Singleton<LocaleManager>.Instance.GetText(56882);

            public static LuaTable GetGodStoneManager()
            {
                LuaFunction func = LuaManager.Instance.GetLuaFunction(Singleton<LocaleManager>.Instance.GetText(9964));
                return func.CallFunc(godStoneMangerScript).GetObject() as LuaTable;
            } 
            public static void Clear()
            {
                LuaTable table = GetGodStoneManager();
                if(null!= table)
                {
                    LuaFunction func = table[Singleton<LocaleManager>.Instance.GetText(56770)] as LuaFunction;
                    if(null!= func)
                    {
                        // The table goes first as self, as in GuildManager.Clear.
                        func.CallAction(table);
                    }
                }
                // Runs whether or not the Lua table or its function was found, so the cached stats
                // are emptied on every Clear.
                GodStoneManager._allStats.Clear();
            }

            public static bool IsGodStoneActive(int godStoneId)
            {
                LuaTable table = GetGodStoneManager();
                if(null!= table)
                {
                    LuaFunction func = table[Singleton<LocaleManager>.Instance.GetText(56948)] as LuaFunction;
                    if(null!= func)
                    {
                        LuaTable itemTable = func.CallFunc(table, godStoneId).GetObject() as LuaTable;
                        // Only the presence of a table counts: any returned table means active,
                        // and nil or a non-table means inactive.
                        return (null != itemTable);
                    }
                }
                // Also reached when the manager table or the lookup function is missing.
                return false;
            }
            /// <summary>
            /// Reused across calls instead of allocating a new list each time, so a list returned
            /// earlier changes under its holder.
            /// </summary>
            private static List<EquipStat> _allStats = new List<EquipStat>();

            public static List<EquipStat> GetAllStats(CareerType career)
            {
                // Emptied first, so a failed lookup returns the shared list empty rather than with
                // stale entries.
                _allStats.Clear();
                LuaTable table = GetGodStoneManager();
                if(null !=table)
                {
                    LuaFunction func = table[Singleton<LocaleManager>.Instance.GetText(56974)] as LuaFunction;
                    if (null != func)
                    {
                        // The career is passed as its integer value, after the table as self.
                        LuaTable itemTable = func.CallFunc(table, (int)career).GetObject() as LuaTable;
                        if (null != itemTable)//里面是个数组
                        {
                            // As in GuildManager.GetAllStats, Values.Count stands in for the array
                            // length and the loop walks keys 1..Count.
                            int Count = itemTable.Values == null ? 0 : itemTable.Values.Count;
                            for (int i = 1; i <= Count; ++i)
                            {
                                LuaTable param = itemTable[i] as LuaTable;
                                if (param != null)
                                {

                                    // Each record needs all four numeric fields; the double unbox
                                    // throws on a missing or non-number field, which ends the call
                                    // with the list partly filled.
                                    int intParam1 = (int)(double)param[Singleton<LocaleManager>.Instance.GetText(57000)];
                                    int intParam2 = (int)(double)param[Singleton<LocaleManager>.Instance.GetText(10074)];
                                    float floatParam2 = (float)(double)param[Singleton<LocaleManager>.Instance.GetText(10086)];
                                    float floatParam3 = (float)(double)param[Singleton<LocaleManager>.Instance.GetText(57018)];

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

                // The returned reference is the static list itself, not a copy.
                return _allStats;
            }
        }

        /// <summary>
        /// 神石事件派发
        /// </summary>
        [global::Lua.Wrappable]
        public static class GodStoneEventer
        {
            /// <summary>
            /// 神石更新
            /// </summary>
            public static void OnGodStoneChanged(int godStoneId)
            {
                HostPlayerInfo hpi = PlayerInfoManager.Instance.GetHostPlayerInfo();
                if (hpi != null)
                {
                    // The id is passed through unchanged; nothing fires when there is no host
                    // player info.
                    hpi.FireEvent_OnGodStoneChanged(godStoneId);
                }
            }
            /// <summary>
            /// 神石同调
            /// </summary>
            public static void OnGodStoneSympathy(int sympathyId)
            {
                HostPlayerInfo hpi = PlayerInfoManager.Instance.GetHostPlayerInfo();
                if (hpi != null)
                {
                    // Same pattern as OnGodStoneChanged, carrying the sympathy id.
                    hpi.FireEvent_OnGodStoneSympathy(sympathyId);
                }
            }

            /// <summary>
            /// 神石里的所有数据同步完成
            /// </summary>
            public static void OnGodStonesFinishedSync()
            {
                HostPlayerInfo hpi = PlayerInfoManager.Instance.GetHostPlayerInfo();
                if (hpi != null)
                {
                    // Takes no arguments and fires only when host player info exists.
                    hpi.FireEvent_OnGodStonesFinishedSync();
                }
            }
        }
    }
}
