/*
 * Tickers that drive a unit toward planner goals: a world position, an area, a gadget, a monster
 * or a monster group. Each ticker fills the hooks of ActionNodeTicker, which are start, tick,
 * self-done check, completion and fast-forward. Movement goes through a MoveHelper created at
 * start, and arrival is judged by a per-ticker stop distance. StageUnitGoalTickerCreator picks the
 * ticker from the target's object type. It first resolves a missing target from stage metadata and
 * writes it back into the goal. The area, gadget, monster, editor and group tickers report done at
 * once when the goal's difficulty mask excludes the current difficulty. Fast-forward applies the
 * end state directly: teleporting, switching a gadget, spawning or killing a unit, or marking an
 * area reached. TreeFastForward wraps a private TreeTicker, and TreeTickerInstance is a shared
 * TreeTicker that ticks environment before behaviour.
 */
using System.Collections.Generic;
using Client;
using Client.Simulator;
using Client.StageUnits;
using Client.Stages;
using Metadata;
using Unique;
using Unique.StageUnits;
using Unique.Stages;
using UnityEngine;

namespace Unique
{
    namespace AIEngine
    {
        namespace Planners
        {
            /// <summary>
            /// Carries only a target world position. CyberActionTicker rewrites destination on
            /// queued or running goals.
            /// </summary>
            public class PositionGoal : ActionNode
            {
                public Vector3 destination;
            }

            public class PositionGoalTicker : ActionNodeTicker
            {
                protected BattleStageUnit _bsu;
                /// <summary>
                /// Public so the running goal can be retargeted; _Tick reads destination afresh
                /// each frame.
                /// </summary>
                public PositionGoal _goal;
                private MoveHelper _moveHelper;
                /// <summary>
                /// Latches true. After arrival no further movement is issued, even if destination
                /// later changes.
                /// </summary>
                private bool _arrived = false;

                public PositionGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {
                    _goal = node as PositionGoal;
                    // The actor has to be a BattleStageUnit, because _OnStarted and _OnCompleted
                    // dereference _bsu.
                    _bsu = _actor as BattleStageUnit;
                }

                protected override void _OnStarted()
                {
                    _moveHelper = MoveHelper.Create(_bsu.ClientCharacter);
                }

                protected override void _Tick(float deltaTime)
                {
                    if (!_arrived)
                    {
                        // The third argument is the stop distance. At 0.1 the unit has to get
                        // almost exactly onto the destination before _arrived turns true.
                        _arrived = _moveHelper.Update(deltaTime, _goal.destination, 0.1f, false);
                    }
                }

                protected override bool _IsSelfDone()
                {
                    return _arrived;
                }

                protected override void _OnCompleted()
                {
                    // The stop event is sent only if the character is still moving.
                    if (_bsu.ClientCharacter.IsMoving())
                    {
                        using (Client.Character.StopMoveEvent moveEvent = Client.Character.StopMoveEvent.Create())
                        {
                            _bsu.ClientCharacter.InputFSMEvent(moveEvent);
                        }
                    }
                }

                protected override void _FastForward()
                {
                    // Teleports to the destination and marks the goal reached without pathing.
                    _bsu.SetPosition(_goal.destination);
                    _arrived = true;
                }
            }

            /// <summary>
            /// A no-op ticker: _IsSelfDone is always true and every hook is empty.
            /// </summary>
            public class DummyGoalTicker : ActionNodeTicker
            {
                public DummyGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {
                }

                protected override void _OnStarted()
                {
                }

                protected override void _Tick(float deltaTime)
                {
                }

                protected override bool _IsSelfDone()
                {
                    return true;
                }

                protected override void _OnCompleted()
                {
                }

                protected override void _FastForward()
                {
                }
            }

            public class GroupMonsterGoalTicker : ActionNodeTicker
            {
                private GroupMonsterGoal _goal;
                protected Client.ConditionGroupMonsterState _condition;
                /// <summary>
                /// One ticker per group member, filled in _OnStarted and ticked one at a time.
                /// </summary>
                private List<StageUnitGoalTicker> _subActions = new List<StageUnitGoalTicker>();

