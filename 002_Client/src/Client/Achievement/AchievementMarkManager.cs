/*
 * Places 3D markers on stage monsters that a star achievement asks the player to kill.
 * AchievementMarkManager keeps the achievements that may need markers, and for each monster
 * matching an active one it creates an AchievementMark keyed by monster id, fetching a prefab pool
 * per resource path and queuing marks while that pool loads. Monster spawn and death events add
 * and dispose marks, and Tick moves achievements between the needed table and a waiting list as
 * they turn active, inactive or completed, then ticks every mark. Each AchievementMark spawns its
 * marker from the pool, binds it to the monster's current model and recycles it when the model
 * goes away.
 */
using System.Collections.Generic;
using UnityEngine;
using Client.StageUnits;
using Client.Stages;
using Client.GameEvent;
using Unique;
using Unique.Collections;
using Metadata;

namespace Client.Achievement
{
    //在3D场景里渲染出的关卡内监视目标的标记对象
    public class AchievementMark
    {
        /// <summary>
        /// Spawned marker instance; null until a pool is set and the target has a model.
        /// </summary>
        private UnityEngine.Transform _mark;
        /// <summary>
        /// Model last seen on the target, compared on every Tick to spot model swaps.
        /// </summary>
        private Unique.Model _lastModel;
        private Unique.Scripts.MBBoneLinker _markBoneLinker;

        private Monster _target;

        /// <summary>
        /// Pool the marker comes from and returns to; null until the manager's pool load finishes,
        /// and no marker is spawned before then.
        /// </summary>
        private PrefabPool _markPool;

        /// <summary>
        /// Only caches the target's model here; the marker itself is spawned by a later Tick once a
        /// pool has been set.
        /// </summary>
        public AchievementMark(Monster t, string hp)
        {
            _target = t;
            _mark = null;
            _markPool = null;

            _RecacheTargetTransform();
        }

        /// <summary>
        /// Recycles any current marker before switching pools, because _RecycleMark returns it to
        /// whichever pool is set at the time.
        /// </summary>
        public void SetMarkPool(PrefabPool pool)
        {
            if (_mark != null)
            {
                _RecycleMark();
            }
            _markPool = pool;
        }

        public void Dispose()
        {
            _RecycleMark();
        }

        // 搜索尝试操作mark
        public void Tick()
        {
            // Refreshing the model first lets the checks below act on the current model: no model
            // means the marker is returned, a model without a marker means one is spawned.
            _RecacheTargetTransform();

            if (_lastModel == null && _mark != null)
            {
                _RecycleMark();
            }
            else if (_lastModel != null && _mark == null)
            {
                _GenerateMark();
            }
        }

        private void _GenerateMark()
        {
            if (_mark == null && _markPool != null)
            {
                // Looks for the bone linker on the spawned root first, then in its children; if
                // neither has one, the marker is spawned but never linked to the model.
                _mark = _markPool.Spawn(true).transform;
                _markBoneLinker = _mark.GetComponent<Unique.Scripts.MBBoneLinker>();
                if (_markBoneLinker == null)
                {
                    _markBoneLinker = _mark.GetComponentInChildren<Unique.Scripts.MBBoneLinker>();
                }
                _RelinkTransform();
            }
        }

        private void _RecycleMark()
        {
            if (_mark != null && _markPool != null)
            {
                // The references are cleared so a later Tick can spawn a new marker when the model
                // comes back; nothing happens while no pool is set.
                _markPool.Recycle(_mark.gameObject);
                _mark = null;
                _markBoneLinker = null;
            }
        }

        private void _RecacheTargetTransform()
        {
            // Reference comparison: any model change, including to or from null, updates the cache
            // and triggers a relink.
            if (_lastModel != _target.GetModel())
            {
                _lastModel = _target.GetModel();
                _RelinkTransform();
            }
        }

        private void _RelinkTransform()
        {
            if (_markBoneLinker != null && _lastModel != null)
            {
                _markBoneLinker.TargetModel = _lastModel;
                UnityEngine.Debug.Log("markPosY= " + _markBoneLinker.linkPosition.yOffset);
                // Turning enabled off and back on makes Unity call the component's OnDisable and
                // OnEnable again, so linking done there runs with the new target model.
                _markBoneLinker.enabled = false;
                _markBoneLinker.enabled = true;
            }
        }

