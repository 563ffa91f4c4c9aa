/*
 * Tracks unit lifecycle events for the client game stage on top of the shared stage unit manager.
 * Monster deaths are recorded per unit ID and per NPC template, and they raise game events.
 * Rare-monster info is kept from server syncs. A debug butcher mode kills nearby enemies every
 * tick. The IMemento pair saves and rebuilds dead-monster records and the surviving stage units,
 * so a stage can be left and later continued. The constructor registers the instance as the global
 * StageUnitManager, and the static Instance property reads it back from there.
 */
using System.Collections.Generic;
using UnityEngine;

using Client.Character;
using Client.Stages;
using Client.StageUnits;
using Metadata;
using LanraRel.Bean;

using Unique;
using Unique.StageUnits;
using Unique.Skill;
using Unique.Collections;
using Unique.Navigation;

namespace Client
{
    public class GameStageUnitManager : ClientStageUnitManager, IMemento
    {
        /// <summary>
        /// Dead monsters keyed by unit ID; a unit that dies again keeps its first record, so
        /// MonsterDeadEvent fires only once per ID.
        /// </summary>
        private Dictionary<int, DeadMonsterInfo> _deadMonster;
        /// <summary>
        /// Death tally per NPC template ID, raised on every MonsterDead call including repeats and
        /// summoned units; it is not saved in the memento.
        /// </summary>
        private Dictionary<int, int /* DeadMonsterCounter */ > _deadMonsterCounter;

        /// <summary>
        /// Bosses already reported. DeadMonsterInfo is a struct, so set membership compares ID and
        /// template ID by value.
        /// </summary>
        private HashSet<DeadMonsterInfo> _deadBoss;
        /// <summary>
        /// Stays default (ID 0, template 0) until the first boss death in this instance or a
        /// restored memento.
        /// </summary>
        private DeadMonsterInfo _lastDeadBoss;

        private List<RareMonsterInfo> _rareMonsters;

        /// <summary>
        /// Negative means not yet loaded; _TrySpwanHealthGlobe fills it once from client config and
        /// then reuses it.
        /// </summary>
        private float _s_healthGlobePickRadius;

        //--------------------------------------------------------------------+
        // Public methods                                                    |
        //--------------------------------------------------------------------+
        public GameStageUnitManager()
        {
            _deadMonster = new Dictionary<int, DeadMonsterInfo>();
            _deadMonsterCounter = new Dictionary<int, int>();

            _deadBoss = new HashSet<DeadMonsterInfo>();

            _rareMonsters = new List<RareMonsterInfo>();

            _s_healthGlobePickRadius = -1f;

            // Registration must happen here because the static Instance property only casts
            // whatever the base singleton holds; if another manager registers later, Instance
            // returns null.
            Unique.StageUnits.StageUnitManager.Instance = this;
            new Client.StageUnits.GameActionFactory();
        }

        public override Unique.StageUnits.StageUnit CreateStageUnit(Unique.StageUnits.StageUnitDescriptor descriptor)
        {
            var unit = base.CreateStageUnit(descriptor);

            // Creation listeners run immediately, before the caller, including ApplyMemento, sets
            // position, rotation or restore state.
            if (unit is Client.StageUnits.BattleStageUnit) {
                GameEventManager.Instance.FireEvent(new Client.GameEvent.CreatBattleStageUnitEvent(unit as Client.StageUnits.BattleStageUnit), GameEventManager.Usage.Immediate);
            }
            return unit;
        }

        public override void DestroyAllStageUnit()
        {
            // Only the death records are cleared; _lastDeadBoss and the rare-monster list survive
            // a full unit teardown.
            base.DestroyAllStageUnit();
            {
                _deadMonster.Clear();
                _deadMonsterCounter.Clear();
                _deadBoss.Clear();
            }
        }

