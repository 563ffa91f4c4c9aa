/*
 * Runs one passive skill for one caster. An effective timer says whether the skill is active, and
 * a cool timer and an optional boolean condition gate it; its data's effect list is sent to the
 * caster and the receiver. Skills with TriggerTiming None act continuously: Tick drives
 * _ProcessEffective, which applies self effects while the condition holds and removes them when it
 * fails or the cooldown ends. Other timings act only when the owner calls Trigger with a matching
 * timing. Both paths do nothing unless IsEffecting holds, the state that Start enters and Stop
 * leaves through _ResetEffects, which also broadcasts a Reset event.
 */
using System;
using System.Collections.Generic;
using Unique.Expression;

namespace Unique.Skill
{
	public class PassiveSkill
	{
		private PassiveSkillData		_data;
		private ISkillCaster			_caster;
		private Counter					_effectiveTimer;
		private Counter					_coolTimer;
		private IBooleanExpression		_conditionExpression;
		private Boolean					_satisfy;
		private Int64					_identity;
		private readonly List<StatusEffect>	_statusEffects = new List<StatusEffect>();
        /// <summary>
        /// Frame count at which a CrossFrameCD cooldown begins; -1 means none is pending. Trigger
        /// sets it and the IsCooling getter consumes it.
        /// </summary>
        private int cdFrame = -1;
		#region Public

		public PassiveSkill(PassiveSkillData data, ISkillCaster caster, PassiveCreateSource createSource)
		{
			_data			= data;
			_caster			= caster;
			Level			= 0;
			_createSource	= createSource;
			_effectiveTimer = new Counter(Single.PositiveInfinity);
			_coolTimer		= new Counter((Single)_data.CoolTime);
			// _Rebuild ends in _ResetEffects, so a new skill is built idle and a Reset event is
			// dispatched from inside the constructor.
			_Rebuild();
		}

		public PassiveSkillData Data
		{
			get { return _data; }
		}

		public Int32 Level
		{
			set;
			get;
		}
		private PassiveCreateSource _createSource;
		public PassiveCreateSource CreateSource
		{
			get { return _createSource; }
		}

		public Single AdditionalLevel
		{
			set;
			get;
		}

		public Int32 ID
		{
			get { return (Int32)_data.ID; }
		}

		public String Name
		{
			get { return _data.Name; }
		}

		public PassiveSkillTriggerTiming TriggerTiming
		{
			get { return _data.TriggerTiming; }
		}

		/// <summary>
		/// Holds damage.Damage only while Trigger is dispatching effects and is 0 at every other
		/// time, so effect code that reads it must run inside that loop.
		/// </summary>
		public Single TriggerArg
		{
			get;
			private set;
		}

		public Single Chance
		{
			get { return _data.Chance; }
		}

		public Int32 TargetType
		{
			get { return _data.TargetType; }
		}

		public Boolean IsEffecting
		{
			get { return _effectiveTimer.IsNotExceed(); }
		}

		public Boolean IsSatisfy
		{
			get { return _satisfy; }
		}

		public Boolean CrossFrameCD
		{
			get { return _data.CrossFrameCD; }
		}

		public Single CoolTime
		{
			get { return _data.CoolTime; }
		}

		public Single CurrentCoolTime
		{
			get { return _coolTimer.Current; }
		}
		
		public Single CurrentNormalizedCoolTime
		{
			get { return _coolTimer.CurrentNormalized; }
		}

		/// <summary>
		/// This getter has a side effect: when a cross-frame cooldown is pending and os.frameCount
		/// has reached cdFrame, it starts the cooldown by resetting the cool timer. Example: a
		/// trigger at count 100 sets cdFrame to 101. Reads at count 100 still report not cooling,
		/// so the skill may fire again, and the first read at 101 or later starts the cooldown.
		/// </summary>
		public Boolean IsCooling
		{
            get
            {
                if (cdFrame != -1 && os.frameCount >= cdFrame)
                {
                    _coolTimer.Reset();
                    cdFrame = -1;
                }
                
                return _coolTimer.IsNotExceed();
            }
		}

		public Int64 Identity
		{
			get { return _identity; }
		}

