/*
 * Holds world boss ranking rows in a list. AddItem builds the list, and Count and the indexer read
 * it back. HasHostInfo tells whether any row is flagged as the host's.
 */
using System.Collections.Generic;
using Client.BattleFSM;

namespace Client.BattleFSM
{
    public class WorldBossRankInfo
    {
        public string name;
        public int rank;
        public string damageText;
        /// <summary>
        /// Marks the row that HasHostInfo looks for; AddItem does no check, so several rows may
        /// carry it.
        /// </summary>
        public bool isHostInfo;
    }

    [Lua.Wrappable]
    public class WorldBossRankInfoContainer
    {
        private List<WorldBossRankInfo> container;

        public WorldBossRankInfoContainer()
        {
            container = new List<WorldBossRankInfo>();
        }

        public void AddItem(string name, int rank, string damage, bool isHostInfo)
        {
            container.Add(new WorldBossRankInfo()
            {
                damageText = damage,
                name = name,
                rank = rank,
                isHostInfo = isHostInfo
            });
        }

        public int Count
        {
            get
            {
                return container.Count;
            }
        }

        /// <summary>
        /// Scans in insertion order and stops at the first flagged row, so it costs up to Count
        /// checks and is false for an empty container.
        /// </summary>
        public bool HasHostInfo
        {
            get
            {
                bool res = false;
                for(int i = 0 ; i < container.Count ; ++ i)
                {
                    if(container[i].isHostInfo)
                    {
                        res = true;
                        break;
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Returns rows in the order AddItem added them; an index outside 0 to Count-1 throws, as
        /// List does.
        /// </summary>
        public WorldBossRankInfo this[int index]
        {
            get
            {
                return container[index];
            }
        }
    }
}
