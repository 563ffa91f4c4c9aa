/*
 * A pooled sequence behaviour manager whose owner is set after creation and can change. SetOwner
 * subscribes to the owner's StageUnitDestroy event. When that event fires, the handler runs
 * OnPreRecycle, which interrupts every action, drops the subscription and forgets the owner,
 * leaving the manager ready for reuse.
 */
using System;
using Unique.StageUnits;

namespace Unique
{
    public class CacheableSequenceBehaviourManager : SequenceBehaviourManager, IDisposable, IPoolItem
    {
        private StageUnit       __owner;

        /// <summary>
        /// Cached once, so subscribe and unsubscribe pass the same delegate instance and no new
        /// delegate is allocated on each call.
        /// </summary>
        private EventSource.EventHandlerDelegate        _onOwnerDestory;

        public CacheableSequenceBehaviourManager () : base (null)
        {
            _onOwnerDestory                 = _OnOwnerDestory;
        }


        #region IPoolItem members

        /// <summary>
        /// Stops every action with interruption requested before the owner is released, so no
        /// action keeps running against that owner. With no owner set, the null check skips the
        /// unsubscribe and only the stop takes effect.
        /// </summary>
        public void                     OnPreRecycle ()
        {
            StopAllAction (true);
            if (__owner != null)
                __owner.eventSource.UnsubscribeEvent(EventKey.StageUnitDestroy, _onOwnerDestory);
            __owner                         = null;
        }

        #endregion

        public void                     SetOwner (StageUnit newOwner)
        {
            // The previous owner's subscription is dropped first, so repeated calls on one owner
            // keep a single handler.
            if (__owner != null)
                __owner.eventSource.UnsubscribeEvent(EventKey.StageUnitDestroy, _onOwnerDestory);
            __owner                         = newOwner;
            owner.eventSource.SubscribeEvent(EventKey.StageUnitDestroy, _onOwnerDestory);
        }

        /// <summary>
        /// CacheableSTM持有的owner不要被删除，删除时候通知CacheableSTM回收并且解除Owner。替代Dispose
        /// </summary>
        public override StageUnit     owner
        {
            get
            {
                return __owner;
            }
        }

        void                _OnOwnerDestory (EventArgs e)
        {
            OnPreRecycle ();
        }
    }

}