        public Monster Target { get { return _target; } }

    }

    public class AchievementMarkManager
    {
        private static AchievementMarkManager _instance;
        static AchievementMarkManager()
        {
            _instance = new AchievementMarkManager();
        }

        /// <summary>
        /// Achievements taken out of the needed table while inactive, kept so Tick can move them
        /// back once they become active.
        /// </summary>
        private List<StageAchievementTemplate> _achievementWillNeedMark;
        /// <summary>
        /// Achievements whose monsters may get marks, keyed by achievement id;
        /// _GetMonsterMarkResource searches this table.
        /// </summary>
        private SortedTable<int, StageAchievementTemplate> _achievementsNeedMark;
        /// <summary>
        /// Marks waiting for the prefab pool of their resource path to finish loading; a path has
        /// an entry only while its load is pending.
        /// </summary>
        private SortedTable<string, List<AchievementMark>> _achievementsWaitingForMark;
        private SortedTable<string, PrefabPool> _markPoolDict;
        /// <summary>
        /// Every live mark, keyed by monster id, with at most one mark per monster.
        /// </summary>
        private SortedTable<int, AchievementMark> _allMarksIndexByObjID;

        private AchievementMarkManager()
        {
            _achievementWillNeedMark = new List<StageAchievementTemplate>();
            _achievementsNeedMark = new SortedTable<int, StageAchievementTemplate>();
            _achievementsWaitingForMark = new SortedTable<string, List<AchievementMark>>();
            _markPoolDict = new SortedTable<string, PrefabPool>();
            _allMarksIndexByObjID = new SortedTable<int, AchievementMark>();
            // The subscriptions are made once, when the static constructor builds the single
            // instance.
            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterSpawn, _OnMonsterSpawn);
            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
        }

        public static AchievementMarkManager Instance { get { return _instance; } }

        void CollectAchieveWillNeedMark()
        {
            var item = _achievementsNeedMark.GetEnumerator();
            while( item.MoveNext() )
            {
                var currentItem =  item.Current;
                if (ClientStageAchievementManager.Instance.IsActive(currentItem.Key) == false)
                {
                    _achievementWillNeedMark.Add(currentItem.Value);
                }
            }
        }

        /// <summary>
        /// Disposes marks whose monster no longer matches any active achievement in the needed
        /// table; ids are gathered during enumeration and removed only after it ends.
        /// </summary>
        void CheckDisposeMark()
        {
            List<int> removeItems = null;
            var item = _allMarksIndexByObjID.GetEnumerator();
            while (item.MoveNext())
            {
                var currentItem = item.Current;
                string path = _GetMonsterMarkResource(currentItem.Value.Target);
                if (string.IsNullOrEmpty(path) == true)
                {
                    if (removeItems == null)
                        removeItems = new List<int>();
                    removeItems.Add(currentItem.Key);
                }
            }

            if (removeItems != null)
            {
                foreach (int id in removeItems)
                {
                    //remove
                    AchievementMark mark = _allMarksIndexByObjID[id];
                    mark.Dispose();
                    _allMarksIndexByObjID.Remove(id);
                }
            }
        }

        /// <summary>
        /// Gives a mark to each monster already on the stage that has none and matches an active
        /// achievement, covering monsters whose spawn event came before their achievement became
        /// active.
        /// </summary>
        void CheckStageGenerateMark()
        {
            Unique.StageUnits.StageUnitTable.TypedUnitEnumerator monsterEnum = Client.StageUnits.ClientStageUnitManager.Instance.GetStageUnits(Unique.StageUnits.StageUnitType.Monster);
            while (monsterEnum.MoveNext())
            {
                Monster m = monsterEnum.Current as Monster;
                if (m != null && _allMarksIndexByObjID.ContainsKey(m.ID) == false)
                {
                    string path = _GetMonsterMarkResource(m);
                    if (string.IsNullOrEmpty(path) == false)
                    {
                        _GenerateForMonster(m, path);
                    }
                }
            }
        }

