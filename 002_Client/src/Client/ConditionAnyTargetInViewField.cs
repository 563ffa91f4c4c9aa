/*
 * Decides whether any stage unit of the descriptor's object types can be seen by the target unit's
 * character, or, when object type 9 is requested, whether the target's master is a battle unit
 * with an active character. Initialisation finds the target unit and its character, and takes the
 * view radius and angle either from that character's data or from the descriptor. It runs at build
 * completion and again on each evaluation until the target is found. Evaluation then passes every
 * requested transform object to one checker delegate built in the constructor, which records a
 * match in the shared _result field. Recycling clears the found state so the next use initialises
 * again.
 */
using System;
using System.Linq;
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;

namespace Client
{
    public class ConditionAnyTargetInViewField : Unique.Condition<AnyTargetInViewFieldDescriptor>
    {
        /// <summary>
        /// Built once in the constructor and not cleared on recycle. It reads the instance fields
        /// each time it runs, so it sees the current target, actor, radius and angle.
        /// </summary>
        Func<Unique.ITransformObject, bool> _targetChecker;

        private bool _result;
        private bool _initialised;
        private BattleStageUnit _target;
        private Character.Character _actor;
        private float _radius;
        /// <summary>
        /// Passed unchanged, with _radius, to AIHelper.CheckInViewField.
        /// </summary>
        private float _angle_0_1;

        public ConditionAnyTargetInViewField()
            : base()
        {
            _InitTargetChecker();
        }

        protected override bool _CalculateImpl()
        {
            // While the target is unknown, each evaluation retries initialisation and reports
            // completeWhenError for that tick, even if the retry succeeded. The real check starts
            // on the next evaluation.
            if (!_initialised)
            {
                _TryInitialise();
                return _descriptor.completeWhenError;
            }

            // Cleared here because the checker only ever sets it to true.
            _result = false;

            // A valid master of the target counts as a match on its own, and the iteration below
            // is then skipped.
            if (_descriptor.objectTypes.Contains(9))
            {
                Client.StageUnits.BattleStageUnit target = _target.GetMaster() as Client.StageUnits.BattleStageUnit;
                
                _result = target != null && target.ClientCharacter != null && target.ClientCharacter.IsActive();
            }

            if (!_result && _actor != null)
            {
                // _actor can still be null if the target had no client character, and then nothing
                // is iterated.
                ClientStageUnitManager.Instance.IterateTransformObjects(_descriptor.objectTypes, _targetChecker);
            }

            return _result;
        }

        protected override void _OnBuildCompleted()
        {
            _TryInitialise();
        }

        public override void OnPreRecycle()
        {
            _result = false;
            _initialised = false;
            _target = null;
            _actor = null;
            _radius = 0f;
            _angle_0_1 = 0f;

            base.OnPreRecycle();
        }

        /// <summary>
        /// Safe to call again: it returns early once both target and actor are known, and only
        /// marks itself initialised once the target has been found.
        /// </summary>
        private void _TryInitialise()
        {
            if (_target != null && _actor != null)
            {
                return;
            }

            if (_target == null)
            {
                _target = _state.Finder.GetActor(_descriptor.target) as BattleStageUnit;
            }

            if (_target != null)
            {
                _actor = _target.ClientCharacter;
            }

            // With useSelf and no actor, radius and angle keep their earlier values, which are 0
            // after a recycle.
            if (_descriptor.useSelf)
            {
                if (_actor != null)
                {
                    _radius = _actor.GetCharacterData().ViewFieldRadius.Value;
                    _angle_0_1 = _actor.GetCharacterData().ViewFieldDegree.Value;
                }
            }
            else
            {
                _radius = _descriptor.specifyDistance;
                _angle_0_1 = _descriptor.specifyAngle_0_1;
            }

            // Only the target decides this, so the condition can count as initialised with a null
            // actor.
            _initialised = _target != null;
        }

        void _InitTargetChecker() 
        {
            _targetChecker = delegate(ITransformObject obj)
            {
                // The target itself is never counted as a match.
                if (_target != obj)
                {
                    Character.Character character = ClientStageUnitManager.Instance.GetCharacter(obj);

                    // An object with a character must be active, not in WaitForEncounter, in a
                    // camp accepted by targetTypes relative to the actor's camp, and inside the
                    // actor's view field. Objects with no character skip these tests and go
                    // straight to the type check.
                    if (character != null)
                    {
                        if (!character.IsActive())
                        {
                            return true;
                        }

                        if (character.GetFSMState() == Character.FSMStateType.WaitForEncounter)
                        {
                            return true;
                        }

                        if (!EffectData.IsTarget(_descriptor.targetTypes, _actor.Camp, character.Camp))
                        {
                            return true;
                        }

                        if (!AIHelper.CheckInViewField(_actor, character, _radius, _angle_0_1, 10f))
                        {
                            return true;
                        }
                    }

                    // A monster matches only when the bit for its filtered type is set in
                    // acceptedMonsterTypeMask. For example, type 3 gives filter 8 (1 << 3), which
                    // passes a mask of 0b1000 and fails a mask of 0b0110. Type Count is skipped
                    // without a match.
                    if (obj is Client.StageUnits.Monster)
                    {
                        TargetObjectFilteredType type = AIHelper.GetTargetObjectFilteredType(obj);
                        if (type == TargetObjectFilteredType.Count)
                        {
                            return true;
                        }

                        int filter = 1 << (int)type;
                        if ((filter & _descriptor.acceptedMonsterTypeMask) != 0)
                        {
                            _result = true;
                        }
                    }
                    else
                    {
                        _result = true;
                    }

                    // Returns true for an object that did not match and false once a match has
                    // been recorded.
                    return !_result;
                }

                return true;
            };

        }
    }
}
