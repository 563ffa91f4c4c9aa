/*
 * Counts damage hits on a subject and becomes true once that count reaches the descriptor's count.
 * At build, the subject's character ID is resolved and HP-change events are subscribed. Each
 * damage event on that character adds a hit, optionally only for one skill. From the threshold hit
 * on, the caster is recorded as the last attacker and may become the main target. Recycling
 * unsubscribes and zeroes the ID and the hit count.
 */
using Unique.Stages;
using Metadata;
using Unique;
using Unique.AIEngine;

namespace Client
{
    public class ConditionReceiveDamage : Condition<ReceiveDamageDescriptor>
    {
        protected int _receviceID;
        private int _beenHit;
        private ObjectData _tempObjectData;

        public ConditionReceiveDamage ()
        {
            _tempObjectData = new ObjectData ();
        }

        protected override bool _CalculateImpl ()
        {
            return _beenHit >= _descriptor.count;
        }

        protected override void _OnBuildCompleted ()
        {
            Unique.IActor actor = _state.Finder.GetActor(_descriptor.subject);
            if (actor != null)
            {
                _receviceID = Client.StageUnits.ClientStageUnitManager.GetCharacterID (actor.GetObjectData ());
            }
            _beenHit = 0;
            GameEventManager.Instance.SubscribeEvent ( GameEvents.HpChanged, _OnHpChanged );
        }

        public override void OnPreRecycle ()
        {
            GameEventManager.Instance.UnsubscribeEvent( GameEvents.HpChanged, _OnHpChanged);
            _receviceID = 0;
            _beenHit = 0;
            base.OnPreRecycle ();
        }

        private void _OnHpChanged( GameEventArgs e )
        {
            Client.GameEvent.HpChangedEvent hp = e as Client.GameEvent.HpChangedEvent;
            if (hp.IsDamage && hp.ReceiverID == _receviceID)
            {
                // A skillID of zero or less accepts damage from any skill.
                if (descriptor.skillID <= 0 || hp.SkillID == descriptor.skillID)
                {
                    _beenHit++;
                    // This block runs on every hit at or past the threshold, so the last attacker
                    // keeps following later hits. Example: with count 2, it updates on the 2nd,
                    // 3rd and every later hit.
                    if (_beenHit >= _descriptor.count)
                    {
                        Client.StageUnits.ClientStageUnitManager.GetObjectDataByCharacterID (hp.CasterID, ref _tempObjectData);
                        _state.PreceptionContext.UpdateLastAttacker (_tempObjectData);
                        if (_descriptor.collectAttackerAsMainTarget)
                        {
                            _state.BehaviourContext.targetObject.Assign (_tempObjectData);
                        }
                    }
                }
            }
        }

        public void UpdatePreceptionContext(PreceptionContext preception)
        {
        }
    }
}
