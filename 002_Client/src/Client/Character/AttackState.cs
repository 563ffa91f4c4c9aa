/*
 * Runs a character's normal-attack combo as one state of its finite state machine. Entering casts
 * the skill for the current combo section, and each further Attack event tries to interrupt the
 * running skill and move on to the next section. Leaving the state advances the section, resets
 * the attack timer and undoes the skill's visibility and collision changes. Each tick toggles
 * model visibility, applies any automatic forward movement the skill defines, and returns to Stand
 * once the skill stops or manual movement is allowed to cut it short. Force, root, death, charge,
 * cast and interrupt events hand control to other states, and charge or cast requests stay here
 * while the skill cannot be interrupted.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.FSM;
using Unique.Skill;
using Event = Unique.FSM.Event;
using FSM_State = Unique.FSM.FiniteStateMachine<Client.Character.Character>.State;

namespace Client.Character
{
    public class AttackState : FSMState
    {
        /// <summary>
        /// Null means no section skill is running, and _DoTick then moves to Stand on the next
        /// tick; this covers a failed skill lookup or a character without attack sections.
        /// </summary>
        private Skill _skill = null;

        /// <summary>
        /// Scratch list reused for every auto-rotate target search; it is cleared before and after
        /// each search so no receivers are kept between casts.
        /// </summary>
        private List<ISkillReceiver> _targetList;

        /// <summary>
        /// Reused selector whose Direction is set before each search; its chosen receiver and
        /// GetMaxCos value decide where the character turns.
        /// </summary>
        private MinAngleSkillReceiverSelector _selector;

        private AttackState(Character content) :
            base(content, FSMStateType.Attack)
        {
            _targetList = new List<ISkillReceiver>();
            _selector = new MinAngleSkillReceiverSelector();
        }

        internal static FSMState Create(Character content)
        {
            return new AttackState(content);
        }

        public Skill GetSkill()
        {
            return _skill;
        }

        protected override void _OnReset()
        {
        }

        /// <summary>
        /// Clearing _skill first makes _CastAttackSkill take its null branch, so it starts the
        /// section at Content.AttackSection without trying to interrupt a leftover skill.
        /// </summary>
        protected override void _OnEnter(Event e, FSM_State lastState)
        {
            Content.ExceedAttackTimer();
            _skill = null;
            _CastAttackSkill();
        }

        protected override void _OnExit(Event e, FSM_State nextState)
        {
            // The section advances on every exit, so the next entry starts from the section after
            // the last one played here.
            ++Content.AttackSection;

            Content.ResetAttackTimer();

            // If a skill is still set, this restores model and weapon visibility and, for skills
            // without collision detection, HitWithOthers. It then force-interrupts the skill so
            // nothing from it keeps running after the state changes.
            if (null != _skill)
            {
                if (false == Content.ModelVisible)
                {
                    Content.ModelVisible = true;
                }
                if (false == Content.WeaponVisible)
                {
                    Content.WeaponVisible = true;
                }
                if (!_skill.IsDetectCollisions)
                {
                    Content.HitWithOthers = true;
                }
                _skill.Interrupt(true);
                _skill = null;
            }
        }

        /// <summary>
        /// ForceAction and Rooted force-interrupt the skill before switching states. An Attack
        /// event stays in this state and tries to chain the next section, and event types not
        /// listed are ignored.
        /// </summary>
        protected override FSM_State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.ForceAction:
                    {
                        if (null != _skill)
                        {
                            _skill.Interrupt(true);
                        }
                        return FSM.Create(Content, FSMStateType.ForceAction);
                    }

                case FSMEventType.Rooted:
                    {
                        if (null != _skill)
                        {
                            _skill.Interrupt(true);
                        }
                        return new RootedState(Content);
                    }

                case FSMEventType.ChargeSkill:
                    {
                        return _ChargeSkill(e);
                    }

                case FSMEventType.CastSkill:
                    {
                        return _CastSkill(e);
                    }

                case FSMEventType.InterruptSkill:
                    {
                        return _InterruptSkill(e);
                    }

                case FSMEventType.BeKilled:
                    {
                        return FSM.Create(Content, FSMStateType.Dead);
                    }
                // If the running skill refuses a non-forced interrupt, this press is dropped and
                // the combo does not advance.
                case FSMEventType.Attack:
                    {
                        _CastAttackSkill();
                    }
                    break;
            }

            return this;
        }

        protected override FSM_State _DoTick(float deltaTime)
        {
            // Both checks send the character back to Stand: no skill was found, or the skill has
            // stopped effecting.
            if (null == _skill)
                return FSM.Create(Content, FSMStateType.Stand);

            if (false == _skill.IsEffecting)
                return FSM.Create(Content, FSMStateType.Stand);

            if (_skill.NeedHideModel())
            {
                // Visibility is written only when it differs, so an unchanged state does not
                // reassign the property every tick.
                if (false != Content.ModelVisible)
                {
                    Content.ModelVisible = false;
                }
            }
            else
            {
                if (false == Content.ModelVisible)
                {
                    Content.ModelVisible = true;
                }
            }

            if (_skill.NeedAutoMove())
            {
                // Movement is clipped to the time left before AutoMoveEndTime. For example,
                // deltaTime 0.05, end 1.0, current 0.98 gives 0.02 seconds; at speed 5 that is 0.1
                // units, or 0.15 with attack speed 1.5. Past the end the Max clamps to zero, so
                // there is no backward step.
                float timeScale = Math.Min(deltaTime,
                                           Math.Max(0.0f, _skill.AutoMoveEndTime - _skill.CurrentTime));
                float moveDistance = _skill.AutoMoveSpeed * timeScale;
                if (_skill.IsUseAttackSpeed)
                {
                    moveDistance *= Content.GetSkillAttackSpeed();
                }

                Vector3 delta = Content.GetForward() * moveDistance;
                Content.PhysicsMove(delta);
            }
            else if (Content.IsManuallyMoving())
            {
                // A non-forced interrupt succeeds only if the skill allows it; otherwise the skill
                // keeps playing despite the movement input.
                if (_skill.Interrupt(false))
                {
                    return FSM.Create(Content, FSMStateType.Stand);
                }
            }

            return this;
        }

        /// <summary>
        /// Returns true when a section skill was chosen, even if CanCast then fails. It returns
        /// false when there are no sections, the lookup fails, or the current skill refuses
        /// interruption.
        /// </summary>
        private bool _CastAttackSkill()
        {
            if (null == Content.GetCharacterData().AttackSections)
            {
                return false;
            }

            bool nextSection = false;
            if (null == _skill)
            {
                nextSection = true;
            }
            else if (_skill.Interrupt(false))
            {
                // When chaining, collision is restored the same way _OnExit does before the next
                // section's skill possibly disables it again.
                if (!_skill.IsDetectCollisions)
                {
                    Content.HitWithOthers = true;
                }
                ++Content.AttackSection;

                nextSection = true;
            }

            if (nextSection)
            {
                // AttackSection is used directly as the index, so it must lie within
                // AttackSections; with {101, 102, 103} and section 1, skill 102 is looked up.
                int skillIndex = Content.GetCharacterData().AttackSections[Content.AttackSection];
                _skill = Content.GetSkill(skillIndex);
                if (_skill == null)
                {
                    Console.Error.WriteLine("Error in attack skill index, didn't call right random for attack hero, with ID:" + skillIndex.ToString());
                    return false;
                }

                // If CanCast fails, _skill still holds the uncast skill, and the next tick's
                // IsEffecting check decides whether to leave.
                if (_skill.CanCast())
                {
                    _skill.Cast();

                    Content.PlayAttackAction(_skill.ActionName, _skill.IsUseAttackSpeed);

                    if (_skill.HideWeapon)
                    {
                        Content.WeaponVisible = false;
                    }

                    if (!_skill.IsDetectCollisions)
                    {
                        Content.HitWithOthers = false;
                    }

                    if (_skill.IsAutoRotate)
                    {
                        // The search direction is the manual move direction while the player is
                        // steering, otherwise the current facing.
                        Vector3 direction = (!Content.IsManuallyMoving()) ? Content.GetForward() : Content.GetManuallyMoveDirection();

                        _targetList.Clear();
                        _selector.Reset();
                        _selector.Direction = direction;

                        SkillReceiverCollector.Collect(Content,
                                                       _skill.TargetType,
                                                       EffectAreaType.Circle,
                                                       _skill.SearchTargetRadius,
                                                       _skill.AreaRange,
                                                       _skill.AreaHeight,
                                                       _targetList,
                                                       _selector);

                        var target = _selector.GetSelectedReceiver();
                        // The character turns toward the selected receiver only when GetMaxCos
                        // exceeds 1 - 2 × SearchTargetRange; with SearchTargetRange 0.25 that
                        // bound is 0.5. Otherwise it faces the search direction.
                        if ((target != null) && _selector.GetMaxCos() > 1f - (_skill.SearchTargetRange * 2f))
                        {
                            direction = target.GetSkillParticipantPosition() - Content.GetPosition();
                        }
                        Content.SetRotationH(direction);

                        _targetList.Clear();
                    }
                }
            }

            return nextSection;
        }

        /// <summary>
        /// The state is left only for a ChargeSkillEvent and only when the running skill, if any,
        /// can be interrupted; anything else keeps this state.
        /// </summary>
        private FSM_State _ChargeSkill(Event e)
        {
            if (null != _skill)
            {
                if (!_skill.CanInterrupt())
                    return this;
            }

            ChargeSkillEvent chargeEvent = e as ChargeSkillEvent;
            if (chargeEvent != null)
            {
                return FSM.Create(Content, FSMStateType.ChargeSkill);
            }

            return this;
        }

        private FSM_State _CastSkill(Event e)
        {
            if (null != _skill)
            {
                if (!_skill.CanInterrupt())
                    return this;
            }

            CastSkillEvent castEvent = e as CastSkillEvent;

            if (castEvent != null)
            {
                return FSM.Create(Content, FSMStateType.CastSkill);
            }

            return this;
        }

        /// <summary>
        /// Only an interrupt for the running skill's ID counts. A forced one returns to Stand at
        /// once, while a non-forced one leaves the switch to the next tick's IsEffecting check.
        /// </summary>
        private FSM_State _InterruptSkill(Event e)
        {
            InterruptSkillEvent interruptEvent = e as InterruptSkillEvent;

            if (null != _skill && interruptEvent != null && interruptEvent.SkillID == _skill.ID)
            {
                if (interruptEvent.Force)
                {
                    _skill.Interrupt(true);
                    return FSM.Create(Content, FSMStateType.Stand);
                }
                else
                {
                    _skill.Interrupt(false);
                }
            }

            return this;
        }
    }
}