        /// <summary>
        /// Notifies the Lua event hook first, when one is registered, and then the C# event bus,
        /// both with the player's role ID; a null unit does nothing.
        /// </summary>
        public void PlayerDying(PlayerUnit playerUnit)
        {
            if (playerUnit != null) {
                LuaInterface.LuaFunction onRoleFired_function = GameEventSwitch.Instance.GetLuaFireEvent();
                if (onRoleFired_function != null) {
                    onRoleFired_function.CallAction(GameEvents.PlayerDying, playerUnit.player.RoleID);
                }
                GameEventManager.Instance.FireEvent(new Client.GameEvent.PlayerDyingEvent(playerUnit.player.RoleID), GameEventManager.Usage.Immediate);
            }
        }

        /// <summary>
        /// Mirrors PlayerDying with the revive event: Lua hook first, then the immediate C# event.
        /// </summary>
        public void PlayerRevive(PlayerUnit playerUnit)
        {
            if (playerUnit != null) {
                LuaInterface.LuaFunction onRoleFired_function = GameEventSwitch.Instance.GetLuaFireEvent();
                if (onRoleFired_function != null) {
                    onRoleFired_function.CallAction(GameEvents.PlayerRevive, playerUnit.player.RoleID);
                }
                GameEventManager.Instance.FireEvent(new Client.GameEvent.PlayerReviveEvent(playerUnit.player.RoleID), GameEventManager.Usage.Immediate);
            }
        }

        /// <summary>
        /// Every event here fires immediately, before base.MonsterDead runs; a null monster skips
        /// all bookkeeping but is still passed to the base.
        /// </summary>
        public override void MonsterDead(Monster monster)
        {
            if (monster != null) {
                var deadMonsterInfo = new DeadMonsterInfo(monster.ID, monster.npc.TemplateData.id);
                // The counter is bumped before the duplicate check, so two calls for unit 7 of
                // template 3 give a count of 2 but one entry and one event.
                _RecordCountByNPCTemplate(deadMonsterInfo);

                if (!_deadMonster.ContainsKey(deadMonsterInfo.ID)) {
                    _deadMonster[deadMonsterInfo.ID] = deadMonsterInfo;
                    GameEventManager.Instance.FireEvent(Client.GameEvent.MonsterDeadEvent.Create(monster.npc.ID, deadMonsterInfo.ID, deadMonsterInfo.NPCTemplateID, monster.npc.GetLastAttackerID()), GameEventManager.Usage.Immediate);
                }

                if (monster.DetailMonsterType == MonsterType.BOSS) {
                    // HashSet.Add returns false for a boss already recorded, which stops a second
                    // BossDeadEvent and keeps _lastDeadBoss on the first report.
                    if (_deadBoss.Add(deadMonsterInfo)) {
                        _lastDeadBoss = deadMonsterInfo;
                        GameEventManager.Instance.FireEvent(new Client.GameEvent.BossDeadEvent(deadMonsterInfo.ID, deadMonsterInfo.NPCTemplateID), GameEventManager.Usage.Immediate);
                    }
                    
                }

                if (monster is RareMonster) {
                    GameEventManager.Instance.FireEvent(new Client.GameEvent.RareMonsterDeadEvent(deadMonsterInfo.ID, deadMonsterInfo.NPCTemplateID), GameEventManager.Usage.Immediate);
                }

                //Statistical data
                int stageID = Client.GameStageManager.Instance.CurrentStageID;
                // Only one stage reports a statistic; listed templates map to a statistic ID, and
                // any other template is reported with 0.
                if (stageID == 109)
                {
                    int statisticalID = 0;
                    switch (deadMonsterInfo.NPCTemplateID)
                    {
                        case 23: statisticalID = 203; break;
                        case 2:
                        case 3:
                        case 4: statisticalID = 202; break;
                        case 25:
                        case 28:
                        case 29:
                        case 30:
                        case 39:
                        case 40:
                        case 42: statisticalID = 201; break;
                    }
                    Client.DotStatistics.Statistics(statisticalID);
                }
            }

            base.MonsterDead(monster);
        }

        private void _RecordCountByNPCTemplate(DeadMonsterInfo info)
        {
            int counter = 0;
            // TryGetValue leaves counter at 0 for a new template, so the first death stores 1.
            _deadMonsterCounter.TryGetValue(info.NPCTemplateID, out counter);
            _deadMonsterCounter[info.NPCTemplateID] = counter + 1;
        }

