/*
 * Runs one skill cast for a character, from the CastSkill event that enters the state until the
 * skill stops, is interrupted, or an event hands control to another state. _OnEnter clears the
 * previous skill and runs _CastSkill, which looks the skill up, casts it, plays its attack action,
 * turns toward a target and may hide the weapon or turn off collisions. Each tick recasts looping
 * skills, applies automatic or player-driven movement and rotation, and syncs model visibility.
 * _OnExit undoes the visibility and collision changes and force-interrupts the skill. A null
 * _skill means nothing is being cast, and the next tick returns to Stand.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique.FSM;
using Unique.Skill;
using Event = Unique.FSM.Event;
using State = Unique.FSM.FiniteStateMachine<Client.Character.Character>.State;

namespace Client.Character
{
    public class CastSkillState : FSMState
    {
        /// <summary>
        /// The skill being cast, or null when the entering event could not cast one.
        /// </summary>
        private Skill _skill;
        /// <summary>
        /// Whether a new run starts when the current one stops effecting. StopLoopSkill and soft
        /// InterruptSkill events clear it, so the run in progress finishes with no further run.
        /// </summary>
        private bool _isLoop;
        private List<ISkillReceiver> _targetList;
        /// <summary>
        /// Reset and given a new Direction before every search; its selected receiver and largest
        /// cosine decide the facing in _AutoRotate.
        /// </summary>
        private MinAngleSkillReceiverSelector _selector;

        private CastSkillState(Character content)
            : base(content, FSMStateType.CastSkill)
        {
            _targetList = new List<ISkillReceiver>();
            _selector = new MinAngleSkillReceiverSelector();
        }

        internal static FSMState Create(Character content)
        {
            return new CastSkillState(content);
        }

        public Skill GetSkill()
        {
            return _skill;
        }

        /// <summary>
        /// True once looping is off, either because the skill does not loop or because a stop-loop
        /// or soft interrupt cleared it.
        /// </summary>
        public bool IsLoopEnd()
        {
            return !_isLoop;
        }

        protected override void _OnReset()
        {

        }

        /// <summary>
        /// Instances are reused through FSM's cache, so both fields are cleared before the entering
        /// event is applied.
        /// </summary>
        protected override void _OnEnter(Event e, State lastState)
        {
            _skill = null;
            _isLoop = false;

            _CastSkill(e);
        }

        protected override void _OnExit(Event e, State nextState)
        {
            // Leaving by any route restores the character. Nothing is done when no skill was cast.
            if (_skill != null)
            {
                if (!Content.ModelVisible)
                {
                    Content.ModelVisible = true;
                }

                if (!Content.WeaponVisible)
                {
                    Content.WeaponVisible = true;
                }

                // Collisions come back only for skills that had them turned off in _CastSkill.
                if (!_skill.IsDetectCollisions)
                {
                    Content.HitWithOthers = true;
                }

                if (_skill.IsLoop || _skill.NeedStopSFX)
                {
                    Content.StopSFX();
                }

                _skill.Interrupt(true);
                _skill.LoopCount = 0;
                _skill = null;
            }
        }

        protected override State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                // Forced actions and rooting end the cast at once, so the skill is
                // hard-interrupted before the new state is returned.
                case FSMEventType.ForceAction:
                    if (_skill != null)
                    {
                        _skill.Interrupt(true);
                    }

                    return FSM.Create(Content, FSMStateType.ForceAction);

                case FSMEventType.Rooted:
                    if (_skill != null)
                    {
                        _skill.Interrupt(true);
                    }

                    return new RootedState(Content);

                case FSMEventType.ChargeSkill:
                    return _ChargeSkill(e);

                case FSMEventType.CastSkill:
                    return _CastSkill(e);

                case FSMEventType.InterruptSkill:
                    return _InterruptSkill(e);

                case FSMEventType.StopLoopSkill:
                    return _StopLoopSkill(e);

                // No interrupt here; _OnExit interrupts the skill on the way out.
                case FSMEventType.BeKilled:
                    return FSM.Create(Content, FSMStateType.Dead);

                case FSMEventType.Attack:
                    return _CastAttackSkill(e);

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

            // When a run stops effecting, a looping skill that can still be cast starts its next
            // run, counted in LoopCount (the third run sets it to 3). Otherwise the cast is over.
            if (!_skill.IsEffecting)
            {
                if (_isLoop && _skill.CanCast())
                {
                    _skill.LoopCount += 1;
                    _skill.Cast();

                    Content.PlayAttackAction(_skill.ActionName, _skill.IsUseAttackSpeed, 0.2f);

                    _AutoRotate();
                }
                else
                {
                    return FSM.Create(Content, FSMStateType.Stand);
                }
            }

            // Auto-move pushes along the current facing for only the part of the tick inside the
            // skill's auto-move window. With AutoMoveSpeed 10 and 0.05 s left of a 0.1 s tick, the
            // step is 0.5, and an attack speed of 1.2 makes it 0.6.
            if (_skill.NeedAutoMove())
            {
                float p = _GetAutoMoveDeltaTime(deltaTime);
                float moveMag = _skill.AutoMoveSpeed * p;
                if (_skill.IsUseAttackSpeed)
                {
                    moveMag *= Content.GetSkillAttackSpeed();
                }
                if (_skill.IsUseChargeAutoMoveSpeed)
                {
                    moveMag *= _skill.ChargeArg;
                }

                Vector3 moveValue = Content.GetForward() * moveMag;
                Content.PhysicsMove(moveValue);

                if (_skill.IsManuallyRotate)
                {
                    Content.RotateToH(Content.GetManuallyMoveDirection(), _skill.ManuallyRotateDelay);
                }
            }
            else if (Content.IsManuallyMoving())
            {
                // Without auto-move, player input moves and turns the character only as far as the
                // skill permits. The step is ManuallyMoveSpeed × deltaTime, scaled by attack speed
                // when the skill uses it.
                if (_skill.IsManuallyMove)
                {
                    float moveMag = _skill.ManuallyMoveSpeed * deltaTime;
                    if (_skill.IsUseAttackSpeed)
                    {
                        moveMag *= Content.GetSkillAttackSpeed();
                    }

                    Vector3 moveValue = Content.GetManuallyMoveDirection() * moveMag;
                    Content.PhysicsMove(moveValue);
                }
                if (_skill.IsManuallyRotate)
                {
                    Content.RotateToH(Content.GetManuallyMoveDirection(), _skill.ManuallyRotateDelay);
                }
                // While the player steers, a soft interrupt is tried every tick; when it reports
                // true, the cast ends.
                if (_skill.Interrupt(false))
                {
                    return FSM.Create(Content, FSMStateType.Stand);
                }
            }

            _UpdateModelVisible();

            return this;
        }

        /// <summary>
        /// Handles a CastSkillEvent on entry and while casting. Repeating the current skill's ID
        /// only restores looping, for example after a StopLoopSkill. A different ID replaces this
        /// state with a fresh one when the current skill can be interrupted; that state's _OnEnter
        /// casts from the event it enters with. Otherwise the request is ignored.
        /// </summary>
        private State _CastSkill(Event e)
        {
            CastSkillEvent castSkillEvent = e as CastSkillEvent;
            if (castSkillEvent != null)
            {
                if (_skill != null)
                {
                    if (castSkillEvent.SkillID == _skill.ID)
                    {
                        _isLoop = _skill.IsLoop;
                    }
                    else if(_skill.CanInterrupt())
                    {
                        return new CastSkillState(Content);
                    }
                }

                if (_skill == null)
                {
                    Skill skill = Content.GetSkill(castSkillEvent.SkillID, true);
                    if (skill != null && skill.CanCast())
                    {
                        _skill = skill;
                        _isLoop = _skill.IsLoop;
                        // Counts runs of this cast starting at 1; _DoTick adds one per recast and
                        // _OnExit sets it back to 0.
                        _skill.LoopCount = 1;
                        _skill.Cast();

                        Content.PlayAttackAction(_skill.ActionName, _skill.IsUseAttackSpeed, 0.2f);

                        _AutoRotate();
                        if (_skill.HideWeapon)
                        {
                            Content.WeaponVisible = false;
                        }
                        if (!_skill.IsDetectCollisions)
                        {
                            Content.HitWithOthers = false;
                        }
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Only events naming the current skill apply. A soft interrupt also stops looping, and
        /// _DoTick returns to Stand once the skill stops effecting.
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
                _isLoop = false;
            }
            return this;
        }

        private State _StopLoopSkill(Event e)
        {
            StopLoopSkillEvent stopLoopSkillEvent = e as StopLoopSkillEvent;
            if (_skill != null && stopLoopSkillEvent != null && stopLoopSkillEvent.SkillID == _skill.ID)
            {
                _isLoop = false;
            }
            return this;
        }

        /// <summary>
        /// With no skill or an interruptible one, any ChargeSkillEvent moves to ChargeSkill, which
        /// performs the charge in its own _OnEnter.
        /// </summary>
        private State _ChargeSkill(Event e)
        {
            if (_skill != null && !_skill.CanInterrupt())
            {
                return this;
            }

            ChargeSkillEvent chargeSkillEvent = e as ChargeSkillEvent;
            if (chargeSkillEvent != null)
            {
                return FSM.Create(Content, FSMStateType.ChargeSkill);
            }
            return this;
        }

        /// <summary>
        /// A basic attack cuts in only when no skill is active or the active one can be
        /// interrupted.
        /// </summary>
        private State _CastAttackSkill(Event e)
        {
            if (_skill != null && !_skill.CanInterrupt())
            {
                return this;
            }
            return FSM.Create(Content, FSMStateType.Attack);
        }

        /// <summary>
        /// The search starts from the input direction while the player steers, and from the current
        /// facing otherwise. A receiver is faced only when its cosine to that direction exceeds 1 −
        /// 2 × SearchTargetRange. With a range of 0.25 the bound is 0.5, so only targets within 60°
        /// are faced; otherwise the start direction is kept.
        /// </summary>
        private void _AutoRotate()
        {
            if (_skill != null && _skill.IsAutoRotate)
            {
                Vector3 d = Content.IsManuallyMoving() ? Content.GetManuallyMoveDirection() : Content.GetForward();

                _targetList.Clear();
                _selector.Reset();
                _selector.Direction = d;

                SkillReceiverCollector.Collect(Content,
                        _skill.TargetType,
                        EffectAreaType.Circle,
                        _skill.SearchTargetRadius,
                        _skill.AreaRange,
                        _skill.AreaHeight,
                        _targetList, _selector);

                ISkillReceiver receiver = _selector.GetSelectedReceiver();
                if (receiver != null && _selector.GetMaxCos() > 1.0f - _skill.SearchTargetRange * 2.0f)
                {
                    d = receiver.GetSkillParticipantPosition() - Content.GetPosition(Space.World);
                }

                Content.SetRotationH(d);

                // Emptied so the list holds no receivers between casts.
                _targetList.Clear();
            }
        }

        /// <summary>
        /// Writes ModelVisible only when it differs from what NeedHideModel asks for.
        /// </summary>
        private void _UpdateModelVisible()
        {
            if (_skill != null)
            {
                if (_skill.NeedHideModel())
                {
                    if (Content.ModelVisible)
                    {
                        Content.ModelVisible = false;
                    }
                }
                else
                {
                    if (!Content.ModelVisible)
                    {
                        Content.ModelVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the share of this tick inside the auto-move window, between 0 and deltaTime.
        /// With AutoMoveEndTime 0.5 and CurrentTime 0.45, a 0.1 tick gives 0.05. Once CurrentTime
        /// passes 0.5, the negative remainder clamps to 0.
        /// </summary>
        private float _GetAutoMoveDeltaTime(float deltaTime)
        {
            if (_skill != null)
            {
                float leftTime = _skill.AutoMoveEndTime - _skill.CurrentTime;
                return Math.Min(deltaTime, Math.Max(0.0f, leftTime));
            }
            return 0.0f;
        }
    }
}
