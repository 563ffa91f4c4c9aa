/*
 * Stores checkpoint snapshots in numbered groups. Within each group, MementoManager keeps at most
 * one memento of each runtime type. AddMemento replaces an existing entry of the same type in
 * place, keeping its position, and appends otherwise. GetMementos returns a list enumerator, which
 * is empty for unknown groups, so callers can walk a group without null checks. LootMemento and
 * StageUnitMemento are data holders for loot progress and stage unit state.
 */
using System.Collections.Generic;
using Unique;
using Unique.StageUnits;
using Client;
using Client.Loot;
using Client.StageUnits;
using Metadata;

namespace Client
{
    public class Memento
    {
    }

    public class MementoManager
    {
        public static MementoManager Instance = new MementoManager();

        /// <summary>
        /// Maps a group number to that group's mementos; the lists are created as needed by
        /// AddMemento.
        /// </summary>
        private Dictionary<int, List<Memento>> _mementos;
        /// <summary>
        /// Shared empty list returned for missing groups, so GetMementos never allocates for them;
        /// it must stay empty.
        /// </summary>
        private static readonly List<Memento> _emptyList = new List<Memento>();

        #region LIFE_CYCLE

        public MementoManager()
        {
            _mementos = new Dictionary<int, List<Memento>>();
        }

        #endregion

        #region MEMENTO_PUBLIC

        // 添加快照
        public void AddMemento(int group, Memento memento)
        {
            if (!_mementos.ContainsKey(group))
            {
                _mementos[group] = new List<Memento>();
            }
            List<Memento> mementos = _mementos[group];
            for (int i = 0; i < mementos.Count; ++i)
            {
                // Exact runtime type match, so a subclass and its base class count as different
                // kinds.
                if (mementos[i].GetType() == memento.GetType())
                {
                    mementos[i] = memento;
                    return;
                }
            }
            mementos.Add(memento);
        }

        // 移除快照
        public void RemoveMemento(int group)
        {
            // Removing a group that does not exist does nothing.
            _mementos.Remove(group);
        }

        public void Clear()
        {
            _mementos.Clear();
        }

        // 获取快照
        public List<Memento>.Enumerator GetMementos(int group)
        {
            if (_mementos.ContainsKey(group))
            {
                // Enumerates the live list, so changing this group's list while it is being walked
                // invalidates the enumerator.
                return _mementos[group].GetEnumerator();
            }
            return _emptyList.GetEnumerator();
        }

        #endregion

        #region SAVE/LOAD_CHECKPOINT

        public virtual bool SaveMemento(ref byte[] buffer)
        {
            return false;
        }

        public bool LoadMemento(byte[] buffer)
        {
            return false;
        }

        #endregion
    }

    public class LootMemento : Memento
    {
        public int stageID;

        // 同一关卡同一波怪出生点，临时怪物不需要保存
        public Dictionary<int, int> birthPoints;    // BirthPoint, MonsterTemplateID

        // 由上面得出，恢复时直接从template设置的MonsterID取
        public int[] birthPointTemplates;           // BirthPoint.Template

        // 会有两种状态，一种是ClientDroppedItem，一种是逻辑序列中的等待掉落中的StageUnitDescriptor
        // 单机版不存在地图传送现象，故用一个list保存
        public int[] droppedLoots;                  // 剩余掉落的道具
        public int[] pickedLoots;                   // 已拾取的掉落道具

        // 以下和上面两个是互斥的，配置时自动剔除重复
        public DroppedItemDescriptor[] droppedItems;// 剩余掉落的道具
        public int[] pickedDroppedItems;            // 已拾取的掉落道具

        #region LIFE_CYCLE

        public LootMemento()
        {
        }
        
        #endregion

        public string GetBrief()
        {
            // Each pair is shown as remaining/picked, for example "StageID:3  Dropped:5/2 ...".
            // All four arrays must be non-null.
            return string.Format("StageID:{0}  Dropped:{1}/{2}   DroppedItem:{3}/{4}", stageID, droppedLoots.Length, pickedLoots.Length, droppedItems.Length, pickedDroppedItems.Length);
        }
    }

    public class StageUnitMemento : Memento
    {
        // 怪物死亡记录
        public Dictionary<int, GameStageUnitManager.DeadMonsterInfo> deadMonster;
        public HashSet<GameStageUnitManager.DeadMonsterInfo> deadBoss;
        public GameStageUnitManager.DeadMonsterInfo lastDeadBoss;

        // 实时舞台信息
        public Unique.StageUnits.StageProxy stageProxy;

        // 实时单位信息
        public Dictionary<int, List<AliveStageUnit>> aliveStageUnits;

        /// <summary>
        /// The collections are created up front so a new memento can be filled without null checks;
        /// lastDeadBoss and stageProxy start at their defaults.
        /// </summary>
        public StageUnitMemento()
        {
            deadMonster = new Dictionary<int, GameStageUnitManager.DeadMonsterInfo>();
            deadBoss = new HashSet<GameStageUnitManager.DeadMonsterInfo>();
            aliveStageUnits = new Dictionary<int, List<AliveStageUnit>>();
        }

        #region SUB_STRUCT

        /// <summary>
        /// Restore data for one live unit: its transform, its descriptor, the monster restore
        /// argument and the gadget_StateIndex value.
        /// </summary>
        public struct AliveStageUnit
        {
            public Monster.RestoreFromContinuesArgument arg;
            public int gadget_StateIndex;

            public UnityEngine.Vector3 position;
            public UnityEngine.Quaternion rotation;

            public StageUnitDescriptor desc;
        }
        #endregion
    }
}
