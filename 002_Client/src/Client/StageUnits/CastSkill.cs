/*
 * Casts the skill chosen in the shared action context, for instance by RandomSelectSkill, through
 * a helper object that _Tick drives until it reports completion. Player-type owners whose attack
 * sections contain the skill use the normal-attack helper; every other case uses the general skill
 * helper. Completion, interruption and recycling all dispose the helper. The extension methods
 * fire pooled event values for a cast and for a gadget state change.
 */
using Metadata;
using Unique;
using MDO = Metadata.ObjectData;

namespace Client.StageUnits
{
    public class CastSkill : Unique.ActionBase<CastSkillDescriptor>
    {
        ICastSkillHelper _skillCastHelper;
        public CastSkill()
        {
        }

        protected override void _OnStart()
        {
            BattleStageUnit bsu = _owner as BattleStageUnit;
            if ( bsu == null || bsu.ClientCharacter == null || bsu.ClientCharacter.IsRooted() || bsu.ClientCharacter.IsForceAction())
            {
                _Interrupt();
                return;
            }

            // Zero or negative means no skill was picked, which is what RandomSelectSkill leaves
            // when nothing was castable.
            if ( _context.selectedSkillID <= 0)
            {
                _Interrupt();
                return;
            }
            if ( (_owner.type == ClientObjectType.Player || _owner.type == ClientObjectType.HostPlayer || _owner.type == ClientObjectType.EncounterPlayer) &&
                bsu.ClientCharacter.GetCharacterData().AttackSections.Find( _context.selectedSkillID) >= 0)
            {
                // The normal-attack helper is given the context's section count instead of the
                // skill id.
                if (!CastNormalAttackHelper.Create(out _skillCastHelper, bsu, _context.sectionCount))
                {
                    _Interrupt();
                    return;
                }
            }
            else if ( !CastSkillHelper.Create( out _skillCastHelper, bsu, _context.selectedSkillID))
            {
                _Interrupt();
                return;
            }

            _owner.eventSource.FireEvent_CastSkill( _context.selectedSkillID);

            //技能目标如果属于敌对阵营 设置攻击状态为自动攻击
            if ( AIHelper.CheckAggressive2HostPlayerByCamp( _context.subFSM, bsu, _context.targetObject))
            {
                bsu.IsAggressive = true;
            }
            
            base._OnStart();
        }

        protected override void _Tick(float deltaTime)
        {
            if (_skillCastHelper.Update(deltaTime))
            {
                _Complete();
            }
        }

        protected override void _OnCompleted()
        {
            _ClearUp();
            base._OnCompleted();
        }

        protected override void _OnInterrupt()
        {
            _ClearUp();
            base._OnInterrupt();
        }

        void _ClearUp()
        {
            // The null check lets _ClearUp run more than once, and also after an interruption that
            // came before any helper was created.
            if (_skillCastHelper != null)
            {
                _skillCastHelper.Dispose();
                _skillCastHelper = null;
            }
        }

        protected override void _PrepareRecycle()
        {
            _ClearUp();
        }
    }

    static public class EventSourceClientExtend
    {
        static public void FireEvent_CastSkill( this Unique.EventSource eventSource, int skillID)
        {
            CastSkillEventValue esv = SmallObjectCachedFactory.Instance.Create<CastSkillEventValue>();
            esv.ModifyValue( skillID);
            eventSource.FireEvent( esv);
            // The value object returns to the factory as soon as FireEvent returns, so handlers
            // must read it during the call and not keep it.
            SmallObjectCachedFactory.Instance.Recycle( esv);
        }

        static public void FireEvent_GadgetStateChanged( this Unique.EventSource eventSource, int previous, int current)
        {
            GadgetStateChangedEventValue esv = SmallObjectCachedFactory.Instance.Create<GadgetStateChangedEventValue>();
            esv.ModifyValue( previous, current);
            eventSource.FireEvent( esv);
            SmallObjectCachedFactory.Instance.Recycle( esv);
        }
    }
}