        /// <summary>
        /// Returns null when nothing has died but an empty array when every recorded death was
        /// summoned, so callers must handle both.
        /// </summary>
        public int[] GetDeadMonster()
        {
            if (_deadMonster.Count == 0)
                return null;

            var deadMonsterList = new List<int>();
            var e = _deadMonster.GetEnumerator();
            while (e.MoveNext()) {
                var key = e.Current.Key;

                // Summoned units are filtered at query time; they are still stored and still
                // counted per template.
                if (!IsSummoned(key))
                    deadMonsterList.Add(key);
            }

            return deadMonsterList.ToArray();
        }

        /// <summary>
        /// Same null-versus-empty rule as the overload above, further limited to deaths whose
        /// template matches.
        /// </summary>
        public int[] GetDeadMonster(int npcTemplateID)
        {
            if (_deadMonster.Count == 0)
                return null;

            var deadMonsterList = new List<int>();
            var e = _deadMonster.GetEnumerator();
            while (e.MoveNext()) {
                var key = e.Current.Key;

                if (!IsSummoned(key)) {
                    DeadMonsterInfo info = e.Current.Value;

                    if (info.NPCTemplateID == npcTemplateID) {
                        deadMonsterList.Add(info.ID);
                    }
                }
            }

            return deadMonsterList.ToArray();
        }

        public DeadMonsterInfo GetLastDeadBoss()
        {
            return _lastDeadBoss;
        }

        /// <summary>
        /// Returns 0 for an unknown template. Unlike the array queries, the count includes summoned
        /// units and repeat deaths of the same ID.
        /// </summary>
        public int GetDeadMonsterCount(int npcTemplateID)
        {
            int counter = 0;
            _deadMonsterCounter.TryGetValue(npcTemplateID, out counter);

            return counter;
        }

        /// <summary>
        /// A direct key lookup without the summoned filter, so summoned units that died also report
        /// true.
        /// </summary>
        public bool IsDeadMonster(int monsterID)
        {
            if (_deadMonster.Count == 0)
                return false;

            return _deadMonster.ContainsKey(monsterID);
        }