		/// <summary>
		/// Returns false when already effecting, so OnPassiveSkillStarted fires once per start.
		/// </summary>
		public Boolean Start()
		{
			if (!IsEffecting)
			{
				_effectiveTimer.Reset();
				_caster.OnPassiveSkillStarted(this);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false without the callback when not effecting. keepPassiveSkillCoolTime leaves
		/// the cool timer untouched, so a restarted skill still waits out its remaining cooldown.
		/// </summary>
		public Boolean Stop(bool keepPassiveSkillCoolTime = false)
		{
			if (IsEffecting)
			{
				_caster.OnPassiveSkillFinished(this);
				_ResetEffects(keepPassiveSkillCoolTime);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Each guard returns without effect: a None or mismatched timing, cooling, not effecting,
		/// a failed Chance roll, then a false condition. Reading IsCooling here may start a pending
		/// cross-frame cooldown. Once the guards pass, damage is dereferenced, so it must not be
		/// null on that path. A participant that is not an ISkillReceiver only loses the receiver
		/// branch.
		/// </summary>
		public void Trigger(ISkillParticipant participant, PassiveSkillTriggerTiming triggerTiming, DamageInfo damage)
		{
			if (triggerTiming == PassiveSkillTriggerTiming.None)
				return;
			
			if (triggerTiming != TriggerTiming)
            {
				return;
            }

			if (IsCooling)
				return;

			if (IsEffecting)
			{
				if (MathUtility.RandomChance(Chance))
				{
					if (_conditionExpression == null || _conditionExpression.GetValue(_caster) /* NOTE 触发策略的条件不能直接是Attribute，与主动技能一样，添加一个新属性 */)
					{
						// Each cast gets a fresh identity. _GenGlobalIdentity never returns 0,
						// which is the value _ResetEffects stores for an idle skill.
						_identity = _GenGlobalIdentity();

						_caster.OnPassiveSkillCast(this);

						TriggerArg = damage.Damage;
						ISkillReceiver receiver = participant as ISkillReceiver;
						for (Int32 i = 0; i < _data.EffectData.Count; ++i)
						{
                            EffectData effectData = _data.EffectData[i];
                            
							// HACK: GetAliveTickerEffectTarget查找所有活着的子弹时，会查找到当前正在触发passiveskill的子体并为其卸载
							//		 导致卸载所有Status时，然后在passiveskill卸载时没有Status而抛出异常
							//		 因此发射子体时，不能触发那种会导致子体死亡的passiveskill
							if (	effectData.EffectType == EffectType.ChargeSubCaster
								||	effectData.EffectType == EffectType.LoopSubCaster
								||	effectData.EffectType == EffectType.LoopDamage)
								continue;

							// NOTE: status在passive skill触发时由caster向自身加载
							Boolean casterHimself = EffectData.IsTargetType(effectData.TargetType, EffectTargetType.Self);

							// NOTE: 无论触发时机如何，Root,ForceAction一类的只能给当前对象添加
							if (	effectData.EffectType == EffectType.Root
								||	effectData.EffectType == EffectType.ForceAction
								||	effectData.EffectType == EffectType.ForceStun)
							{
								// Root, ForceAction and ForceStun reach only one side. On Attack
								// or Critical only effects not targeting Self pass; on Damage or
								// Block only Self-targeting ones pass; every other timing drops
								// them. Example: a Self-targeted Root fires on Damage but is
								// skipped on Attack.
								if (	triggerTiming == PassiveSkillTriggerTiming.Attack
									||	triggerTiming == PassiveSkillTriggerTiming.Critical)
								{
									if(casterHimself)
										continue;
								}
								else if(triggerTiming == PassiveSkillTriggerTiming.Damage
										|| triggerTiming == PassiveSkillTriggerTiming.Block)
								{
									if(!casterHimself)
										continue;
								}
								else
									continue;
							}

							// The caster performs these types itself, with a null receiver,
							// whatever their target type.
							if (	effectData.EffectType == EffectType.SubCaster
								||	effectData.EffectType == EffectType.Summon
								||	effectData.EffectType == EffectType.Taunt
								||	effectData.EffectType == EffectType.SelfTransformation
								||	effectData.EffectType == EffectType.SkillInvisible
								||	effectData.EffectType == EffectType.CameraDamping
                                || effectData.EffectType == EffectType.PlayTouchSense)
								_caster.DoCastPassiveSkillEffecting(this, null, effectData);
							else if (effectData.EffectType == EffectType.TriggerHealthPoint
								||	 effectData.EffectType == EffectType.TriggerMagicPoint)
							{
								// Health and magic point triggers go straight to the caster with
								// the skill's ID and Level.
								_caster.DoPassiveSkillEffecting(this, effectData, ID, Level);
							}
							else
							{
								// Any other effect can reach both sides. It goes to the caster
								// when Self is in its target type, and to the receiver when the
								// camp check and the receiver's own CanReceiveEffect both agree.
								if(casterHimself)
									_caster.DoCastPassiveSkillEffecting(this, null, effectData);

								if (receiver != null
									&& EffectData.IsTarget(effectData.TargetType, _caster.GetSkillParticipantCampType(), receiver.GetSkillParticipantCampType())
									&& receiver.CanReceiveEffect(_caster, effectData))
								{
									_caster.DoCastPassiveSkillEffecting(this, receiver, effectData);
									receiver.DoReceivePassiveSkillEffecting(this, _caster, effectData, ID, Level);
								}
							}
						}

						TriggerArg = 0f;
						// With CrossFrameCD the cooldown is deferred to the IsCooling getter (see
						// cdFrame); otherwise it starts now.
						if(CrossFrameCD)
						{
							cdFrame = os.frameCount + 1;
						}
						else
						{
							_coolTimer.Reset();
						}
						// Every listener on the shared dispatcher is told of each successful
						// trigger.
						PassiveSkillEvent passiveEvent = new PassiveSkillEvent();
						passiveEvent.ID = (Int32)_data.ID;
						passiveEvent.Caster = _caster;
						passiveEvent.CreatSource = _createSource;
						passiveEvent.Type = PassiveDispatcherType.Trigger;
						PassiveSkillEventDispatcher.Instance.DispatchPassiveSkillEvent(passiveEvent);
					}
				}
			}
		}

		#endregion

		#region Internal

		/// <summary>
		/// Only continuous skills (TriggerTiming None) keep status effects. For any other timing
		/// the status is neither stored nor started, and false is returned. Stored statuses are
		/// ticked by _TickEffective and stopped by _RemoveStatusEffects.
		/// </summary>
		public Boolean StartStatusEffect(StatusEffect status)
		{
			if (TriggerTiming == PassiveSkillTriggerTiming.None)
			{
				_statusEffects.Add(status);
				return status.Start();
			}
			return false;
		}

		/// <summary>
		/// Cooling is checked after the effective step. If _ProcessEffective resets the cool timer
		/// in this call and IsCooling then reports true, the new cooldown advances by this same
		/// deltaTime.
		/// </summary>
		public void Tick(Single deltaTime)
		{
			if (IsEffecting)
				_TickEffective(deltaTime);
			if (IsCooling)
				_TickCool(deltaTime);
		}

		#endregion

		#region Private

		/// <summary>
		/// The effective timer advances for every effecting skill. Statuses and _ProcessEffective
		/// run only for continuous, Self-targeted skills; triggered skills act only through
		/// Trigger.
		/// </summary>
		private void _TickEffective(Single deltaTime)
		{
			_effectiveTimer.Increase(deltaTime);

			// NOTE: 先condition后cooltime，所以对可以cooltime的passive skill进行简化
			//		 不再统一进行_ProcessEffective
			if (TriggerTiming == PassiveSkillTriggerTiming.None	// NOTE: 只对持续性的passive skill而言
				&& EffectData.IsTargetType(TargetType, EffectTargetType.Self))	// NOTE: 只对自己而言
			{
				// NOTE: 对status进行tick
				for (Int32 i = 0; i < _statusEffects.Count; ++i)
				{
					_statusEffects[i].Tick(deltaTime);
				}
				_ProcessEffective();
			}
		}

		private void _TickCool(Single deltaTime)
		{
			_coolTimer.Increase(deltaTime);
		}

		/// <summary>
		/// A two-state loop on _satisfy. While satisfied, a false condition or a positive CoolTime
		/// whose cooldown has ended removes the statuses and clears _satisfy. While unsatisfied and
		/// not cooling, a true or absent condition applies the effects, sets _satisfy and restarts
		/// the cooldown. Example: with CoolTime 5 and a condition that stays true, effects are
		/// applied, removed once the cooldown ends, then applied again on the next tick. With
		/// CoolTime 0 only the condition ends them.
		/// </summary>
		private void _ProcessEffective()
		{
			if (_satisfy)
			{
				if ((_conditionExpression != null && !_conditionExpression.GetValue(_caster))
					|| (CoolTime > 0 && !IsCooling))
				{
					_RemoveStatusEffects();
					_satisfy = false;
				}
			}
			else
			{
                if (IsCooling)
                    return;

				if (_conditionExpression == null || _conditionExpression.GetValue(_caster))
				{
					_identity = _GenGlobalIdentity();
                    _caster.OnPassiveSkillCast(this);
                    for (Int32 i = 0; i < _data.EffectData.Count; ++i)
                    {
                        EffectData effectData = _data.EffectData[i];
                        // Continuous application skips the trigger-only and forced-control types.
                        // It applies only the caster-performed types and Self-targeted ones;
                        // effects aimed at others are ignored here.
                        if (		effectData.EffectType == EffectType.Root
                                ||	effectData.EffectType == EffectType.ForceAction
                                ||  effectData.EffectType == EffectType.ForceStun
                                ||  effectData.EffectType == EffectType.ChargeSubCaster
                                ||  effectData.EffectType == EffectType.LoopSubCaster
                                ||  effectData.EffectType == EffectType.LoopDamage
                                ||	effectData.EffectType == EffectType.TriggerHealthPoint
                                ||  effectData.EffectType == EffectType.TriggerMagicPoint)
                            continue;

                        if(		effectData.EffectType == EffectType.SubCaster
                                ||	effectData.EffectType == EffectType.Summon
                                ||  effectData.EffectType == EffectType.Taunt
                                ||  effectData.EffectType == EffectType.SelfTransformation
                                ||  effectData.EffectType == EffectType.SkillInvisible
                                || effectData.EffectType == EffectType.CameraDamping
                                || effectData.EffectType == EffectType.PlayTouchSense)
                            _caster.DoCastPassiveSkillEffecting(this, null, effectData);
                        else if(EffectData.IsTargetType(effectData.TargetType, EffectTargetType.Self))
                            _caster.DoPassiveSkillEffecting(this, effectData, ID, Level);
				    }

					_satisfy = true;
					_coolTimer.Reset();
				}
			}
		}

		private void _Rebuild()
		{
            // A condition that does not build as an IBooleanExpression leaves this null, which
            // every check treats as always true.
            _conditionExpression = Expression.Parser.BuildExpression(_data.Condition) as IBooleanExpression;
			// Sorted in place once, so effects are dispatched in EffectData.Compare order.
			_data.SortEffectData();
			_ResetEffects();
		}

		private void _ResetEffects(bool keepPassiveSkillCoolTime = false)
		{
			if(!keepPassiveSkillCoolTime)
				_coolTimer.Exceed();
			_effectiveTimer.Exceed();

			_RemoveStatusEffects();

			_satisfy = false;

			_identity = 0;

			TriggerArg = 0f;

			//判断这个技能的事件，提示列表刷新
			PassiveSkillEvent passiveEvent = new PassiveSkillEvent();
			passiveEvent.ID = (Int32)_data.ID;
			passiveEvent.Caster = _caster;
			passiveEvent.CreatSource = _createSource;
			passiveEvent.Type = PassiveDispatcherType.Reset;
			PassiveSkillEventDispatcher.Instance.DispatchPassiveSkillEvent(passiveEvent);
		}

		/// <summary>
		/// Stops each status before clearing, so none keeps running after it leaves the list.
		/// </summary>
		private void _RemoveStatusEffects()
		{
			for (Int32 i = 0; i < _statusEffects.Count; ++i)
			{
				_statusEffects[i].Stop();
			}
			_statusEffects.Clear();
		}

		/// <summary>
		/// The counter is shared by all passive skills, wraps modulo 0xFFFFFF, and the result is
		/// counter + 1. Returns therefore range from 1 to 0xFFFFFF and are never 0; from a fresh
		/// start the first call returns 2.
		/// </summary>
		private static Int64 _GenGlobalIdentity()
		{
			_GlobalIdentity = (_GlobalIdentity + 1) % 0xFFFFFF;
			return _GlobalIdentity + 1;
		}

		private static Int64 _GlobalIdentity;

        #endregion
	}
}
