/*
 * Implements one leaf AI state driven by an AIStateDescriptor. Entering builds one
 * TargetStateChecker per target-state entry and runs the descriptor's actions. Each tick asks the
 * checkers in order whether to switch, and the first answer other than -1 picks the next state
 * through the owning sub-machine's CreateState. A switch to the current state type runs the
 * actions again instead of creating a new state. Exiting destroys the checkers and, by default,
 * stops every action on the stage unit. ApplyDescriptor must run before entry, because both the
 * checkers and the actions come from the descriptor.
 */
using Unique.FSM;
using Unique.StageUnits;
using Metadata;
using Unique.AIEngine;

namespace Unique
{
    public class AIState : FiniteStateMachine<AIContext>.State
    {
        #region Fields
        /// <summary>
        /// Owning sub-machine: it creates the next state, supplies the Layer used to find the
        /// behaviour context, and provides the stage unit used in logging.
        /// </summary>
        public AI_HFSM _fsm;
        /// <summary>
        /// 状态数据
        /// </summary>
        protected Metadata.AIStateDescriptor _data;

        /// <summary>
        /// 目标状态改变条件
        /// </summary>
        private TargetStateChecker[] _checkers;

        /// <summary>
        /// 自身行为，包含修改属性、发射事件等操作。
        /// </summary>
        private AdvancedBehaviourExecute _execute;
        #endregion

        #region Interface
        public AIState(AIContext content, AI_HFSM fsm)
            : base(content)
        {
            // Starts with the shared empty array, so ticking or destroying before the first entry
            // loops zero times.
            _checkers = EmptyArray<TargetStateChecker>.Instance;
            _fsm = fsm;
        }
        #endregion

        #region Template Method
        /// <summary>
        /// 创建条件、添加行为
        /// </summary>
        protected override void _OnEnter(Event e, FiniteStateMachine<AIContext>.State lastState)
        {
            _CreateConditions();
            _AddActions();
        }

        protected override void _OnExit(Event e, FiniteStateMachine<AIContext>.State nextState)
        {
            _DestroyConditions();
            // Conditions are destroyed before the exit hook runs, so subclasses that override
            // _OnAIStateExit see no live checkers.
            _OnAIStateExit(e, nextState);
        }

        protected override void _OnReset()
        {
        }

        /// <summary>
        /// On a self-transition the checkers stay as they are and only the actions run again.
        /// </summary>
        protected override void _OnInsideSelfTransition()
        {
            _AddActions();
        }

        /// <summary>
        /// 建立自身状态根据条件改变连接,调用行为及条件的Tick实现状态改变
        /// </summary>
        /// <param name="deltaTime">帧时间（s）</param>
        protected override FiniteStateMachine<AIContext>.State _DoTick(float deltaTime)
        {
            // Checkers are tried in descriptor order and the first one that answers wins; later
            // checkers are not ticked that frame. For example, with three checkers where the
            // second answers 5, the third is skipped and state 5 is requested.
            for (int i = 0; i < _checkers.Length; ++i)
            {
                TargetStateChecker checker = _checkers[i];
                if (checker != null)
                {
                    //检查状态改变
                    checker.TickConditions(deltaTime);
                    int targetType = checker.TryChange();
                    if (targetType != -1)
                    {
                        return _ChangeToState(targetType);
                    }
                }
                else
                {
                    Console.Warning.WriteLine("AI监测器为空", this._fsm.stageUnit.ObjectData);
                }
            }
            return this;
        }

        protected override FiniteStateMachine<AIContext>.State _DoEvent(Event e)
        {
            //切换状态
            if (e is AIStageChangedEvent)
            {
                AIStageChangedEvent se = e as AIStageChangedEvent;
                return this._ChangeToState(se.targetState);
            }
            //在外层处理
            if (e is FiniteAIEvent)
                return null;

            return base._DoEvent(e);
        }
        #endregion

        public void ApplyDescriptor(Metadata.AIStateDescriptor data)
        {
            _data = data;
            // BehaviourContext reads Content.contexts[_fsm.Layer], so the context for this
            // machine's layer must already be registered; otherwise the dictionary indexer throws
            // KeyNotFoundException.
            _execute = new AdvancedBehaviourExecute(_data.actorData, BehaviourContext);
        }

