/*
 * True when the target's character is currently running a given skill. When specifiedSkill is
 * negative, any of the character's normal-attack sections counts instead. The checker delegate is
 * chosen once at build. Each evaluation resolves the target again and returns the base error
 * result if it can't be found.
 */
using Client.StageUnits;
using Client.Character;
using Unique;
using Metadata;

namespace Client
{
    public class ConditionOnTargetCastSpecifiedSkill : Condition<OnTargetCastSpecifiedSkillDescriptor>
    {
        private delegate bool Checker(Character.Character character);
        private Checker _checker;

        public ConditionOnTargetCastSpecifiedSkill ()
        {
        }

        protected override bool _CalculateImpl()
        {
            Character.Character character = AIHelper.GetCharacter ( AIHelper.GetStageUnit( _state.Finder, _descriptor.target));
            if (character == null)
            {
                return _ResultWhenError ();
            }

            return _checker (character);
        }

        protected override void _OnBuildCompleted ()
        {
            if (_descriptor.specifiedSkill < 0)
            {
                _checker = _ChkNormalAttack;
            }
            else
            {
                _checker = _ChkSpecifiedSkill;
            }
            base._OnBuildCompleted ();
        }

        private bool _ChkNormalAttack(Client.Character.Character clientCharacter)
        {
            int[] attackSections = clientCharacter.GetCharacterData().AttackSections;
            int skillID = clientCharacter.GetSkillProcessor().CurrentSkillID;

            // A current skill ID of zero or less means nothing is being cast, so both checkers
            // return false then.
            if (skillID <= 0)
                return false;

            // Example: with attack sections {101, 102, 103}, current skill 102 is found and gives
            // true; skill 200 isn't in the list and gives false.
            return Unique.ArrayEx.Find (attackSections, skillID) >= 0;
        }

        private bool _ChkSpecifiedSkill(Client.Character.Character clientCharacter)
        {
            int currentSkillID = clientCharacter.GetSkillProcessor().CurrentSkillID;

            if (currentSkillID <= 0)
                return false;

            return _descriptor.specifiedSkill == currentSkillID;
        }

        public override void OnPreRecycle ()
        {
            base.OnPreRecycle ();
        }
    }
}
