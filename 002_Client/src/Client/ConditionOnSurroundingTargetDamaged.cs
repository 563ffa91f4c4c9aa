/*
 * Becomes true, and stays true, when a damage event happens near the owning unit and both the
 * caster and the receiver pass the descriptor's filters. It subscribes to HP-change events at
 * build and unsubscribes at recycle. Each damage event is checked in turn for distance, caster
 * type, receiver camp, caster camp and receiver type, and the first check that fails drops the
 * event. With collectAttackerAsMainTarget set, the caster also becomes the behaviour context's
 * main target.
 */
using Metadata;
using Unique;
using Unique.Skill;
using UnityEngine;

namespace Client
{
    /// <summary>
    /// 受到周围目标伤害
    /// </summary>
    public class ConditionOnSurroundingTargetDamaged : Condition<OnSurroundingTargetDamagedDescriptor>
    {
        /// <summary>
        /// 结果
        /// </summary>
        private bool _result;

        public ConditionOnSurroundingTargetDamaged ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            return _result;
        }

        protected override void _OnBuildCompleted ()
        {
            _result = false;
            GameEventManager.Instance.SubscribeEvent ( GameEvents.HpChanged, _OnHpChanged );
        }

        public override void OnPreRecycle()
        {
            GameEventManager.Instance.UnsubscribeEvent( GameEvents.HpChanged, _OnHpChanged);
            base.OnPreRecycle ();
        }

        /// <summary>
        /// 生命改变后
        /// </summary>
        /// <param name="e">事件参数</param>
        private void _OnHpChanged( GameEventArgs e )
        {
            // Once the result is true, later events are ignored, so the stored attacker is the
            // first one that qualified.
            if (_result)
            {
                return;
            }

            Client.GameEvent.HpChangedEvent hp = e as Client.GameEvent.HpChangedEvent;
            if (!hp.IsDamage)
            {
                return;
            }

            Unique.StageUnits.StageUnit receiver = Client.StageUnits.ClientStageUnitManager.Instance.GetStageUnitByCharacterID (hp.ReceiverID);
            Vector3 dist = Client.StageUnits.AIHelper.GetPositionEx (receiver) - Client.StageUnits.AIHelper.GetPositionEx (_state.StageUnit);
            // Height is ignored. Example: with radius 5, a horizontal offset of (3, 4) gives 25,
            // which is not beyond 25, so the event passes.
            dist.y = 0;
            if (dist.sqrMagnitude > (_descriptor.radius*_descriptor.radius))
            {
                return;
            }

            int casterType = 0;
            int casterInstanceID = -1;
            Client.StageUnits.ClientStageUnitManager.GetObjectDataByCharacterID (hp.CasterID, ref casterType, ref casterInstanceID);
            // A caster type still at 0 after the lookup is treated as an unknown caster, and the
            // event is dropped.
            if (casterType == 0)
            {
                return;
            }

            Unique.ITransformObject caster = Client.StageUnits.ClientStageUnitManager.Instance.GetStageUnit (casterType, casterInstanceID) as Unique.ITransformObject;
            Metadata.TargetObjectFilteredType filterType = Client.StageUnits.AIHelper.GetTargetObjectFilteredType (caster);
            // The filter masks hold one bit per filtered type. Example: type 2 is accepted when
            // the mask has bit 1 << 2 = 4 set. The value Count is rejected here.
            if (filterType == Metadata.TargetObjectFilteredType.Count || ((1 << (int)filterType) & _descriptor.casterFilterTypes) == 0)
            {
                return;
            }

            EffectCampType StageUnitCamp = (_state.StageUnit as Client.StageUnits.BattleStageUnit).ClientCharacter.Camp;
            EffectCampType receiverCamp = (receiver as Client.StageUnits.BattleStageUnit).ClientCharacter.Camp;
            // Camps are judged relative to the owner: the receiver and the caster must each match
            // their descriptor target types against the owner's camp.
            if (!EffectData.IsTarget (_descriptor.receiverTargetTypes, receiverCamp, StageUnitCamp))
            {
                return;
            }

            EffectCampType casterCamp = (caster as Client.StageUnits.BattleStageUnit).ClientCharacter.Camp;
            if (!EffectData.IsTarget (_descriptor.casterTargetTypes, casterCamp, StageUnitCamp))
            {
                return;
            }

            filterType = Client.StageUnits.AIHelper.GetTargetObjectFilteredType (receiver as Unique.ITransformObject);
            if (filterType == Metadata.TargetObjectFilteredType.Count || ((1 << (int)filterType) & _descriptor.receiverFilterTypes) == 0)
            {
                return;
            }

            if(_descriptor.collectAttackerAsMainTarget)
            {
                _state.BehaviourContext.targetObject.Assign(casterType, casterInstanceID);
            }
            _result = true;
        }
    }
}
