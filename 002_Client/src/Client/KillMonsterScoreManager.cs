/*
 * Records the template ID of every killed monster and derives kill scores from
 * ActivityMonsterScoreTemplate metadata. OnMonsterDead stores a kill, fires a KillMonsterEvent
 * with that kill's score and passes the same score to the Lua KilledTreasureManager.
 * KillMonsterScoreUtility exposes the running total to Lua.
 */
using System.Collections.Generic;
using Unique;
using Metadata;
using UnityEngine;
using Unique.Collections;
using Client.LuaDelegate;
using Lua;
using LuaInterface;
using Client.GameEvent;

namespace Client
{
    public class KillMonsterScoreManager
    {
        /// <summary>
        /// One entry per kill with duplicates kept, so repeated kills of one template raise both
        /// the count and the total.
        /// </summary>
        List<int> _monsterId;
        private static KillMonsterScoreManager _handler = null;

        private KillMonsterScoreManager()
        {
            _monsterId = new List<int>();
        }

        public static KillMonsterScoreManager Instance
        {
            get
            {
                // Created lazily on first access; the setter ignores assignments, so the instance
                // is never replaced.
                if (_handler == null)
                {
                    _handler = new KillMonsterScoreManager();
                }
                return KillMonsterScoreManager._handler;
            }
            set
            {
               
            }
        }

        public void Clear()
        {
            _monsterId.Clear();
        }

        public void OnMonsterDead(int monsterTemplateId)
        {
            _monsterId.Add(monsterTemplateId);
            int changeVal = GetKillScore(monsterTemplateId);
            OnKillScoreChange(changeVal);
        }

        private void OnKillScoreChange(int changeVal)
        {
            GameEventManager.Instance.FireEvent(new KillMonsterEvent(changeVal), GameEventManager.Usage.Immediate);

            // The Lua global is called to obtain the manager table; its OnScoreChange handler is
            // optional and skipped when absent.
            LuaFunction getKillTreasureMgrFn = Lua.LuaManager.Instance.GetLuaFunction("Global.KilledTreasureManager");
            LuaTable killTreasureMgr = getKillTreasureMgrFn.CallFunc("self").GetObject() as LuaTable;
            LuaFunction HandleScoreChangeFn = killTreasureMgr["OnScoreChange"] as LuaFunction;
            if (HandleScoreChangeFn != null)
            {
                HandleScoreChangeFn.CallAction(killTreasureMgr, "self", changeVal);
            }
        }

        /// <summary>
        /// 获取击杀怪物总数
        /// </summary>
        public int GetKillMonsterCount()
        { 
            return _monsterId.Count;
        }

        /// <summary>
        /// 总积分
        /// </summary>
        public long GetTotalKillScore()
        { 
            long totalScore = 0;
            for (int i = 0; i < _monsterId.Count; i++)
            {
                // Scores are looked up again for every kill on each call: kills scoring 10, 10 and
                // 5 give 25, summed into a long.
                totalScore = totalScore + GetKillScore(_monsterId[i]);
            }
            return totalScore;
        }


        private int GetKillScore(int monsterTemplateId)
        {
            int killScore = 0;
            ActivityMonsterScoreTemplate monsterScoreTemplate = 
                MetadataManager.Instance.GetTemplate<ActivityMonsterScoreTemplate>(monsterTemplateId);
            // A monster without a score template still counts as a kill but adds 0.
            if (monsterScoreTemplate != null)
            {
                killScore = monsterScoreTemplate.score;
            }
            return killScore;
        }
    }


    [Lua.Wrappable]
    public static class KillMonsterScoreUtility
    {
        public static long GetTotalKillScore()
        {
            return KillMonsterScoreManager.Instance.GetTotalKillScore();
        }
    }
}
