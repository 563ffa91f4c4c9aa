/*
 * Holds a character in a skill's charge phase. _OnEnter charges the skill named by the entering
 * ChargeSkillEvent, plays its charge action and may hide the weapon. Each tick lets the player
 * move and turn if the skill allows it. The state returns to Stand when there is no skill or
 * charging has stopped. It moves to CastSkill when an allowed cast of the same skill arrives.
 * _OnExit shows the weapon again.
 */
using UnityEngine;
using Unique.FSM;
using Unique.Skill;
using Event = Unique.FSM.Event;
using State = Unique.FSM.FiniteStateMachine<Client.Character.Character>.State;

namespace Client.Character
{
    public class ChargeSkillState : FSMState
    {
        private Skill _skill;

        private ChargeSkillState(Character content)
            : base(content, FSMStateType.ChargeSkill)
        {
        }

        internal static FSMState Create(Character content)
        {
            return new ChargeSkillState(content);
        }

        public Skill GetSkill()
        {
            return _skill;
        }

        protected override void _OnReset()
        {

        }

        protected override void _OnEnter(Event e, State lastState)
        {
            // Cleared first because instances are reused through FSM's cache. A rejected charge
            // leaves _skill null, and the next tick returns to Stand.
            _skill = null;
            _ChargeSkill(e);
        }

        protected override void _OnExit(Event e, State nextState)
        {
            if (_skill != null)
            {
                if (!Content.WeaponVisible)
                {
                    Content.WeaponVisible = true;
                }
                _skill = null;
            }
        }

        protected override State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                // Forced actions and rooting stop the charge before handing over.
                case FSMEventType.ForceAction:
                    if (_skill != null)
                    {
                        _skill.StopCharge();
                    }

                    return FSM.Create(Content, FSMStateType.ForceAction);

                case FSMEventType.Rooted:
                    if (_skill != null)
                    {
                        _skill.StopCharge();
                    }

                    return new RootedState(Content);

                case FSMEventType.InterruptSkill:
                    return _InterruptSkill(e);

                case FSMEventType.CastSkill:
                    return _CastSkill(e);

                case FSMEventType.BeKilled:
                    return FSM.Create(Content, FSMStateType.Dead);

                default:
                    return this;
            }
        }

        protected override State _DoTick(float deltaTime)
        {
            if (_skill == null)
            {
                return FSM.Create(Content, FSMStateType.Stand);
            }

            // Leaves as soon as the skill reports that charging has ended, whatever ended it.
            if (!_skill.IsCharging)
            {
                return FSM.Create(Content, FSMStateType.Stand);
            }

            if (Content.IsManuallyMoving())
            {
                if (_skill.IsChargeMove)
                {
                    // Steps ChargeMoveSpeed × deltaTime along the input; a speed of 4 over a 0.05
                    // s tick moves 0.2.
                    Vector3 moveValue = Content.GetManuallyMoveDirection() * _skill.ChargeMoveSpeed * deltaTime;
                    Content.PhysicsMove(moveValue);
                }

                if (_skill.IsChargeRotate)
                {
                    Content.RotateToH(Content.GetManuallyMoveDirection(), _skill.ChargeRotateDelay);
                }
            }

            return this;
        }

        /// <summary>
        /// Only a cast of the skill being charged, and only when CanCast allows it, releases the
        /// charge. The new CastSkillState performs the cast in its _OnEnter.
        /// </summary>
        private State _CastSkill(Event e)
        {
            CastSkillEvent castSkillEvent = e as CastSkillEvent;
            if (_skill != null && castSkillEvent != null && castSkillEvent.SkillID == _skill.ID && _skill.CanCast())
            {
                return FSM.Create(Content, FSMStateType.CastSkill);
            }
            return this;
        }

        private State _ChargeSkill(Event e)
        {
            ChargeSkillEvent chargeSkillEvent = e as ChargeSkillEvent;
            if (chargeSkillEvent != null)
            {
                Skill skill = Content.GetSkill(chargeSkillEvent.SkillID, true);
                // Skills marked IsPreCharge are never charged here.
                if (skill != null && !skill.IsPreCharge && skill.CanCharge())
                {
                    _skill = skill;
                    _skill.Charge();
                    if (_skill.HideWeapon)
                    {
                        Content.WeaponVisible = false;
                    }
                    Content.PlayAttackAction(_skill.ChargeActionName, _skill.IsUseAttackSpeed, 0.2f);
                }
            }
            return this;
        }

        /// <summary>
        /// Events for other skills are ignored. A soft interrupt keeps the state, and the tick
        /// leaves once charging stops.
        /// </summary>
        private State _InterruptSkill(Event e)
        {
            InterruptSkillEvent interruptSkillEvent = e as InterruptSkillEvent;
            if (_skill != null && interruptSkillEvent != null && interruptSkillEvent.SkillID == _skill.ID)
            {
                if (interruptSkillEvent.Force)
                {
                    _skill.Interrupt(true);

                    return FSM.Create(Content, FSMStateType.Stand);
                }

                _skill.Interrupt(false);
            }
            return this;
        }
    }
}