                public GroupMonsterGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {
                    _goal = node as GroupMonsterGoal; ;
                    // The condition is built only when the goal's mask shares a bit with the
                    // current difficulty and the group is not removed; otherwise _condition stays
                    // null. Example: difficulty value 2 with mask 5 (binary 101) gives 2 & 5 = 0,
                    // so nothing is built, while mask 6 gives 2 & 6 = 2 and the condition is
                    // created.
                    if (0 != ((int)ClientStageManager.Instance.CurrentDifficulty & _goal.difficultyMask) && !SimulatorImpl.IsRemovedGroup(_goal.groupID))
                    {
                        // 只有非移除状态下且和本难度匹配的才去初始化，避免消耗和开销                        
                        _condition = ConditionFactory.Instance.Create(_goal.descriptor) as Client.ConditionGroupMonsterState;
                        _condition.SetAIState(null);
                    }
                }

                protected override void _OnStarted()
                {
                    // Builds one StageUnitGoal per metadata entry of the group, keyed only by
                    // meta; the creator then resolves and writes back each target.
                    if (0 != ((int)ClientStageManager.Instance.CurrentDifficulty & _goal.difficultyMask) && !SimulatorImpl.IsRemovedGroup(_goal.groupID))
                    {
                        List<StageUnitMetadata> aggroMetadataList = GameStageManager.Instance.CurrentStage.template.GetStageUnitMetadataList(_goal.groupID);
                        for (int i = 0; i < aggroMetadataList.Count; i++)
                        {
                            StageUnitGoal g = new StageUnitGoal();
                            g.meta = aggroMetadataList[i].ToObjectMeta();

                            // Entries for which the creator returns null are skipped. So are area
                            // entries, because AreaUnitGoalTicker is not a StageUnitGoalTicker and
                            // the as cast yields null. Only monster and gadget tickers are kept.
                            StageUnitGoalTicker ticker = StageUnitGoalTickerCreator.Create(_actor, g, _tree) as StageUnitGoalTicker;
                            if (null != ticker)
                            {
                                _subActions.Add(ticker);
                            }
                        }
                    }
                }

                protected override void _Tick(float deltaTime)
                {
                    // 群怪都会一起加载，因此存在第一个Action的StageUnit那组怪肯定已经加载了，小怪加载后不会执行later time里的结果（还没执行第一个怪的action），第一个怪作用只是等待群怪数据
                    if (_subActions.Count > 0 && SimulatorImpl.IsSpawnedUnit(StageUnitType.Monster, _subActions[0].Goal.meta.id))
                    {
                        for (int i = 0; i < _subActions.Count; i++)
                        {
                            StageUnitGoalTicker ticker = _subActions[i];
                            if (!ticker.IsDone)
                            {
                                ticker.Tick(deltaTime);
                                break;
                            }
                        }
                    }
                }

                protected override bool _IsSelfDone()
                {
                    // A goal outside the current difficulty counts as done immediately.
                    if (0 == ((int)ClientStageManager.Instance.CurrentDifficulty & _goal.difficultyMask))
                    {
                        return true;
                    }

                    if (SimulatorImpl.IsRemovedGroup(_goal.groupID))
                    {
                        // 群怪移除级联子怪也移除
                        return true;
                    }

                    // 另外，为了晚于AggroGoal去判断条件(这样子GroupMonsterCondition才能在Aggro的时候读取最新数据，但是在那之前还需要GroupGoal发阈值事件)，因此GroupGoal也获取Condition（不影响性能）
                    return null != _condition && _condition.CheckEnough();
                }

                protected override void _OnCompleted()
                {
                }

                protected override void _FastForward()
                {
                    // _subActions is filled only by _OnStarted. Each collected sub ticker is then
                    // fast-forwarded through its public FastForward, which StageUnitGoalTicker
                    // overrides to spawn the unit from metadata first.
                    _TryStart();
                    for (int i = 0; i < _subActions.Count; i++)
                    {
                        _subActions[i].FastForward();
                    }
                }
            }