        /// <summary>
        /// Works in phases: scan the needed table, dropping achievements that are active and
        /// completed and parking inactive ones in the waiting list; move waiting achievements that
        /// are now active into an add list; apply removals, disposing marks that lost their match;
        /// apply additions, creating marks for monsters already present; then tick every mark.
        /// </summary>
        public void Tick()
        {
            // 查询当前成就表 移除 添加
            List<int> removeItems = null;
            List<StageAchievementTemplate> addItems = null;
            var item = _achievementsNeedMark.GetEnumerator();
            while (item.MoveNext())
            {
                var current = item.Current;
                if (ClientStageAchievementManager.Instance.IsActive(current.Key) &&
                    ClientStageAchievementManager.Instance.IsCompleted(current.Key))
                {
                    if (removeItems == null)
                        removeItems = new List<int>();
                    removeItems.Add(current.Key);
                }
                else if(ClientStageAchievementManager.Instance.IsActive(current.Key) == false)
                {
                    if (removeItems == null)
                        removeItems = new List<int>();
                    // A parked achievement is kept for a later return when IsActive turns true,
                    // while a completed one is dropped for good.
                    removeItems.Add(current.Key);
                    //是否有任务是原来不存在的
                    _achievementWillNeedMark.Add(current.Value);
                }                
            }

            // 是否有任务是现在激活的
            for (int idx = 0; idx < _achievementWillNeedMark.Count; idx++)
            {
                if (ClientStageAchievementManager.Instance.IsActive(_achievementWillNeedMark[idx].id) == true)
                {
                    if (addItems == null)
                        addItems = new List<StageAchievementTemplate>();
                    addItems.Add(_achievementWillNeedMark[idx]);
                    // Removing inside a forward loop: idx-- makes the next element, which shifts
                    // down into this slot, get checked instead of skipped.
                    _achievementWillNeedMark.RemoveAt(idx);
                    idx--;
                }
            }

            // 统一处理更新事件
            if (removeItems != null)
            {
                for (int idx = 0; idx < removeItems.Count; ++idx)
                {
                    int id = removeItems[idx];
                    _achievementsNeedMark.Remove(id);
                }

                // 检测需要过滤掉的Mark
                CheckDisposeMark();
            }

            if (addItems != null)
            {
                for (int idx = 0; idx < addItems.Count; ++idx)
                {
                    StageAchievementTemplate add = addItems[idx];
                    if (_achievementsNeedMark.ContainsKey(add.id) == false)
                    {
                        _achievementsNeedMark.Add(add.id, add);
                    }
                }
                // 检测需要生成的Mark
                CheckStageGenerateMark();
            }

            // 处理GenerateMark
            for (int idx = 0, cnt = _allMarksIndexByObjID.Values.Count; idx < cnt; ++idx)
            {
                // Marks still waiting for a pool tick too; they do nothing until SetMarkPool gives
                // them one.
                AchievementMark mark = _allMarksIndexByObjID.Values[idx];
                mark.Tick();
            }
        }

        /// <summary>
        /// Disposes and forgets every mark, which returns spawned markers to their pools, and
        /// empties the needed table; loaded pools in _markPoolDict are kept for reuse.
        /// </summary>
        public void Clear()
        {
            foreach (var item in _allMarksIndexByObjID)
            {
                item.Value.Dispose();
            }
            _allMarksIndexByObjID.Clear();
            // Waiting lists are emptied but their keys stay, so a pool load still in progress
            // finds an empty list, registers the pool and removes the key.
            foreach (var item in _achievementsWaitingForMark)
            {
                item.Value.Clear();
            }
            _achievementsNeedMark.Clear();
        }

        /// <summary>
        /// Fills the needed table from the star achievement ids of the current stage at the current
        /// difficulty, skipping ids that have no template.
        /// </summary>
        public void CreateAllAchievementMarkForStage()
        {
            ClientStageTemplate ss = ClientStageManager.Instance.GetClientStageTemplate(ClientStageManager.Instance.CurrentStage.template.id, ClientStageManager.Instance.CurrentDifficulty);
            int[] ids = ss.starAchievements;
            for (int idx = 0; idx < ids.Length; ++idx)
            {
                int id = ids[idx];
                StageAchievementTemplate temp = MetadataManager.Instance.GetTemplate<StageAchievementTemplate>(id);
                if (temp != null)
                {
                    _achievementsNeedMark.Add(id, temp);
                }
            }
        }

