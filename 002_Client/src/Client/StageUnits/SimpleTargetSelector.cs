/*
 * Holds a pooled target selector and a set of stage-unit actions built on ActionBase.
 * SimpleTargetsSelector drops dead, destroyed and waiting units, keeps the candidates that share
 * the highest positive priority, and hands that group to a tie-break strategy chosen by index from
 * a factory table. Most actions do their work in _OnStart and call _Complete at once, or interrupt
 * on bad input. AutoFightMove, CastNormalAttack and CyberMove instead work per frame in _Tick.
 * These three release helpers or send a stop-move event when they are interrupted or recycled, so
 * a reused instance starts from a clean state.
 */
using System.Collections.Generic;
using UnityEngine;
using Metadata;
using Unique;
using Client.Character;
using Unique.StageUnits;


namespace Client.StageUnits
{
    public class SimpleTargetsSelector : IPoolItem, ITargetSelector
    {
        /// <summary>
        /// Shared by every selector: Create spawns from it and Dispose recycles into it, so one
        /// instance is reused across owners and descriptors.
        /// </summary>
        private static Pool<SimpleTargetsSelector> _pool = new Pool<SimpleTargetsSelector>(() => { return new SimpleTargetsSelector(); }, 8, false);

        private BattleStageUnit _owner = null;
        private SelectTargetData _desc = null;
        private SamePrioritiedSelector _furtherSelector = null;
        /// <summary>
        /// The position of each lambda is its strategy number, read from
        /// desc.furtherSelectStrategy. Reordering entries changes which tie-break a stored index
        /// means: 0 builds NearestInSamePrioritied and 9 builds ObjectTypeWeightedInSamePrioritied.
        /// </summary>
        private static System.Func<BattleStageUnit, SelectTargetData, SamePrioritiedSelector>[] _factory = new System.Func<BattleStageUnit, SelectTargetData, SamePrioritiedSelector>[]
                                                    {
                                                            (owner, desc) => { return new NearestInSamePrioritied(owner, desc);},
                                                            (owner, desc) => { return new DistanceWeightedInSamePrioritied(owner, desc);},
                                                            (owner, desc) => { return new FarthestInSamePriorited(owner, desc);},
                                                            (owner, desc) => { return new MaxHpInSamePriorited(owner, desc);},
                                                            (owner, desc) => { return new MinHpInSamePriorited(owner, desc);},
                                                            (owner, desc) => { return new MaxHpPercentInSamePriorited(owner, desc);},
                                                            (owner, desc) => { return new MinHpPercentInSamePriorited(owner, desc);},
                                                            (owner, desc) => { return new HpWeightedInSamePriorited(owner, desc);},
                                                            (owner, desc) => { return new CareerWeightedInSamePrioritied(owner, desc);},
                                                            (owner, desc) => { return new ObjectTypeWeightedInSamePrioritied(owner, desc);}
                                                    };
        //-----------------------------------------------------------------------------------
        private SimpleTargetsSelector()
        {
        }

        /// <summary>
        /// Takes an instance from the pool and rebinds it to owner and desc. Callers must Dispose
        /// it to return it to the pool.
        /// </summary>
        public static SimpleTargetsSelector Create(BattleStageUnit owner, SelectTargetData desc)
        {
            var selector = _pool.Spawn();
            selector._Initialize(owner, desc);
            return selector;
        }

        //IPoolItem
        public void OnPreRecycle()
        {
        }
        //ITargetSelector
        public void Dispose()
        {
            // OnPreRecycle clears nothing, so the fields keep their old values until the next
            // Create rebinds them.
            _pool.Recycle(this);
        }

        public void _Initialize(BattleStageUnit owner, SelectTargetData desc)
        {
            _owner = owner;
            _desc = desc;

            // The valid range is 0 to _factory.Length - 1, that is 0..9. Any other value only logs
            // an error and builds no new strategy.
            var factoryIndex = desc.furtherSelectStrategy;
            if (factoryIndex >= 0 && factoryIndex < _factory.Length)
            {
                // A fresh strategy object is built on every initialisation and bound to the same
                // owner and descriptor.
                _furtherSelector = _factory[factoryIndex].Invoke(owner, desc);
            }
            else
            {
                global::Console.Error.WriteLine("choose strategy out of border, idx is {0}, actor is {1}", desc.furtherSelectStrategy, _owner);
            }
        }