            public class AreaUnitGoalTicker : ActionNodeTicker
            {
                private MoveHelper _moveHelper;
                private bool _arrived = false;
                private Vector3 _targetPosition;
                /// <summary>
                /// Stays -1, with _targetPosition left at Vector3.zero, when the goal's metadata is
                /// missing or is not AreaUnitMetadata.
                /// </summary>
                private int _areaUnitID = -1;

                public AreaUnitGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {
                    ObjectMeta meta = (node as StageUnitGoal).meta;
                    AreaUnitMetadata areaUnitMeta = Unique.Stages.StageManager.Instance.CurrentStage.template.GetStageUnitMetadata(meta) as AreaUnitMetadata;
                    if (null != areaUnitMeta)
                    {
                        // 记录id方便后面寻路判断是否已经进入区域
                        _areaUnitID = areaUnitMeta.id;
                        // NOTE: 导航点和服务端寻路触发删除节点的区域与策划提供的区域不是同一个，为了保证服务端寻路清空策划提供区域的节点，需要做点特殊处理，具体可能与策划协商
                        Shape3DMetadata shape = areaUnitMeta.shape3d;
                        // Cubes and cylinders are approached at their centre; any other shape uses
                        // the metadata position.
                        if (shape is CubeMetadata)
                        {
                            _targetPosition = (shape as CubeMetadata).center;
                        }
                        else if (shape is CylinderMetadata)
                        {
                            _targetPosition = (shape as CylinderMetadata).center;
                        }
                        else
                        {
                            // 多边形取点
                            _targetPosition = areaUnitMeta.position;
                        }
                    }
                }

                protected override void _OnStarted()
                {
                    _moveHelper = MoveHelper.Create(((_actor as BattleStageUnit)).ClientCharacter);
                }

                protected override void _Tick(float deltaTime)
                {
                    // MoveHelper's return value is ignored here. Completion depends only on the
                    // tree reporting the area as entered, so reaching the centre alone does not
                    // finish the goal.
                    _moveHelper.Update(deltaTime, _targetPosition, 0.5f, false);

                    _arrived = _tree.IsArrivedArea(_areaUnitID);
                }

                protected override bool _IsSelfDone()
                {
                    if (0 == ((int)ClientStageManager.Instance.CurrentDifficulty & (_action as StageUnitGoal).difficultyMask))
                    {
                        return true;
                    }

                    // The tree is queried again here, so an area entered before the first tick
                    // still counts as reached.
                    return _arrived || _tree.IsArrivedArea(_areaUnitID);
                }

                protected override void _OnCompleted()
                {
                    // The stop event is sent unconditionally, unlike PositionGoalTicker, which
                    // first checks IsMoving.
                    using (Client.Character.StopMoveEvent moveEvent = Client.Character.StopMoveEvent.Create())
                    {
                        ((_actor as BattleStageUnit)).ClientCharacter.InputFSMEvent(moveEvent);
                    }
                }

                protected override void _FastForward()
                {
                    // Lets the tree mark the area as reached instead of moving the actor.
                    _tree.FastForwardArea(_areaUnitID);
                    _arrived = true;
                }

                public int GetAreaUnitID()
                {
                    // Returns -1 if the area metadata could not be resolved in the constructor.
                    return _areaUnitID;
                }
            }

            /// <summary>
            /// Shared base for the gadget and monster tickers. It caches the actor as a
            /// BattleStageUnit, so the actor passed in has to be one.
            /// </summary>
            public abstract class ClientStageUnitGoalTicker : StageUnitGoalTicker
            {
                protected BattleStageUnit _bsu;

                public ClientStageUnitGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {
                    _bsu = _actor as BattleStageUnit;
                }
            }

            // Editor或其他不需要战斗逻辑的模式下使用的动作，比战斗模式较简单
            public class EditorStageUnitGoalTicker : StageUnitGoalTicker
            {
                /// <summary>
                /// Movement acts on the host player fetched at start, not on the actor passed to
                /// the constructor.
                /// </summary>
                private HostPlayerUnit _host;
                private MoveHelper _moveHelper;
                private bool _arrived = false;

