/*
 * Runs a unit's actions in three pools at once. In the sequence pool only the head runs, and the
 * next action starts after it finishes; in the parallel pool every action runs each frame; the
 * always-exist list is ticked but never pruned. Actions are created by ActionFactory and bound to
 * this manager. They leave a pool only by finishing (sequence and parallel) or through
 * StopAllAction, which cancels and clears a pool.
 */
using System.Collections.Generic;
using Unique.StageUnits;

namespace Unique
{
    /// <summary>
    /// 行为管理器：顺序管理和并行管理
    /// </summary>
    public class ComplexBehaviourManager : BehaviourManager
    {
        /// <summary>
        /// Selects which pool an action is added to, stopped in or checked.
        /// </summary>
        public enum Usage
        {
            Sequence,
            Parallel,
            AlwaysExsit
        }

        // 顺序
        private LinkedList<ActionBase>          _sequenceUnitActions;
        // 并行
        private LinkedList<ActionBase>          _parallelUnitActions;
        // 常驻
        private List<ActionBase>                _alwaysExsitUnitActions;

        /// <summary>
        /// Scratch list reused on every Tick to collect finished parallel actions, so no list is
        /// allocated per frame.
        /// </summary>
        private List<ActionBase>                _deleted;

        public ComplexBehaviourManager (StageUnit owner_)
            : base (owner_)
        {
            _sequenceUnitActions            = new LinkedList<ActionBase> ();
            _parallelUnitActions            = new LinkedList<ActionBase> ();
            _alwaysExsitUnitActions         = new List<ActionBase> ();
            _deleted                        = new List<ActionBase> ();
        }

        #region child members override
        public override void                Tick (float deltaTime)
        {
            int i;
            ActionBase action;

            // The result of _TickAction is ignored here, so always-exist actions stay in the list
            // after they finish until StopAllAction clears this pool.
            for (i = 0; i < _alwaysExsitUnitActions.Count; ++i)
            {
                action                          = _alwaysExsitUnitActions[i];
                _TickAction (action, deltaTime);
            }
            
            // Only the head of the sequence is ticked. When it finishes it is removed, and the
            // next action starts on the following Tick; for example, with A then B queued, B does
            // not start until the Tick after A reports done.
            LinkedListNode<ActionBase> first    = _sequenceUnitActions.First;
            if (first != null)
            {
                action                          = first.Value;
                bool removeIt                   = _TickAction (action, deltaTime);
                if (removeIt)
                    _sequenceUnitActions.RemoveFirst ();
            }

            // Finished parallel actions are gathered first and removed after the loop, because
            // removing from the LinkedList while its enumerator is live would invalidate the
            // enumerator.
            LinkedList<ActionBase>.Enumerator itor = _parallelUnitActions.GetEnumerator ();
            while (itor.MoveNext ())
            {
                action                          = itor.Current;
                bool removeIt                   = _TickAction (action, deltaTime);
                if (removeIt)
                    _deleted.Add (action);
            }

            for (i = 0; i < _deleted.Count; ++i)
            {
                action                          = _deleted[i];
                _parallelUnitActions.Remove (action);
            }

            _deleted.Clear ();
        }

        /// <summary>
        /// Plain DoAction always queues into the sequence pool.
        /// </summary>
        public override void                DoAction (ActionParameter parameter)
        {
            AddUnitAction (parameter, Usage.Sequence);
        }

        /// <summary>
        /// Cancels and clears all three pools in turn.
        /// </summary>
        public override void                StopAllAction (bool interruptCurrentAction = false)
        {
            StopAllAction (Usage.Sequence);
            StopAllAction (Usage.Parallel);
            StopAllAction (Usage.AlwaysExsit);
        }

        /// <summary>
        /// True while any pool holds an action, and a finished always-exist action still counts
        /// because that pool is never pruned.
        /// </summary>
        public override bool                HasRunningAction ()
        {
            return (HasRunningAction (Usage.Sequence) || HasRunningAction (Usage.Parallel) || HasRunningAction(Usage.AlwaysExsit));
        }
        #endregion
        #region interface support

        /// <summary>
        /// 按类型添加动作，不影响其它类型动作
        /// </summary>
        public void                         AddUnitAction (ActionParameter parameter, Usage usage)
        {
            // Each call creates a fresh action from the factory and binds it to the context and to
            // this manager before it is queued.
            ActionBase action               = ActionFactory.Instance.Create (parameter.descriptor);
            action.SetBehaviourData (parameter.context, this);
            _AddUnitAction (action, usage);
        }
        /// <summary>
        /// 中断所有同类动作，不影响其它类型动作
        /// </summary>
        public void                         StopAllAction (Usage usage, bool interruptCurrentAction = false)
        {
            // Each action is cancelled before its pool is cleared, so discarded actions still go
            // through their cancel handling. The other pools are untouched.
            switch (usage)
            {
            case Usage.Sequence:
                {
                    LinkedList<ActionBase>.Enumerator itor = _sequenceUnitActions.GetEnumerator ();
                    while (itor.MoveNext ())
                    {
                        ActionBase action       = itor.Current;
                        action.Cancel ();
                    }
                    _sequenceUnitActions.Clear ();
                }
                break;

            case Usage.Parallel:
                {
                    LinkedList<ActionBase>.Enumerator itor = _parallelUnitActions.GetEnumerator ();
                    while (itor.MoveNext ())
                    {
                        ActionBase action       = itor.Current;
                        action.Cancel ();
                    }
                    _parallelUnitActions.Clear ();
                }
                break;

            case Usage.AlwaysExsit:
                {
                    for (int i = 0; i < _alwaysExsitUnitActions.Count; ++i)
                    {
                        ActionBase action = _alwaysExsitUnitActions[i];
                        action.Cancel();
                    }
                    _alwaysExsitUnitActions.Clear ();
                }
                break;
            }
        }

        /// <summary>
        /// 状态机是否还有未结束的动作
        /// </summary>
        public bool                         HasRunningAction (Usage usage)
        {
            // Counts queued entries rather than running state, so a sequence action that has not
            // started yet still makes this true.
            switch (usage)
            {
            case Usage.Sequence:
                return (_sequenceUnitActions.Count > 0);
            case Usage.Parallel:
                return (_parallelUnitActions.Count > 0);
            case Usage.AlwaysExsit:
                return (_alwaysExsitUnitActions.Count > 0);
            }
            return (false);
        }
        #endregion

        /// <summary>
        /// A usage outside the three cases adds nothing, and the created action is not kept.
        /// </summary>
        void                                _AddUnitAction (ActionBase action, Usage usage)
        {
            switch (usage)
            {
            case Usage.Sequence:
                _sequenceUnitActions.AddLast (action);
                break;
            case Usage.Parallel:
                _parallelUnitActions.AddLast (action);
                break;
            case Usage.AlwaysExsit:
                _alwaysExsitUnitActions.Add (action);
                break;
            }
        }
    }

}