        /// <summary>
        /// Narrows the candidates to the top-priority group, then lets the strategy pick one.
        /// Returns true only when a main target was chosen. result is always a new SelectResult,
        /// with mainTarget left null on failure.
        /// </summary>
        public bool Select(out SelectResult result, List<ITransformObject> candidates, object caller)
        {
            List<ITransformObject> validObjects = null;
            _SimpleAnalysis(out validObjects, candidates);

            result = new SelectResult();

            // Null when no strategy has been built for this instance; selection then returns
            // false.
            if (_furtherSelector != null)
            {
                result.mainTarget = _furtherSelector.Select(validObjects, caller);
                return !(result.mainTarget == null);
            }

            return false;
        }

        /// <summary>
        /// Gathers every object whose priority ties the highest value seen so far. Example:
        /// priorities 2, 5, 5, 3 give [a], then a clear and [b] on the first 5, then [b, c], and 3
        /// is skipped, so the list ends as the two 5s.
        /// </summary>
        private void _SimpleAnalysis(out List<ITransformObject> samePriorited, List<ITransformObject> objects)
        {
            samePriorited = new List<ITransformObject>();
            // Starting at 0 means only positive priorities can enter the list. Negative infinity
            // from _GetPriority, and any negative value, is neither above nor approximately equal
            // to 0.
            float highest = 0f;

            for( int i = 0; i < objects.Count; ++i )
            {
                var obj = objects[i];

                // Only battle units with a client character are checked for liveness; other
                // transform objects go straight to priority scoring.
                var stageUnit = obj as BattleStageUnit;
                if (stageUnit != null)
                {
                    var character = stageUnit.ClientCharacter;
                    if (character != null)
                    {
                        if (character.IsDead() || character.IsDestroyed)
                            continue;

                        // Units in the WaitForEncounter state are skipped the same way as dead or
                        // destroyed ones.
                        if (character.GetFSMState() == FSMStateType.WaitForEncounter)
                            continue;
                    }
                }

                var priority = _GetPriority(obj);

                // Mathf.Approximately lets floats that differ only by rounding join the same
                // group. A strictly higher value restarts the group.
                if (priority > highest || Mathf.Approximately(priority, highest))
                {
                    if (priority > highest)
                        samePriorited.Clear();

                    highest = priority;
                    samePriorited.Add(obj);
                }
            }
        }

        /// <summary>
        /// Looks up the descriptor's priority for the object's filtered type. The Count sentinel
        /// and a priority of about 0 both map to negative infinity, which _SimpleAnalysis never
        /// accepts.
        /// </summary>
        private float _GetPriority(ITransformObject obj)
        {
            var type = AIHelper.GetTargetObjectFilteredType(obj);
            
            if(type == TargetObjectFilteredType.Count)
                return float.NegativeInfinity;

            var priority = _desc.priorities.Get(type);
            if (Mathf.Approximately(priority, 0f))
                return float.NegativeInfinity;

            return priority;
        }
    }

