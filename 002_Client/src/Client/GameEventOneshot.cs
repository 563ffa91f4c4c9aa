/*
 * Tracks, per instance, which event types it has fired and subscribed, and passes calls on to the
 * GameEventManager singleton. Firing goes through the final FireEvent, which records a fired flag
 * for each event type. FireEventOneshot reaches the manager only the first time a type is fired
 * here, while the public FireEvent always does. Subscriptions are keyed by event type alone, so
 * each type holds at most one registration per instance until UnsubscribeEvent removes it.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace Client
{

    public class GameEventOneshot
    {
        private Dictionary<Int32, Boolean> _fireEvents;

        private Dictionary<Int32, Boolean> _subscribeEvents;

        #region API

        public GameEventOneshot()
        {
            this._fireEvents = new Dictionary<Int32, Boolean>();
            this._subscribeEvents = new Dictionary<Int32, bool>();
        }

        /// if fired, not fire again. Fire once, need not to unsubscribe
        public void FireEventOneshot(GameEvents eventType, GameEventManager.Usage usage = GameEventManager.Usage.Immediate)
        {
            this.FireEvent(new GameEventArgs((int)eventType), false, usage);
        }

        /// replace old event, fire again. Fire more than once, need to unsubscribe
        public void FireEvent(GameEvents eventType, GameEventManager.Usage usage = GameEventManager.Usage.Immediate)
        {
            this.FireEvent(new GameEventArgs((int)eventType), true, usage);
        }

        public void SubscribeEvent(GameEvents eventType, GameEventSource.EventHandlerDelegate handler)
        {
            // A second handler for a type that is already subscribed is neither registered nor
            // stored.
            if (!this._subscribeEvents.ContainsKey((int)eventType))
            {
                GameEventManager.Instance.SubscribeEvent(eventType, handler);
                this._subscribeEvents[(int)eventType] = true;
            }
        }

        public void UnsubscribeEvent(GameEvents eventType, GameEventSource.EventHandlerDelegate handler)
        {
            // The key is removed whichever handler is passed, so a later SubscribeEvent for this
            // type registers again.
            if (this._subscribeEvents.ContainsKey((int)eventType))
            {
                GameEventManager.Instance.UnsubscribeEvent(eventType, handler);
                this._subscribeEvents.Remove((int)eventType);
            }
        }
        #endregion

            /// <summary>
            /// For example, a first oneshot fire of a type fires and sets its flag true; a second
            /// oneshot fire is skipped; a forced fire still goes through.
            /// </summary>
            public void FireEvent(GameEventArgs value, Boolean forceFire = false, GameEventManager.Usage usage = GameEventManager.Usage.Immediate)
        {
            // Seeding false on first sight makes the indexer read below safe for an unseen type.
            if (!this._fireEvents.ContainsKey(value.eventType))
            {
                this._fireEvents[value.eventType] = false;
            }

            Boolean hasFired = this._fireEvents[value.eventType];
            if (!hasFired || forceFire)
            {
                this._fireEvents[value.eventType] = true;
                GameEventManager.Instance.FireEvent(value, usage);
            }
        }
    }

}