                public EditorStageUnitGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {

                }

                protected override void _OnStarted()
                {
                    _host = GameStageUnitManager.Instance.HostPlayer;

                    // Re-resolves _target from metadata, overwriting the target copied at
                    // construction. If no metadata is found, the earlier target is kept.
                    StageUnitMetadata meta = GameStageManager.Instance.CurrentStage.template.GetStageUnitMetadata(_goal.meta);
                    if (null != meta)
                    {
                        _target = meta.ToObjectData();
                    }

                    _moveHelper = MoveHelper.Create(_host.ClientCharacter);
                }

                protected override void _Tick(float deltaTime)
                {
                    Unique.StageUnits.StageUnit stageUnit = null;
                    if (_target != null)    // 兼容去掉的组怪的情况（服务端ActionNode因为区域未执行，而导致客户端也没执行而推演）
                    {
                        stageUnit = StageUnitManager.Instance.GetStageUnit(_target);
                    }

                    if (null != stageUnit)
                    {
                        // The default destination comes from AIHelper. For areas it is replaced by
                        // the shape centre of a Cube, AxisAlignCube or Cylinder; other shapes keep
                        // the default.
                        Vector3 destination = AIHelper.GetPositionEx(stageUnit);
                        if (stageUnit is AreaUnit)
                        {
                            MathUtility.IShape shape = ((stageUnit as AreaUnit).Descriptor as AreaUnitDescriptor).shape;
                            if (shape is Cube)
                            {
                                // 暂时以中心为目标
                                destination = (shape as Cube).center;
                            }
                            else if (shape is AxisAlignCube)
                            {
                                destination = (shape as AxisAlignCube).center;
                            }
                            else if (shape is Cylinder)
                            {
                                destination = (shape as Cylinder).center;
                            }
                        }

                        // The stop distance is 0.5 when the goal's metadata type is an area unit
                        // and 3.0 for everything else.
                        _arrived = _moveHelper.Update(deltaTime, destination, (_goal.meta.metaType != StageUnitMetadataType.AreaUnit) ? 3.0f : 0.5f, false);
                        
                        // Fallback for areas: standing anywhere inside the region counts as
                        // arrival, even far from the centre.
                        if (!_arrived && stageUnit is AreaUnit)
                        {
                            // 优化：区域中心的关系
                            MathUtility.IShape shape = ((stageUnit as AreaUnit).Descriptor as AreaUnitDescriptor).shape;
                            
                            Vector3 pos = _host.GetPosition(Space.World);
                            _arrived = MathUtility.PointInRegion(ref pos, shape);
                        }
                    }

                    // On arrival the target's end state is forced: battle units suicide and
                    // gadgets switch state to true. The host is then stopped.
                    if (_arrived)
                    {
                        var su = stageUnit;
                        if (su is BattleStageUnit)
                        {
                            ((su as BattleStageUnit)).Suicide();
                        }
                        else if (su is Gadget)
                        {
                            (su as Gadget).ChangeState(true);
                        }

                        using (Client.Character.StopMoveEvent moveEvent = Client.Character.StopMoveEvent.Create())
                        {
                            _host.ClientCharacter.InputFSMEvent(moveEvent);
                        }
                    }
                }

                protected override bool _IsSelfDone()
                {
                    // A goal with no resolvable target is done at once.
                    if (null == _target)
                    {
                        return true;
                    }

                    if (0 == ((int)ClientStageManager.Instance.CurrentDifficulty & _goal.difficultyMask))
                    {
                        return true;
                    }

                    // Completion depends on the target type: a monster has to be dead, a gadget
                    // reached, and an area reached or reported by the tree. Any other type never
                    // finishes here.
                    if (_target.objectType == StageUnitType.Monster)
                    {
                        return GameStageUnitManager.Instance.IsDeadMonster(_target.id);
                    }
                    else if (_target.objectType == StageUnitType.Gadget)
                    {
                        return _arrived;    // 由于机关无法知道要切换的状态，因此只能默认为寻路到了机关的位置才处理
                    }
                    else if (_target.objectType == StageUnitType.AreaUnit)
                    {
                        return _arrived || _tree.IsArrivedArea(_target.id);
                    }

                    return false;
                }

