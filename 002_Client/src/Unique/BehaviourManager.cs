/*
 * Defines the pair of values handed to behaviour managers and the abstract base that the managers
 * here derive from. A derived manager queues actions built from an ActionParameter and drives them
 * each frame through _TickAction. A true result from _TickAction tells the manager to drop that
 * action from its lists.
 */
using System;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
    /// <summary>
    /// Bundles the descriptor an action is created from with the behaviour context the new action
    /// is bound to.
    /// </summary>
    public struct ActionParameter
    {
        public ActionDescriptor     descriptor;
        public BehaviourContext     context;

        public ActionParameter (ActionDescriptor descriptor, BehaviourContext context)
        {
            this.descriptor             = descriptor;
            this.context                = context;
        }
    }

    public abstract class BehaviourManager : IDisposable, ITickable, Unique.IBehaviourManager
    {
        private readonly StageUnit              _owner;

        public abstract void                    Tick (float deltaTime);
        public abstract void                    DoAction (ActionParameter parameter);
        public abstract void                    StopAllAction (bool interruptCurrentAction = false);
        public abstract bool                    HasRunningAction ();

        public BehaviourManager (StageUnit owner_)
        {
            _owner                          = owner_;
        }


        #region IDisposable Members

        public void                     Dispose ()
        {
        }

        #endregion

        /// <summary>
        /// Starts an action the first time it is seen, then ticks it in the same call unless Start
        /// already left it completed, interrupted or recycled. Returns true once the action is in
        /// any of those three states, which means the caller must remove it. False means the action
        /// should be ticked again next frame.
        /// </summary>
        protected bool                  _TickAction (ActionBase action, float deltaTime)
        {
            if (!action.IsStarted)
            {
                action.Start ();
                if (action.IsCompleted)
                    return (true);
                if (action.IsInterrupted)
                    return (true);
                if (action.IsRecycled)
                    return (true);
            }

            action.Tick (deltaTime);
            if (action.IsCompleted)
                return (true);
            if (action.IsInterrupted)
                return (true);
            if (action.IsRecycled)
                return (true);

            return (false);
        }

        /// <summary>
        /// Virtual because a subclass may pass null to the constructor and keep its own replaceable
        /// owner, as CacheableSequenceBehaviourManager does.
        /// </summary>
        public virtual Unique.StageUnits.StageUnit             owner
        { 
            get { return (_owner); }
        }
    }
}
