/*
 * Measures how long the skill's button has been held while the skill charges or loops, and
 * succeeds once that time is longer than durationTime seconds. The skill and its button from
 * UISkillButtonController are each looked up on evaluation and cached. The press start is kept in
 * _pressedTime as Time.time. float.MaxValue marks "not pressed", which makes the elapsed time
 * negative so the check fails.
 */
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;
using UnityEngine;

namespace Client
{
    public class ConditionCheckSkillPressTime : Unique.Condition<CheckSkillPressTimeDescriptor>
    {
        delegate bool CheckFunction();

        private Unique.Skill.Skill _skill;
        private UIButton _button;

        private bool _pressed;
        /// <summary>
        /// float.MaxValue means no press is being timed.
        /// </summary>
        private float _pressedTime;

        public ConditionCheckSkillPressTime()
            : base()
        {
            _pressedTime = float.MaxValue;
        }

        protected override bool _CalculateImpl()
        {
            if (_skill == null)
            {
                BattleStageUnit stageUnit = _state.Finder.GetActor(_descriptor.target) as Client.StageUnits.BattleStageUnit;
                if (stageUnit != null)
                {
                    Character.Character character = stageUnit.ClientCharacter;
                    _skill = character.GetSkill(_descriptor.skillID);
                }
            }

            if (_button == null)
            {
                var controller = UIControllerManager.Instance.GetController<UISkillButtonController>();
                _button = controller.GetSkillButton(_descriptor.skillID);
            }

            if (_skill != null && _button != null)
            {
                // A press start is recorded only while charging or looping, and only on the first
                // Pressed frame, so holding the button does not move the start forward.
                if (_skill.IsCharging || _skill.LoopCount > 0)
                {
                    if (!_pressed && _button.state == UIButtonColor.State.Pressed)
                    {
                        _pressed = true;
                        _pressedTime = Time.time;
                    }
                }
                else
                {
                    // Once the skill stops charging and looping, the timer resets even if the
                    // button is still held.
                    _pressed = false;
                    _pressedTime = float.MaxValue;
                }

                // Releasing the button resets the timer whatever the skill is doing.
                if (_button.state != UIButtonColor.State.Pressed)
                {
                    _pressed = false;
                    _pressedTime = float.MaxValue;
                }
            }

            // For example, a press at 10.0 with durationTime 0.5 gives 0.6 at time 10.6, so the
            // condition succeeds.
            if (Time.time - _pressedTime > _descriptor.durationTime)
            {
                return true;
            }

            return false;
        }

        protected override void _OnBuildCompleted()
        {
        }

        public override void OnPreRecycle()
        {
            _skill = null;

            base.OnPreRecycle();
        }
    }
}