        /// <summary>
        /// Disposing returns the dead monster's marker to its pool before the mark is dropped from
        /// the table.
        /// </summary>
        void _OnMonsterDead(GameEventArgs arg)
        {
            MonsterDeadEvent eve = arg as MonsterDeadEvent;
            AchievementMark mark = null;
            if(_allMarksIndexByObjID.TryGetValue(eve.MonsterID, out mark))
            {
                mark.Dispose();
                _allMarksIndexByObjID.Remove(eve.MonsterID);
            }
        }

        void _OnMonsterSpawn(GameEventArgs arg)
        {
            MonsterSpawnEvent eve = arg as MonsterSpawnEvent;
            // Only successful spawns get a mark, and only when the monster matches an active
            // achievement in the needed table.
            if (eve.Spawned == true)
            {
                string path = _GetMonsterMarkResource(eve.Monster);
                if(string.IsNullOrEmpty(path) == false)
                {
                    _GenerateForMonster(eve.Monster, path);
                }
            }
        }

        /// <summary>
        /// Does nothing if the monster already has a mark. Otherwise the mark gets the pool at once
        /// when it is loaded; if not, the mark joins the waiting list for that path, and only the
        /// first mark for a path starts the pool load.
        /// </summary>
        void _GenerateForMonster(Monster monster, string resourcePath)
        {
            AchievementMark mark = null;
            if (_allMarksIndexByObjID.TryGetValue(monster.ID, out mark) == false)
            {
                mark = new AchievementMark(monster, "UI/achievement");
                _allMarksIndexByObjID[monster.ID] = mark;

                if (_markPoolDict.ContainsKey(resourcePath))
                {
                    mark.SetMarkPool(_markPoolDict[resourcePath]);
                }
                else
                {
                    if (_achievementsWaitingForMark.ContainsKey(resourcePath) == true)
                    {
                        List<AchievementMark> marks = _achievementsWaitingForMark[resourcePath];
                        marks.Add(mark);
                    }
                    else
                    {
                        List<AchievementMark> marks = new List<AchievementMark>();
                        _achievementsWaitingForMark[resourcePath] = marks;
                        marks.Add(mark);

                        // When the load completes, the pool is stored for later marks, handed to
                        // every queued mark, and the path's waiting list is removed.
                        Unique.PrefabPool.CreatePool(resourcePath, delegate(Unique.PrefabPool pool)
                        {
                            _markPoolDict.Add(resourcePath, pool);
                            List<AchievementMark> localMarks = null;
                            if (_achievementsWaitingForMark.TryGetValue(resourcePath, out localMarks) == true)
                            {
                                foreach (AchievementMark localMark in localMarks)
                                {
                                    localMark.SetMarkPool(pool);
                                }
                                _achievementsWaitingForMark.Remove(resourcePath);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Returns the marker path of the first active needed achievement that has a condition
        /// matching this monster, or an empty string when none does; callers treat empty as 'no
        /// mark'.
        /// </summary>
        string _GetMonsterMarkResource(Monster monster)
        {
            var item = _achievementsNeedMark.GetEnumerator();
            while (item.MoveNext())
            {
                var current = item.Current;

                if (ClientStageAchievementManager.Instance.IsActive(current.Key) == false)
                    continue;

                foreach (var achievementData in current.Value.datas)
                {
                    switch (achievementData.type)
                    {
                        // Type 4 compares the monster's own id with the parameter, while type 1
                        // compares its template id and so matches every monster of that kind;
                        // other types never produce a mark.
                        case 4: //击杀指定怪
                            {
                                if (monster.ID == achievementData.param)
                                {
                                    return current.Value.titleMarkPath;
                                }
                            }
                            break;
                        case 1: //击杀怪物
                            {
                                if (monster.npc.TemplateData.id == achievementData.param)
                                {
                                    return current.Value.titleMarkPath;
                                }
                            }
                            break;
                    }
                }
            }
            return string.Empty;
        }
    }
}