                protected override void _OnCompleted()
                {
                }

                protected override void _FastForward()
                {
                }
            }

            public class GadgetGoalTicker : ClientStageUnitGoalTicker
            {
                private MoveHelper _moveHelper;
                private bool _arrived = false;

                public GadgetGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {

                }

                protected override void _OnStarted()
                {
                    _moveHelper = MoveHelper.Create(_bsu.ClientCharacter);
                }

                protected override void _Tick(float deltaTime)
                {
                    StageUnit stageUnit = null;
                    if (_target != null)	// 兼容去掉的组怪的情况（服务端ActionNode因为区域未执行，而导致客户端也没执行而推演）
                    {
                        stageUnit = StageUnitManager.Instance.GetStageUnit(_target);
                    }

                    if (null != stageUnit)
                    {
                        Vector3 destination = AIHelper.GetPositionEx(stageUnit);

                        // Stop distance 0.5; _arrived is updated only while the gadget can be
                        // looked up.
                        _arrived = _moveHelper.Update(deltaTime, destination, 0.5f, false);
                    }

                    if (_arrived)
                    {
                        // The interaction runs on each tick in which _arrived is true.
                        ClientStageUnitManager.Instance.InteractWithGadget(stageUnit as Client.StageUnits.Gadget, false);
                    }
                }

                protected override bool _IsSelfDone()
                {
                    if (null == _target)
                    {
                        return true;
                    }

                    if (0 == ((int)ClientStageManager.Instance.CurrentDifficulty & _goal.difficultyMask))
                    {
                        return true;
                    }

                    // Past the null-target and difficulty checks, a gadget goal finishes only on
                    // arrival.
                    return _arrived;
                }

                protected override void _OnCompleted()
                {
                    using (Client.Character.StopMoveEvent moveEvent = Client.Character.StopMoveEvent.Create())
                    {
                        _bsu.ClientCharacter.InputFSMEvent(moveEvent);
                    }
                }

                protected override void _FastForward()
                {
                    StageUnit stageUnit = null;
                    if (_target != null)	// 兼容去掉的组怪的情况（服务端ActionNode因为区域未执行，而导致客户端也没执行而推演）
                    {
                        stageUnit = StageUnitManager.Instance.GetStageUnit(_target);
                    }

                    if (null != stageUnit)
                    {
                        (stageUnit as Gadget).ChangeState(true);
                    }

                    _arrived = true;
                }
            }

            // NOTE: 这里默认移动碰触等条件已经满足了，在有需要的时候需要服务端来干这个角色（碰触之类的方式）的时候也略微改成MonsterGoalTicker那样
            // 现在遇到的情况只有APC需要这样子
            public class MonsterGoalTicker : ClientStageUnitGoalTicker
            {
                /// <summary>
                /// Set after an interaction, so interactive units that never die can still
                /// complete.
                /// </summary>
                private bool _interacted = false;
                private MoveHelper _moveHelper;

                public MonsterGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {

                }

                protected override void _OnStarted()
                {
                    _moveHelper = MoveHelper.Create(_bsu.ClientCharacter);
                }