    //---------------------------------------------------------------------------
    public class ChangePalletState : ActionBase<ChangePalletStateDescriptor>
    {
        protected override void _OnStart()
        {
            // Assumes the owner is a PalletUnit. A refused state change is only logged, and the
            // action completes either way.
            var palletUnit = _owner as PalletUnit;
            if (!palletUnit.ChangeState(_descriptor.option, _descriptor.changeArgument))
            {
                global::Console.Error.WriteLine("fail to change the state of {0}(info:option={1},arg={2})", _owner.ObjectData.ToString(), _descriptor.option, _descriptor.changeArgument);
            }
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //---------------------------------------------------------------------------
    public class LoadPassenger : ActionBase<LoadPassengerDescriptor>
    {
        protected override void _OnStart()
        {
            var pallet = _owner as PalletUnit;

            // If load is set and count is non-zero, gathers loadable characters of the
            // descriptor's types and loads them in one call. If load is set and count is 0,
            // nothing happens. If load is clear, the pallet is unloaded. The action completes in
            // every case.
            if (_descriptor.load && _descriptor.count != 0)
            {
                var container = new List<Client.Character.Character>();
                GameStageUnitManager.Instance.IterateTransformObjects( _descriptor.types,
                    iterObject =>
                    {
                        if (pallet.Loadable((iterObject as BattleStageUnit).ClientCharacter))
                        {
                            container.Add((iterObject as BattleStageUnit).ClientCharacter);
                            // A negative count means no limit. Otherwise the callback returns
                            // false once count characters are held. Example: with count 2, the
                            // second loadable unit makes Count 2, and 2 < 2 is false.
                            return _descriptor.count < 0 || container.Count < _descriptor.count;
                        }
                        // Units that cannot be loaded are passed over and the callback keeps
                        // returning true.
                        return true;
                    }
                );
                pallet.LoadPassenger(container);

            }
            else if(!_descriptor.load)
            {
                pallet.UnloadPassenger();
            }

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
    //--------------------------------------------------------------------------

    public class PetTransform : ActionBase<PetTransformDescriptor>
    {
        protected override void _OnStart()
        {
            var pet = _owner as PetUnit;

            if (pet == null)
            {
                global::Console.Error.WriteLine("pet we transform to must be PetUnit");
                _Complete();
                return;
            }

            var realPet = pet.pet;
            if (realPet == null)
            {
                global::Console.Error.WriteLine("pet must not be null before transform");
            }
            else if (_descriptor.templateID > 0)
            {
                realPet.SetTransformPetId(_descriptor.templateID);
                realPet.LoadTransformPet();
            }
            else
            {
                realPet.SetTransformPetId(0);
                realPet.UnloadTransformPet();
            }

            // Runs even when realPet is null, so the AI and pet skills are reloaded after every
            // branch that gets past the PetUnit check.
            pet.LoadAIAuto();
            pet.ReloadPetSkill();
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //--------------------------------------------------------------------------
    public class AutoFightMove : ActionBase<AutoFightMoveDescriptor>
    {
        PlayerUnit _player = null;

        protected override void _OnStart()
        {
            // Nothing in this class calls _Complete. The behaviour runs until the action is
            // interrupted or recycled.
            _player = _owner as PlayerUnit;
        }

        protected override void _Tick(float deltaTime)
        {
            // A host player's behaviour ticks only while the host controller is enabled and its
            // host player is this player. OutOfControl changes that value through SetHostPlayer.
            // Any other player ticks every frame.
            if (_player is HostPlayerUnit)
            {
                if (HostPlayerController.IsEnable() && HostPlayerController.GetHostPlayer() == _player.player)
                {
                    _player.autoFight.TickBehaviour(deltaTime);
                }
            }
            else
            {
                _player.autoFight.TickBehaviour(deltaTime);
            }
        }

        protected override void _OnCompleted()
        {
        }

        protected override void _OnInterrupt()
        {
            _StopMove();
        }

        private void _StopMove()
        {
            // _player is null when the action is recycled before _OnStart ran, so no event is sent
            // then.
            if (_player != null)
            {
                _player.player.InputFSMEvent(StopMoveEvent.Create());
            }
        }

        protected override void _PrepareRecycle()
        {
            _StopMove();
            _player = null;
        }
    }

    //--------------------------------------------------------------------------
    public class CastNormalAttack : ActionBase<CastNormalAttackDescriptor>
    {
        private MoveHelper _moveHelper = null;
        /// <summary>
        /// Switches _Tick from the approach phase driven by MoveHelper to the attack phase driven
        /// by the cast helper. It turns true once, when the stop distance is reached.
        /// </summary>
        private bool _castingSection = false;

        private Unique.Skill.ISkillReceiver _target = null;
        /// <summary>
        /// Computed once in _OnStart, so later radius changes are not picked up.
        /// </summary>
        private float _sqrStopDistance = 0;
        private ICastSkillHelper _castNormalAttackHelper = null;

        protected override void _OnStart()
        {
            var actor = (_owner as BattleStageUnit).ClientCharacter;

            // The cast helper is created first, then the move helper and the target. Any failure
            // interrupts, and _ClearUp tolerates helpers that were never created. base._OnStart
            // runs only when setup succeeded.
            if (!CastNormalAttackHelper.Create(out _castNormalAttackHelper, _owner as BattleStageUnit, _descriptor.sectionCount))
            {
                _Interrupt();
                return;
            }
            _moveHelper = MoveHelper.Create(actor);
            _target = AIHelper.GetSkillReceiver(_context.subFSM, _context.targetObject);
            if (_target == null)
            {
                _Interrupt();
                return;
            }

            // Must come after _moveHelper is set, because the distance reads the actor through it.
            _sqrStopDistance = _GetSqrStopDistance(_target);
            _castingSection = false;
            base._OnStart();
        }

        protected override void _Tick(float deltaTime)
        {
            if (_castingSection)
            {
                if (_castNormalAttackHelper.Update(deltaTime))
                {
                    _Complete();
                }
            }
            else
            {
                // Moves toward the target's current position each frame. Once in range, it turns
                // to the move direction, fires one AttackEvent and hands over to the cast helper.
                if (_moveHelper.Update(deltaTime, _target.GetSkillParticipantPosition(), _sqrStopDistance))
                {
                    _moveHelper.Actor.RotateToH(_moveHelper.MoveDirection);

                    _moveHelper.Actor.InputFSMEvent(new AttackEvent());
                    _castingSection = true;
                }
            }

            base._Tick(deltaTime);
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

        protected override void _PrepareRecycle()
        {
            _ClearUp();
            _castingSection = false;
            _target = null;
            _sqrStopDistance = 0;
        }

        /// <summary>
        /// The null checks let this run from completion, interruption and recycling without
        /// disposing a helper twice.
        /// </summary>
        private void _ClearUp()
        {
            if (_moveHelper != null)
            {
                _moveHelper.Dispose();
                _moveHelper = null;
            }

            if (_castNormalAttackHelper != null)
            {
                _castNormalAttackHelper.Dispose();
                _castNormalAttackHelper = null;
            }
        }

        /// <summary>
        /// The stop distance is 80% of the first attack section's skill radius, plus both
        /// participants' radii, squared. Example: AreaRadius 2.5, target radius 0.5 and actor
        /// radius 0.5 give 2 + 0.5 + 0.5 = 3, returned as 9.
        /// </summary>
        private float _GetSqrStopDistance(Unique.Skill.ISkillReceiver target)
        {
            int[] attackSections = _moveHelper.Actor.GetCharacterData().AttackSections;
            // Only a positive id from the first attack section is looked up. A null list gives -1
            // and falls through to the error path.
            int baseSkillId = (attackSections == null? -1 : attackSections[0]);

            Unique.Skill.Skill baseSkill = null;
            if(baseSkillId > 0)
            {
                baseSkill = _moveHelper.Actor.GetSkill(baseSkillId, true);
            }
            if (baseSkill == null)
            {
                global::Console.Error.WriteLine("there must be base skill while cast simple attack, count of attackSections is " + (attackSections == null? 0 : attackSections.Length));
                // With no base skill, logs and returns positive infinity instead of a distance.
                return float.PositiveInfinity;
            }

            float casthorDistance = baseSkill.AreaRadius * 0.8f;

            if (target != null)
            {
                casthorDistance += target.GetSkillParticipantRadius();
            }

            casthorDistance += _moveHelper.Actor.GetSkillParticipantRadius();

            return casthorDistance * casthorDistance;
        }
    }

    //--------------------------------------------------------------------------
    public class CastPetCombineSkill : ActionBase<CastPetCombineSkillDescriptor>
    {
        protected override void _OnStart()
        {
            base._OnStart();

            var owner = _owner as BattleStageUnit;

            // Only a BattleStageUnit whose character is a Player passes. Anything else is logged
            // and interrupted.
            if (owner == null || !(owner.ClientCharacter is Client.Character.Player))
            {
                global::Console.Error.WriteLine("cast combineskill method must be called by player");
                _Interrupt();
                return;
            }

            PetCombineSkillTools.CastOtherPlayerPetCombineSkill(owner.ClientCharacter as Client.Character.Player);

            _Complete(); 
        }

        protected override void _PrepareRecycle()
        {

        }
    }

    //--------------------
    public class ChangeCamp : ActionBase<ChangeCampDescriptor>
    {
        protected override void _OnStart()
        {
            var stageUnit = _owner as BattleStageUnit;

            if (stageUnit == null)
            {
                global::Console.Error.WriteLine( "change camp action: owner must be battlestageunit");
                _Interrupt();
                return;
            }

            // A zero or negative duration is rejected before any camp is touched.
            if( _descriptor.duration <= 0 )
            {
                var errMsg = "change camp action: duration illegal";
                global::Console.Error.WriteLine(errMsg);
                _Interrupt();
                return;
            }

            // Camp, duration and indicator are written only on a real change. If the unit is
            // already in destCamp, its duration stays as it was and the action still completes.
            if ((int)stageUnit.ClientCharacter.Camp != _descriptor.destCamp)
            {
                // destCamp is stored as an int in the descriptor and cast here to EffectCampType.
                stageUnit.ClientCharacter.Camp = (Unique.Skill.EffectCampType)_descriptor.destCamp;
                stageUnit.ChangeCampDuration = _descriptor.duration;

                if(stageUnit.ClientCharacter.CampIndicatorType != CampIndicator.Invalid )
                {
                    ClientSpawnStageUnit.ShowCampIndicator(stageUnit);
                }
            }

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //---------------------------------------------------------------------------------
    public class ClearEngineerMagicPoint : ActionBase<ClearEngineerMagicPointDescriptor>
    {
        protected override void _OnStart()
        {
            base._OnStart();

            var playerUnit = _owner as PlayerUnit;
            // Non-engineer players are logged and interrupted before any value changes.
            if (playerUnit.player.Career != CareerType.Engineer)
            {
                global::Console.Error.WriteLine("try to clear magic point of non-engineer player");
                _Interrupt();
                return;
            }

            // Relative to the maximum (not absolute), -1 removes the whole magic point pool.
            playerUnit.player.ChangeMagicPointValue(-1f, absolute: false);
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //---------------------------------------------------------------------------------
    public class CyberMove : ActionBase<CyberMoveDescriptor>
    {
        PlayerUnit _player = null;

        protected override void _OnStart()
        {
            _player = _owner as PlayerUnit;
        }

        protected override void _Tick(float deltaTime)
        {
            // Ticks the cyber fight behaviour every frame. Nothing here completes it, and
            // completion, interruption and recycling all send a stop-move event.
            _player.cyberFight.Tick(deltaTime);
        }

        protected override void _OnCompleted()
        {
            _StopMove();
        }

        protected override void _OnInterrupt()
        {
            _StopMove();
        }

        protected override void _PrepareRecycle()
        {
            _StopMove();
            _player = null;
        }

        private void _StopMove()
        {
            if (_player != null)
            {
                _player.player.InputFSMEvent(StopMoveEvent.Create());
            }
        }
    }

    //----------------------------------
    public class DestroyEncounterPlayer : ActionBase<DestroyEncounterDescriptor>
    {
        protected override void _OnStart()
        {
            // Finds the encounter unit by the encounter gadget id. Its player is destroyed before
            // the gadget itself, and nothing happens when no such unit exists.
            var encounterGadget = ClientStageUnitManager.Instance.GetStageUnit((int)StageUnitType.Encounter, ClientStageUnitManager.GetEncounterGadgetID()) as EncounterUnit;
            if (encounterGadget != null)
            {
                var encounterPlayer = encounterGadget.encounterPlayer;
                if (encounterPlayer != null)
                {
                    GameStageUnitManager.Instance.DestroyStageUnit(encounterPlayer);
                }
                GameStageUnitManager.Instance.DestroyStageUnit(encounterGadget);
            }
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //-----------------------------
    public class DrinkPotion : ActionBase<DrinkPotionDescriptor>
    {
        protected override void _OnStart()
        {
            var hostPlayerUI = GameUIControllerManager.Instance.GetController<Client.UI.Controller.UIFightController>();
            // Potions are auto-drunk only while the fight UI exists and is visible; the action
            // completes either way.
            if (hostPlayerUI != null && hostPlayerUI.getVisible())
            {
                hostPlayerUI.AutoDrinkPotion();
            }
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //-----------------------------
    public class OpenChest : ActionBase<OpenChestDescriptor>
    {
        protected override void _OnStart()
        {
            // Interacts with whatever the manager holds as the current object; no check here that
            // it is a chest.
            GameStageUnitManager.Instance.InteractWithCurrentObject();
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //-------------------------------
    public class OutOfControl : ActionBase<OutOfControlDescriptor>
    {
        protected override void _OnStart()
        {
            var hostPlayer = PlayerManager.Instance.GetHostPlayer();

            // false hands the host player back to HostPlayerController. true optionally stops a
            // moving host player, then sets the controller's host player to null, the value
            // AutoFightMove compares against.
            if(!_descriptor.outOfControl)
            {
                HostPlayerController.SetHostPlayer(hostPlayer);
            }
            else
            {
                if (_descriptor.stopMoveOnOutOfControl)
                {
                    if (hostPlayer.IsMoving())
                        hostPlayer.InputFSMEvent(StopMoveEvent.Create());
                }

                HostPlayerController.SetHostPlayer(null);
            }
            // The flag is mirrored to the skill button controller in both branches.
            Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UISkillButtonController>().OutOfControl = _descriptor.outOfControl;

            _Complete();
        }

        protected override void _PrepareRecycle()
        {

        }
    }

    //-------------------------------
    public class SmartSelectSkill : ActionBase<SmartSelectSkillDescriptor>
    {
        protected override void _OnStart()
        {
            base._OnStart();

            var owner = _owner as BattleStageUnit;

            // Reset first, so an interruption leaves 0 as the selection.
            _context.selectedSkillID = 0;

            if (owner.ClientCharacter.IsRooted() || owner.ClientCharacter.IsForceAction())
            {
                _Interrupt();
                return;
            }

            if(owner.CategorizedSkillList.Count == 0 )
            {
                global::Console.Error.WriteLine("can not find any cur-able skill, interrupted");
                _Interrupt();
                return;
            }

            List<CategorizedSkill> candidate = new List<CategorizedSkill>();

            // Categories are tried in descriptor order. The first category that yields a castable
            // skill with a positive id wins, and later categories are not examined.
            var categoryListEnumer = _descriptor.categories.GetEnumerator();
            while( categoryListEnumer.MoveNext() )
            {
                candidate.Clear();
                foreach(var categorizedSkill in owner.CategorizedSkillList)
                {
                    if (!categorizedSkill.CategorizedSelectable)
                        continue;
                    
                    // typeCategory and each category are bit masks, and any overlapping bit is a
                    // match. For example, 0b0110 & 0b0010 is non-zero.
                    if ((categorizedSkill.typeCategory & categoryListEnumer.Current) == 0)
                        continue;

                    if (AIHelper.CheckSkillCanCast(owner.ClientCharacter, categorizedSkill.skillID, true))
                    {
                        candidate.Add(categorizedSkill);
                    }
                }

                CategorizedSkill target = null;
                float highestPriority = float.NegativeInfinity;
                foreach(var categorizedSkill in candidate)
                {
                    // The strict > keeps the first of several equal-priority skills, in
                    // CategorizedSkillList order.
                    if( categorizedSkill.priority > highestPriority )
                    {
                        highestPriority = categorizedSkill.priority;
                        target = categorizedSkill;
                    }
                }

                if (target != null)
                {
                    // The id is written even when it is not positive. Such a value does not end
                    // the search, so a later category can overwrite it.
                    if ((_context.selectedSkillID = target.skillID) > 0)
                    {
                        target.OnSelect();
                        break;
                    }
                }
            }

            // Completes even when no skill was chosen, leaving selectedSkillID as last written.
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }

    //-------------------------------------------------
    public class SwitchPetStageUnit : ActionBase<SwitchPetStageUnitDescriptor>
    {
        protected override void _OnStart()
        {
            base._OnStart();

            var player = _owner as PlayerUnit;
            if (player == null)
            {
                global::Console.Error.WriteLine("only player need this action");
                _Interrupt();
                return;
            }

            int needCooldownSlot = 0;
            int switchedPetSkillId = 0;
            // The cooldown slot and switched skill id outputs are discarded.
            player.pit.AutoSwitchPet(out needCooldownSlot, out switchedPetSkillId);
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