        /// <summary>
        /// Stops at the first non-summoned dead monster of the template, so the cost is linear in
        /// recorded deaths.
        /// </summary>
        public bool IsDeadMonsterByNPCTemplateID(int npcTemplateID)
        {
            if (_deadMonster.Count == 0)
                return false;

            var e = _deadMonster.GetEnumerator();
            while (e.MoveNext()) {
                var key = e.Current.Key;

                if (!IsSummoned(key)) {
                    DeadMonsterInfo info = e.Current.Value;

                    if (info.NPCTemplateID == npcTemplateID)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Replaces the whole list with the server's set, casting the raw difficulty to
        /// LevelDifficulty, and fires the change event even when the new set is empty.
        /// </summary>
        public void Handle_SyncRareMonsterInfos(SyncRareMonsterInfos bean)
        {
            _rareMonsters.Clear();

            for (int i = 0; i < bean.rareMonsterValues.Count; ++i) {
                RareMonsterInfo info;

                var infoBean = bean.rareMonsterValues[i];

                info.stageID = infoBean.stageId;
                info.difficulty = (LevelDifficulty)infoBean.difficulty;
                info.npcTemplateID = infoBean.monsterId;
                info.targetStageID = infoBean.rareMonsterStageId;

                _rareMonsters.Add(info);
            }

            GameEventManager.Instance.FireEvent(GameEvents.RareMonsterInfosChanged, GameEventManager.Usage.Immediate);
        }

        public bool HasRareMonster()
        {
            return _rareMonsters.Count > 0;
        }

        /// <summary>
        /// Matches the first entry with the same stage and difficulty; other stages or difficulties
        /// for the same monster do not count.
        /// </summary>
        public bool HasRareMonster(int stageID, LevelDifficulty difficulty)
        {
            for (int i = 0; i < _rareMonsters.Count; ++i) {
                var rareMonster = _rareMonsters[i];

                if (rareMonster.stageID == stageID &&
                    _rareMonsters[i].difficulty == difficulty) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When the list is empty it returns a value with stageID -1 and other fields default;
        /// otherwise it returns the first synced entry.
        /// </summary>
        public RareMonsterInfo GetRareMonsterInfo()
        {
            if (_rareMonsters == null || _rareMonsters.Count == 0)
                return new RareMonsterInfo() { stageID = -1 };

            return _rareMonsters[0];
        }

        /// <summary>
        /// Same match rule as HasRareMonster; on a miss, info is the all-default struct and the
        /// method returns false.
        /// </summary>
        public bool GetRareMonster(int stageID, LevelDifficulty difficulty, out RareMonsterInfo info)
        {
            for (int i = 0; i < _rareMonsters.Count; ++i) {
                var rareMonster = _rareMonsters[i];

                if (rareMonster.stageID == stageID &&
                    _rareMonsters[i].difficulty == difficulty) {
                    info = _rareMonsters[i];

                    return true;
                }
            }

            info = default(RareMonsterInfo);

            return false;
        }

        /// <summary>
        /// A List enumerator, so a sync or RemoveRareMonsterInfos during iteration makes the next
        /// MoveNext throw.
        /// </summary>
        public List<RareMonsterInfo>.Enumerator GetRareMonsters()
        {
            return _rareMonsters.GetEnumerator();
        }

        public void RemoveRareMonsterInfos()
        {
            _rareMonsters.Clear();

            GameEventManager.Instance.FireEvent(GameEvents.RareMonsterInfosChanged, GameEventManager.Usage.Immediate);
        }

        /// <summary>
        /// Forwards only to the fishing manager and does not call the base implementation.
        /// </summary>
        public override void EnterOrExitArea(TransformObject transformObject, bool inside)
        {
            FishManager.Instance.enterOrExitFishingArea(transformObject, inside);
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
            // Butcher mode is skipped in the main city and guild war states, and runs on every
            // tick elsewhere.
            if (this.GM_ButcherMode) {
                if (Game.Instance.InGameSubStateType == GameFSM.InGameSubStateType.MainCity ||
                    Game.Instance.InGameSubStateType == GameFSM.InGameSubStateType.LoadingGuildWar ||
                    Game.Instance.InGameSubStateType == GameFSM.InGameSubStateType.GuildWar) {
                    return;
                }

                var host = PlayerManager.Instance.GetHostPlayer();

                // 杀死玩家周边的NPC
                const int DistanceSqr = 9;

                // The limit is squared horizontal distance: an offset of (2, 2) gives 8 and is
                // killed, while (3, 1) gives 10 and is spared.
                _KillSurroundingEnemies(
                    host.Camp,
                    host.GetPosition(),
                    this.GetStageUnits(StageUnitType.NPC),
                    DistanceSqr
                    );

                // 杀死玩家周边的怪物
                _KillSurroundingEnemies(
                    host.Camp,
                    host.GetPosition(),
                    this.GetStageUnits(StageUnitType.PET),
                    DistanceSqr
                    );

                var monsters = this.GetStageUnits(StageUnitType.MONSTER);
                while (monsters.MoveNext()) {
                    Monster monster = monsters.Current as Monster;

                    // Units of the Kurogo monster type are never killed by butcher mode.
                    if (monster == null || monster.NPCTemplate.attribute.MonsterType == MonsterType.Kurogo)
                        continue;

                    // 有毒彩怪罩会把自己害死
                    _KillSurroundingEnemy(
                        host.Camp,
                        host.GetPosition(),
                        monster,
                        DistanceSqr
                        );
                }
            }
        }

        /// <summary>
        /// Chances are rolled in order, and the first success spawns exactly one globe before the
        /// loop breaks; if every roll fails, nothing spawns.
        /// </summary>
        private void _TrySpwanHealthGlobe(Monster dyingMonster)
        {
            var template = dyingMonster.NPCTemplate;
            if (template != null) {
                var chances = template.attribute.HealthGlobeChance;
                for (int i = 0; i < chances.Length; ++i) {
                    if (MathUtility.RandomChance(chances[i])) {
                        var stage = ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate;
                        // Clamps the roll index to the stage's globe list: with three chances and
                        // two IDs, a success on the third roll uses the second ID.
                        int idIndex = Mathf.Min(i, stage.healthGlobeIDs.Length - 1);
                        int globeID = stage.healthGlobeIDs[idIndex];

                        float angle = MathUtility.RandomSingle() * 2 * 3.1415927f;
                        if (_s_healthGlobePickRadius < 0f) {
                            var clientConfig = MetadataManager.Instance.GetConfig<Metadata.ClientConfig>();
                            // The ring radius is twice the configured item pick radius and is
                            // cached after the first spawn.
                            _s_healthGlobePickRadius = clientConfig.defaultPickItemRadius * 2;
                        }

                        float radius = _s_healthGlobePickRadius;
                        // Places the globe on a flat circle of that radius around the dying
                        // monster, at a random angle, and then snaps the point with
                        // NavUtility.FixPoint.
                        Vector3 position = new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)) * radius + dyingMonster.GetPosition(); ;

                        position = NavUtility.FixPoint(position, 0.5f, 2f);

                        SummonHealthGlobe(globeID, position);
                        break;
                    }
                }

            }
        }

        private void _KillSurroundingEnemies(EffectCampType myCamp, Vector3 myPosition, StageUnitTable.TypedUnitEnumerator targets, float distSqr)
        {
            while (targets.MoveNext()) {
                _KillSurroundingEnemy(
                    myCamp, myPosition, targets.Current, distSqr);
            }
        }

        /// <summary>
        /// Height is ignored in the distance test. Only units with a client character whose camp is
        /// an enemy of myCamp are made to suicide.
        /// </summary>
        private void _KillSurroundingEnemy(EffectCampType myCamp, Vector3 myPosition, StageUnit target, float distSqr)
        {
            if (target == null)
                return;

            var offset = myPosition - AIHelper.GetPositionEx(target);
            offset.y = 0;

            if (offset.sqrMagnitude > distSqr)
                return;

            BattleStageUnit enemy = target as BattleStageUnit;
            var enemyChr = enemy.ClientCharacter;
            if (enemyChr != null && EffectData.IsEnemy(myCamp, enemyChr.Camp))
                enemy.Suicide();
        }

        //--------------------------------------------------------------------+
        // Public properties                                                 |
        //--------------------------------------------------------------------+
        public HostPlayerUnit HostPlayer {
            // The host player is looked up by type with unit ID 0.
            get { return GetStageUnit(StageUnitType.HOST_PLAYER, 0) as HostPlayerUnit; }
        }

        public PetUnit HostFirstPet {
            get {
                // Uses the ID that PetUnitTools gives for pet slot 1.
                int id = PetUnitTools.GetHostPetUnitId(1);
                return GetStageUnit(StageUnitType.PET, id) as PetUnit;
            }
        }

        public bool GM_ButcherMode { get; set; }

        public static GameStageUnitManager Instance {
            get { return Unique.StageUnits.StageUnitManager.Instance as GameStageUnitManager; }
        }

        //--------------------------------------------------------------------+
        // Implement of IMemento                                             |
        //--------------------------------------------------------------------+
        public Memento CreateMemento()
        {
            // Copies the dead-monster dictionary and boss set into the memento rather than handing
            // over the live collections.
            var m = new StageUnitMemento();
            m.deadMonster.AddRangeEx(_deadMonster);

            var useriter = _deadBoss.GetEnumerator();
            while (useriter.MoveNext()) {
                m.deadBoss.Add(useriter.Current);
            }

            m.lastDeadBoss = _lastDeadBoss;
            // The stage proxy goes into the memento through _RemoveStageProxy, and ApplyMemento
            // gives it back through _AddStageProxy.
            m.stageProxy = _RemoveStageProxy();

            var iterator = _stageUnits.Values;
            int iteratorCount = iterator.Count;

            for (int i = 0; i < iteratorCount; ++i) {
                var unit = iterator[i];
                var type = unit.type;

                // The host player and pets are left out, because they are restored from host data
                // instead.
                if (type == StageUnitType.HOST_PLAYER ||
                    type == StageUnitType.PET) {
                    // Save host player and host pets in host data
                    continue;
                }

                // The list for a type is created before the skip checks, so a type whose units
                // were all skipped is saved as an empty list.
                if (!m.aliveStageUnits.ContainsKey(type)) {
                    m.aliveStageUnits[type] = new List<StageUnitMemento.AliveStageUnit>();
                }

                // Dead, skill-subsidiary and summoned battle units are not saved and so do not
                // reappear on restore.
                if (unit is BattleStageUnit) {
                    // Disabled to saving some data to continues
                    if ((unit as BattleStageUnit).IsDead) {
                        continue;
                    }
                    else if (unit is SkillSubsidiaryMonster) {
                        continue;
                    }
                    else if (unit is SummonedMonster) {
                        continue;
                    }
                }

                StageUnitMemento.AliveStageUnit alive = new StageUnitMemento.AliveStageUnit();
                if (unit is Monster) {
                    alive.arg = (unit as Monster).CreateRestoreArgument();
                }
                else if (unit is Gadget) {
                    alive.gadget_StateIndex = (unit as Gadget).GetCurrentStateID();
                }

                // Units whose descriptor clone is null are dropped, and a unit without a transform
                // keeps a default position and rotation.
                if (unit.Descriptor.Clone() != null) {
                    alive.desc = unit.Descriptor.Clone();
                    if (unit.GetTransformObject() != null) {
                        alive.position = unit.GetTransformObject().GetPosition();
                        alive.rotation = unit.GetTransformObject().GetRotation();
                    }

                    var aliveUnits = m.aliveStageUnits[type];
                    aliveUnits.Add(alive);
                }
            }

            return m;
        }

        public void ApplyMemento(Memento memento)
        {
            StageUnitMemento m = memento as StageUnitMemento;
            if (m != null) {
                // Takes the memento's collections directly rather than copying them, and does not
                // restore the per-template death counts.
                _deadMonster = m.deadMonster;
                _deadBoss = m.deadBoss;
                _lastDeadBoss = m.lastDeadBoss;

                // Removes any existing monster with unit ID 0 before rebuilding from the saved
                // units.
                if (GetStageUnit(StageUnitType.MONSTER, 0) != null) {
                    DestroyStageUnit(StageUnitType.MONSTER, 0);
                }

                _AddStageProxy(m.stageProxy);
            }

            if (m == null)
                return;

            var e = m.aliveStageUnits.GetEnumerator();
            while (e.MoveNext()) {
                var aliveUnits = e.Current.Value;

                for (int i = 0; i < aliveUnits.Count; ++i) {
                    var alive = aliveUnits[i];

                    // Recreation goes through CreateStageUnit, so battle units fire their creation
                    // event again before their transform and state are restored below.
                    StageUnit unit = CreateStageUnit(alive.desc);

                    ITransformObject transform = unit.GetTransformObject();
                    if (transform != null) {
                        transform.SetPosition(alive.position);
                        transform.SetRotation(alive.rotation);
                    }

                    // Restore gadget's state
                    if (unit is Gadget) {
                        (unit as Gadget).ChangeState(alive.gadget_StateIndex);
                    }
                    else if (unit is Monster) {
                        var monster = unit as Monster;
                        monster.SetRestoreFromContinues(alive.arg);
                    }                    
                }
            }
        }

        /// <summary>
        /// Immutable pair of unit ID and NPC template ID, used as a dictionary value and as a
        /// value-equal key in the boss set.
        /// </summary>
        public struct DeadMonsterInfo
        {
            public DeadMonsterInfo(int id, int npcTemplateID) : this()
            {
                ID = id;
                NPCTemplateID = npcTemplateID;
            }

            public int ID { get; private set; }
            public int NPCTemplateID { get; private set; }

        }

        /// <summary>
        /// Filled from the server's rare-monster sync; a stageID of -1 marks the empty result of
        /// GetRareMonsterInfo.
        /// </summary>
        public struct RareMonsterInfo
        {
            public int stageID;
            public LevelDifficulty difficulty;
            public int npcTemplateID;
            public int targetStageID;
        }
    }
}