                protected override void _Tick(float deltaTime)
                {
                    // 可以交互则交互，否则等死亡
                    StageUnit stageUnit = null;
                    if (_target != null)	// 兼容去掉的组怪的情况（服务端ActionNode因为区域未执行，而导致客户端也没执行而推演）
                    {
                        stageUnit = StageUnitManager.Instance.GetStageUnit(_target);
                    }

                    if (null != stageUnit)
                    {
                        // The default stop distance is 6.0. An interactive monster uses its
                        // template's InteractiveRadius instead, so with a radius of 2 the actor
                        // walks to within 2 units.
                        float stopDistance = 6.0f;
                        Vector3 destination = AIHelper.GetPositionEx(stageUnit);

                        Client.StageUnits.Monster monster = stageUnit as Client.StageUnits.Monster;
                        bool isInteractive = null != monster && monster.IsInteractive;
                        if (isInteractive)
                        {
                            stopDistance = monster.NPCTemplate.attribute.InteractiveRadius;
                        }

                        bool arrived = _moveHelper.Update(deltaTime, destination, stopDistance, false);

                        // On arrival the actor interacts once if the monster is interactive and
                        // stops in every case. A non-interactive target is then waited on until it
                        // dies or spawns.
                        if (arrived)
                        {
                            if (isInteractive)
                            {
                                ClientStageUnitManager.Instance.InteractWithNpc(monster, false);
                                _interacted = true;
                            }

                            _StopMove();
                        }
                    }
                }

                protected override bool _IsSelfDone()
                {
                    if (null == _target)
                    {
                        return true;
                    }

                    // 当前难度外直接返回
                    if (0 == ((int)ClientStageManager.Instance.CurrentDifficulty & _goal.difficultyMask))
                    {
                        return true;
                    }

                    // 带上是否交互了的条件，是因为非Monster类型的机关时不会死亡，因此需要加上交互是否已经执行了的条件
                    // 交互的类型：目前只有打开宝箱(激活ClientObject Box打断式技能)会设为完成，其他交互行为只有能交互的就会执行,如：站立对话
                    return _interacted || (_goal.branchAI ? SimulatorImpl.IsSpawnedUnit(StageUnitType.Monster, _target.id) : GameStageUnitManager.Instance.IsDeadMonster(_target.id));
                }

                protected override void _OnCompleted()
                {
                    _StopMove();
                }

                private void _StopMove()
                {
                    // 停下交互才不会触发攻击，重复执行StopMoveEvent也无伤大雅，因此就放在这里了
                    using (Client.Character.StopMoveEvent moveEvent = Client.Character.StopMoveEvent.Create())
                    {
                        _bsu.ClientCharacter.InputFSMEvent(moveEvent);
                    }
                }