        #region Tool Method
        /// <summary>
        /// 根据目标状态类型切换到状态
        /// </summary>
        /// <param name="targetType"></param>
        /// <returns></returns>
        protected virtual AIState _ChangeToState(int targetType)
        {
            // For the same type no new state is created: the current state stays active and runs
            // its actions again.
            if (targetType == StateType)
            {
                InsideSelfTransition();
                return this;
            }
            if (AI_TopFSM.DebugMode)
            {
                AI_TopFSM.Log(
                    "切换状态：从" + _fsm.GetStateText(StateType) + "状态＝" + StateType +
                    "切到" + _fsm.GetStateText(targetType) + "状态=" + targetType +
                    "该状态机id：" + _fsm.GetFSMText() + "层级：" + (_fsm as IHFSM).Layer
                    + "ID:" + _fsm.stageUnit.ID + ".",
                    _fsm.stageUnit.ObjectData);

            }
            // Any other type is built by the owning machine, and the returned state is what
            // _DoTick and _DoEvent hand back.
            return _fsm.CreateState(targetType);
        }

        protected virtual void _Tick(float deltaTime)
        {

        }

        protected virtual void _OnAIStateExit(Event e, FiniteStateMachine<AIContext>.State nextState)
        {
            if (AI_TopFSM.DebugMode)
            {
                AI_TopFSM.Log("退出状态：该状态机id：" + _fsm.GetFSMText() + "层级：" + (_fsm as IHFSM).Layer
                    + "ID:" + _fsm.stageUnit.ID + ".",
                    _fsm.stageUnit.ObjectData);
            }

            // The default exit stops all actions on the stage unit; StrategyPointState overrides
            // this hook so that its actions keep running.
            Content.stageUnit.behaviourManager.StopAllAction(true);
        }

        private void _CreateConditions()
        {
            int checkerCount = _data.targetStates.Count;
            // Builds one checker per target-state entry. An empty list gives a zero-length array,
            // and the state then never switches on a tick.
            _checkers = new TargetStateChecker[checkerCount];

            for (int i = 0; i < checkerCount; ++i)
            {
                TargetStateDescriptor desc = _data.targetStates[i];
                _checkers[i] = new TargetStateChecker(desc, this);
            }
        }

        private void _DestroyConditions()
        {
            if (_checkers.Length > 0)
            {
                for (int i = 0; i < _checkers.Length; ++i)
                {
                    TargetStateChecker checker = _checkers[i];
                    checker.Destroy();
                }
            }
            // Resets to the shared empty array, so a later tick or a second destroy does no work.
            _checkers = EmptyArray<TargetStateChecker>.Instance;
        }

        /// <summary>
        ///  在调用需要额外添加的行为
        /// </summary>
        private void _AddActions()
        {
            _execute.DoActions();
        }
        #endregion

        #region Getter/Setter and ToString
        public int StateType { get { return _data.stateType; } }

        public IObjectDataFinder Finder { get { return _fsm; } }

        public StageUnit StageUnit { get { return Content.stageUnit; } }

        public PreceptionContext PreceptionContext { get { return BehaviourContext.PreceptionContext; } }

        /// <summary>
        /// Looked up on every access, so it always follows the current _fsm.Layer.
        /// </summary>
        public BehaviourContext BehaviourContext { get { return Content.contexts[_fsm.Layer]; } }

        public AIStateTemplateType AIStateTemplateType { get { return _data.stateTemplateType; } }

        public override string ToString()
        {
            // The stage id is added only while a client stage is current.
            if (Client.Stages.ClientStageManager.Instance.CurrentClientStage != null)
            {
                return string.Format(
                    "================={0}<{1}>:ID<{2}><StageID:{3}>==================",
                    _data.text, _data.stateType, StageUnit.ToString(),
                    Client.Stages.ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.id);
            }

            return string.Format(
                "================={0}<{1}>:ID<{2}>==================",
                _data.text, _data.stateType, StageUnit.ToString());
        }
        #endregion
    }
}