                protected override void _FastForward()
                {
                    StageUnit stageUnit = null;
                    if (_target != null)	// 兼容去掉的组怪的情况（服务端ActionNode因为区域未执行，而导致客户端也没执行而推演）
                    {
                        stageUnit = StageUnitManager.Instance.GetStageUnit(_target);
                    }

                    if (null != stageUnit)
                    {
                        Client.StageUnits.Monster monster = stageUnit as Client.StageUnits.Monster;
                        bool isInteractive = (null != monster && monster.IsInteractive);
                        if (isInteractive)
                        {
                            // Only the OpenChest and TriggerGadget interact types replay the
                            // interaction, passing true; other types do nothing here.
                            switch (InteractController.Instance.InteractType)
                            {                                
                                case InteractTypeDef.OpenChest:
                                case InteractTypeDef.TriggerGadget:
                                    GameStageUnitManager.Instance.InteractWithNpc(monster, true);
                                    break;
                            }
                        }
                        else
                        {
                            // A non-interactive target is either spawned from its descriptor's
                            // metadata (branchAI) or killed with Suicide.
                            if (_goal.branchAI)
                            {
                                StageUnitMetadata meta = ClientStageManager.Instance.CurrentClientStage.template.GetStageUnitMetadata((StageUnitMetadataType)monster.Descriptor.stageUnitMetadataType, monster.Descriptor.unitTemplateID);
                                SimulatorImpl.SpawnStageUnit(meta);
                            }
                            else
                            {
                                monster.Suicide();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Common base for stage-unit goals. _target is copied from the goal when the ticker is
            /// built, so the goal's target has to be set before then; StageUnitGoalTickerCreator
            /// does this.
            /// </summary>
            public abstract class StageUnitGoalTicker : ActionNodeTicker
            {
                protected ObjectData _target;
                protected StageUnitGoal _goal;

                public StageUnitGoalTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                    : base(actor, node, treeTicker)
                {
                    _goal = node as StageUnitGoal;
                    _target = _goal.target;
                }

                public override void FastForward()
                {
                    // Spawns the unit from the goal's meta and then continues with the base
                    // fast-forward.
                    StageUnitMetadata stageUnitMeta = GameStageManager.Instance.CurrentStage.template.GetStageUnitMetadata(Goal.meta);

                    GameSimulator.Instance.SpawnStageUnit(stageUnitMeta);

                    base.FastForward();
                }

                /// <summary>
                /// Read-only access to the goal; GroupMonsterGoalTicker uses it to read the first
                /// member's meta id.
                /// </summary>
                public StageUnitGoal Goal
                {
                    get
                    {
                        return _goal;
                    }
                }
            }

            public static class StageUnitGoalTickerCreator
            {
                public static ActionNodeTicker Create(StageUnit actor, ActionNode node, TreeTicker treeTicker)
                {
                    StageUnitGoal g = node as StageUnitGoal;
                    ObjectData target = g.target;
                    // A missing target is resolved from stage metadata and stored back on the
                    // goal, so later tickers for the same node skip the lookup. Missing metadata
                    // returns null, and the callers skip null tickers.
                    if (null == target)
                    {
                        StageTemplate template = GameStageManager.Instance.CurrentStage.template;
                        StageUnitMetadata meta = template.GetStageUnitMetadata(g.meta);
                        if (null != meta)
                        {
                            target = meta.ToObjectData();
                        }
                        else
                        {
                            return null;
                        }

                        g.target = target;
                    }

                    // Monster, gadget and area targets each get their own ticker; any other type
                    // returns null.
                    switch (target.objectType)
                    {
                        case StageUnitType.Monster:
                            return new MonsterGoalTicker(actor, node, treeTicker);
                        case StageUnitType.Gadget:
                            return new GadgetGoalTicker(actor, node, treeTicker);
                        case StageUnitType.AreaUnit:
                            return new AreaUnitGoalTicker(actor, node, treeTicker);
                        default:
                            break;
                    }
                    // NOTE: 服务端目前目标只能是这3类，如果任务那边有添加类型，则需要在此处添加该类型的目标

                    return null;
                }
            }

            public class TreeFastForward
            {
                /// <summary>
                /// A private ticker, so fast-forwarding does not touch the shared
                /// TreeTickerInstance.
                /// </summary>
                private TreeTicker _ticker;

                public TreeFastForward()
                {
                    _ticker = new TreeTicker();
                }

                public void SetBehaviourTree(StageUnit actor, BehaviourTree tree, bool forceUpdate = false)
                {
                    // The actor is assigned before the tree is set.
                    _ticker.SetActor(actor);
                    _ticker.SetBehaviourTree(tree, forceUpdate);
                }

                public void Clear()
                {
                    _ticker.Clear();
                }

                public void FastForward(int pathIndex, int nodeIndex)
                {
                    // Forwards path and node indices unchanged to the inner ticker.
                    _ticker.FastForward(pathIndex, nodeIndex);
                }

                public void TickLevelPhase()
                {
                    _ticker.TickLevelPhase();
                }

                public int GetNodeIndex(int pathIndex)
                {
                    return _ticker.GetNodeIndex(pathIndex);
                }
            }

            // NOTE: 警告，这个类VisualAIController也使用TreeTicker，AI行为数据；TreeTickerInstance1使用这个，地图数据
            // 同一个类但是数据应该是分开的，这个类作用：tick时先地图数据再行为数据，正确：先地图数据再AI行为数据
            public class TreeTickerInstance : TreeTicker
            {
                /// <summary>
                /// Shared static instance of TreeTicker.
                /// </summary>
                public static TreeTickerInstance Instance = new TreeTickerInstance();

                public void Tick(float deltaTime)
                {
                    // Environment is ticked before behaviour in every frame.
                    TickEnvironment(deltaTime);
                    TickBehaviour(deltaTime);
                }
            }
        }
    }
}
