/*
 * Runs one skill for a caster using three counters: a charge counter, an effect counter that
 * measures time while the skill is active, and a cooldown counter. Charge starts charging, and
 * StopCharge turns the elapsed charge into ChargeArg. Cast or CastDirectly queues the data's
 * effects, and each Tick then advances the counters and fires queued effects once their StartTime
 * is reached. Firing an effect gathers receivers around the caster and hands the effect to the
 * caster and to each matching receiver through ISkillCaster and ISkillReceiver callbacks. When the
 * effect counter runs out or Interrupt ends it, the caster is told, pending effects are dropped
 * and the cooldown starts.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Unique.Skill
{
    public class Skill
    {
        private SkillData _data;
        private ISkillCaster _caster;

        /// <summary>
        /// The skill treats a counter as running while IsNotExceed holds. Exceed ends it, and Reset
        /// starts it again.
        /// </summary>
        private Counter _chargeTimer;
        private Counter _effectiveTimer;
        private Counter _coolTimer;

        /// <summary>
        /// True from Charge until StopCharge. This flag stays true after the charge counter itself
        /// runs out, which CanFullChargeAutoCast relies on.
        /// </summary>
        private bool _isCharging;
        /// <summary>
        /// Id of the latest cast, taken from the shared static sequence. It is 0 until the first
        /// cast.
        /// </summary>
        private long _identity;

        /// <summary>
        /// Effects of the current cast that are not yet due, kept in the order of _data.EffectData.
        /// </summary>
        private readonly LinkedList<EffectData> _prepareEffects;
        /// <summary>
        /// Scratch queue holding the effects that became due in one processing pass. It is refilled
        /// on each pass.
        /// </summary>
        private readonly LinkedList<EffectData> _currentProcessingEffects;
        /// <summary>
        /// Receivers gathered for one processing pass. The list is cleared again before the pass
        /// returns.
        /// </summary>
        private readonly List<ISkillReceiver> _targetList;

        /// <summary>
        /// Shared by every Skill instance, so identities differ across skills and not just within
        /// one.
        /// </summary>
        private static long _GlobalIdentity;

        public Skill( SkillData data, ISkillCaster caster )
        {
            _prepareEffects = new LinkedList<EffectData>();
            _currentProcessingEffects = new LinkedList<EffectData>();
            _targetList = new List<ISkillReceiver>();

            this._data = data;
            this._caster = caster;
            Level = 0;

            // Each counter is built from the matching time in the data. _Rebuild then marks all
            // three as exceeded, so a new skill starts idle: not charging, not effecting and not
            // cooling.
            _chargeTimer = new Counter( _data.ChargeTime );
            _effectiveTimer = new Counter( _data.EffectiveTime );
            _coolTimer = new Counter( _data.CoolTime );

            _Rebuild();
        }

        public SkillData Data
        {
            get { return _data; }
        }

        public int Level { get; set; }

        public int ID
        {
            get { return (int)_data.ID; }
        }

        public string Name
        {
            get { return _data.Name; }
        }

        public SkillType SkillType
        {
            get { return _data.Type; }
        }

        public float Cost
        {
            get { return _data.Cost; }
        }

        public string ActionName
        {
            get { return _data.ActionName; }
        }

        public bool HideModel
        {
            get { return _data.HideModel; }
        }

        public float HideModelStartTime
        {
            get { return HideModel ? _data.HideModelStartTime : 0.0f; }
        }

        public float HideModelEndTime
        {
            get { return HideModel ? ( (float)_data.HideModelStartTime + _data.HideModelTotalTime ) : 0.0f; }
        }

        public bool NeedHideModel()
        {
            if ( HideModel )
            {
                // The window is open at the start and closed at the end. With a start of 0.2 and a
                // total of 0.5, the model is hidden for 0.2 < t ≤ 0.7 of effect time.
                return HideModelStartTime < _effectiveTimer.Current && _effectiveTimer.Current <= HideModelEndTime;
            }

            return false;
        }

        public bool HideWeapon
        {
            get { return _data.HideWeapon; }
        }

        public int TargetType
        {
            get { return (int)_data.TargetType; }
        }

        public bool IsImmediately
        {
            get { return _effectiveTimer.IsZero(); }
        }

        public bool IsEffecting
        {
            get { return _effectiveTimer.IsNotExceed(); }
        }

        public float CurrentTime
        {
            get { return _effectiveTimer.Current; }
        }

        public float RemainTime
        {
            get { return _effectiveTimer.Remain; }
        }

        public float EffectiveTime
        {
            get { return _data.EffectiveTime; }
        }

        public float InterruptTime
        {
            get { return _data.InterruptTime; }
        }

        public bool IsCooling
        {
            get
            {
                return _coolTimer.IsNotExceed();
            }
        }

        public float CoolTime
        {
            get { return _data.CoolTime; }
        }

        public float CurrentCoolTime
        {
            get { return _coolTimer.Current; }
        }

        public float CurrentNormalizedCoolTime
        {
            get { return _coolTimer.CurrentNormalized; }
        }

        public bool IsLoop
        {
            get { return _data.Loop; }
        }

        public int LoopCount { get; set; }


        public bool NeedStopSFX
        {
            get { return _data.NeedStopSFX; }
        }

        public bool IsUseAttackSpeed
        {
            get { return _data.UseAttackSpeed; }
        }

        public float ChargeArg { get; private set; }

        public float ChargeTime
        {
            get { return _data.ChargeTime; }
        }

        public float MinChargeTime
        {
            get { return _data.MinChargeTime; }
        }

        public string ChargeActionName
        {
            get { return _data.ChargeActionName; }
        }

        /// <summary>
        /// The skill data names no bone for the charge effect, so it attaches at the caster's
        /// root.
        /// </summary>
        public string ChargeGFXAttachBone
        {
            get { return string.Empty; }
        }

        public string ChargeGFXPath
        {
            get { return _data.ChargeGFXPath; }
        }

        public string ChargeSFXEvent
        {
            get { return _data.ChargeSFXEvent; }
        }

        public bool IsCharging
        {
            get { return _isCharging; }
        }

        public bool IsCharge
        {
            get { return _chargeTimer.IsPositiveFinity(); }
        }

        public float ChargingTime
        {
            get { return _chargeTimer.Current; }
        }

        public bool IsChargeMove
        {
            get { return _data.ChargeMove; }
        }

        public float ChargeMoveSpeed
        {
            get { return IsChargeMove ? _data.ChargeMoveSpeed : 0.0f; }
        }

        public bool IsChargeRotate
        {
            get { return _data.ChargeRotate; }
        }

        public float ChargeRotateDelay
        {
            get { return _data.ChargeRotateDelay; }
        }

        public bool IsPreCharge
        {
            get { return IsCharge && _data.PreCharge; }
        }

        public bool IsFullCharge
        {
            get { return IsCharge && _data.MinChargeTime >= _data.ChargeTime; }
        }

        public bool IsFullChargeAutoCast
        {
            get { return IsCharge && _data.FullChargeAutoCast; }
        }

        public bool IsUseChargeRadius
        {
            get { return IsCharge && _data.UseChargeRadius; }
        }

        public bool IsUseChargeAutoMoveSpeed
        {
            get { return IsCharge && _data.UseChargeAutoMoveSpeed; }
        }

        public EffectAreaType AreaType
        {
            get { return _data.AreaType; }
        }

        public float AreaHeight
        {
            get { return _data.AreaHeight; }
        }

        public float AreaRadius
        {
            get { return _data.AreaRadius; }
        }

        public float AreaRange
        {
            get { return _data.AreaRange; }
        }

        public bool IsDetectCollisions
        {
            get { return _data.DetectCollisions; }
        }

        public bool IsAutoMove
        {
            get { return _data.AutoMove; }
        }

        public float AutoMoveSpeed
        {
            get { return IsAutoMove ? _data.AutoMoveSpeed : 0.0f; }
        }

        public float AutoMoveStartTime
        {
            get { return IsAutoMove ? _data.AutoMoveStartTime : 0.0f; }
        }

        public float AutoMoveEndTime
        {
            get { return IsAutoMove ? ( (float)_data.AutoMoveStartTime + _data.AutoMoveTotalTime ) : 0.0f; }
        }

        public float AutoMoveTotalTime
        {
            get { return IsAutoMove ? _data.AutoMoveTotalTime : 0.0f; }
        }

        public bool NeedAutoMove()
        {
            if ( IsAutoMove )
            {
                // Uses the same half-open window as NeedHideModel. With a start of 0.1 and a total
                // of 0.3, movement runs for 0.1 < t ≤ 0.4 of effect time.
                return AutoMoveStartTime < _effectiveTimer.Current && _effectiveTimer.Current <= AutoMoveEndTime;
            }

            return false;
        }

        public bool IsAutoRotate
        {
            get { return _data.AutoRotate; }
        }

        public float SearchTargetRadius
        {
            get { return IsAutoRotate ? _data.SearchTargetRadius : 0.0f; }
        }

        public float SearchTargetRange
        {
            get { return IsAutoRotate ? _data.SearchTargetRange : 0.0f; }
        }

        public bool IsManuallyMove
        {
            get { return _data.ManuallyMove; }
        }

        public float ManuallyMoveSpeed
        {
            get
            {
                if ( IsManuallyMove )
                {
                    // Here the data value acts as a multiplier on the caster's own speed. A caster
                    // speed of 5 and a value of 0.6 give 3.
                    if ( _data.ManuallyMoveUseSelfSpeed )
                    {

	                    return _caster.GetMoveSpeed() * _data.ManuallyMoveSpeed;
                    }

                    return _data.ManuallyMoveSpeed;
                }

                return 0.0f;
            }
        }

        public bool IsManuallyRotate
        {
            get { return _data.ManuallyRotate; }
        }

        public float ManuallyRotateDelay
        {
            get { return _data.ManuallyRotateDelay; }
        }

        public long Identity
        {
            get { return _identity; }
        }

        public GFX ChargeGFX { get; set; }

        /// <summary>
        /// A charge can start only on a charge skill that is idle in all three senses (not cooling,
        /// not effecting, not already charging) and whose caster requirement check returns less
        /// than 1.
        /// </summary>
        public bool CanCharge()
        {
            if ( !IsCharge )
            {
                return false;
            }

            if ( IsCooling )
            {
                return false;
            }

            if ( IsEffecting )
            {
                return false;
            }

            if ( IsCharging )
            {
                return false;
            }

            return _caster.CastSkillRequirement( this ) < 1;
        }

        /// <summary>
        /// Allows an automatic cast once the charge counter has run out. _isCharging is still true
        /// at that point, so the charge-state check in CanCast passes.
        /// </summary>
        public bool CanFullChargeAutoCast()
        {
            if ( !IsFullChargeAutoCast )
            {
                return false;
            }

            if ( _chargeTimer.IsNotExceed() )
            {
                return false;
            }

            return CanCast();
        }

        /// <summary>
        /// ChargeArg is zeroed here and only gets its real value in StopCharge. Anything reading it
        /// during the charge sees 0.
        /// </summary>
        public bool Charge()
        {
            if ( CanCharge() )
            {
                _isCharging = true;
                ChargeArg = 0.0f;
                _chargeTimer.Reset();
                return true;
            }

            return false;
        }

        /// <summary>
        /// ChargeArg becomes the normalized charge progress, for example 0.5 after half of
        /// ChargeTime. Exceed then stops the charge counter from ticking. The charge effect is
        /// stopped and released.
        /// </summary>
        public bool StopCharge()
        {
            if ( IsCharging )
            {
                _isCharging = false;
                ChargeArg = _chargeTimer.CurrentNormalized;
                _chargeTimer.Exceed();

                if ( ChargeGFX != null )
                {
                    ChargeGFX.Stop();
                }

                ChargeGFX = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// For a charge skill, a cast is allowed only while charging and after at least
        /// MinChargeTime has accumulated.
        /// </summary>
        public bool CanCast()
        {
            if ( IsCooling )
            {
                return false;
            }

            if ( IsEffecting )
            {
                return false;
            }

            if ( IsCharge && !IsCharging )
            {
                return false;
            }

            if ( MinChargeTime > _chargeTimer.Current )
            {
                return false;
            }

            return _caster.CastSkillRequirement( this ) < 1;
        }

        public bool Cast()
        {
            return CanCast() && CastDirectly();
        }

        /// <summary>
        /// Skips every CanCast check, so calling it mid-effect restarts the skill and drops any
        /// effects still pending from the previous cast.
        /// </summary>
        public bool CastDirectly()
        {
            _identity = _GenGlobalIdentity();
            _effectiveTimer.Reset();
            _prepareEffects.Clear();
            // The caster is notified after the new identity is set and the effect counter is
            // reset, so the callback sees the new cast.
            _caster.OnSkillCast( this );
            // Ending the charge before effects run fixes ChargeArg for this cast. The charge
            // radius and the ChargeSubCaster ranges then use it. When not charging, this does
            // nothing and ChargeArg keeps its earlier value.
            StopCharge();

            for ( int i = 0; i < _data.EffectData.Count; i++ )
            {
                _prepareEffects.AddLast( _data.EffectData[i] );
            }

            // Fires the effects already due right after the reset. If the effect counter already
            // counts as exceeded at that point, _EffectiveFinished completes the skill and starts
            // the cooldown within this same call.
            _ProcessEffective();
            _EffectiveFinished( false );
            return true;
        }

        public bool CanInterrupt()
        {
            return IsEffecting && _effectiveTimer.Current >= _data.InterruptTime;
        }

        /// <summary>
        /// Stopping a charge alone returns false. True is returned only when an active effect phase
        /// was ended, either by force or after InterruptTime.
        /// </summary>
        public bool Interrupt( bool force = false )
        {
            if ( IsCharging )
            {
                StopCharge();
            }

            if ( IsEffecting )
            {
                if ( force || CanInterrupt() )
                {
                    // Exceeding the counter first makes _EffectiveFinished take its finishing
                    // branch, reporting interrupt as true.
                    _effectiveTimer.Exceed();
                    _EffectiveFinished( true );
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Order matters here. If the effect phase finishes during this Tick, its freshly reset
        /// cooldown is already advanced by the same deltaTime below.
        /// </summary>
        public void Tick( float deltaTime )
        {
            if ( IsCharging )
            {
                _TickCharge( deltaTime );
            }

            if ( IsEffecting )
            {
                _TickEffective( deltaTime );
            }

            if ( IsCooling )
            {
                _TickCool( deltaTime );
            }
        }

        private void _TickCharge( float deltaTime )
        {
            if ( IsUseAttackSpeed )
            {
                // With attack speed in use, time scales by the caster's rate. A rate of 1.5 turns
                // a delta of 0.02 into 0.03.
                _chargeTimer.Increase( _caster.GetSkillAttackSpeed() * deltaTime );
            }
            else
            {
                _chargeTimer.Increase( deltaTime );
            }
        }

        private void _TickEffective( float deltaTime )
        {
            if ( IsUseAttackSpeed )
            {
                _effectiveTimer.Increase( _caster.GetSkillAttackSpeed() * deltaTime );
            }
            else
            {
                _effectiveTimer.Increase( deltaTime );
            }

            // Processing follows the advance, so an effect whose StartTime falls inside this step
            // fires in the same Tick.
            _ProcessEffective();
            _EffectiveFinished( false );
        }

        private void _TickCool( float deltaTime )
        {
            // The cooldown always scales by the caster's cool speed. A speed of 2 halves the real
            // time needed.
            _coolTimer.Increase( _caster.GetSkillCoolSpeed() * deltaTime );
        }

        /// <summary>
        /// Restarts the cooldown, even when it was not running, and advances it by coolTime. With a
        /// Total of 10 and a coolTime of 3, the counter restarts with 3 already elapsed. Values of
        /// Total or more are ignored.
        /// </summary>
        public void ChangeCoolingTime( float coolTime )
        {
            if ( _coolTimer != null && coolTime < _coolTimer.Total )
            {
                _coolTimer.Reset();
                _coolTimer.Increase( coolTime );
            }
        }

        private bool _EffectiveFinished( bool interrupt )
        {
            // Completion is checked only through the counter's state. The caster hears of it
            // first, then the cooldown starts and leftover effects are discarded.
            if ( _effectiveTimer.IsExceed() )
            {
                _caster.OnSkillFinished( this, interrupt );
                _coolTimer.Reset();
                _effectiveTimer.Exceed();
                _prepareEffects.Clear();
                return true;
            }

            return false;
        }

        private void _UpdateCurrentEffects()
        {
            float currentTime = _effectiveTimer.Current;
            _currentProcessingEffects.Clear();

            // Moves due effects from the front of the queue and stops at the first one that starts
            // later. Effects behind it wait even if they are due, so this relies on the queue's
            // order. With StartTimes 0, 0.2, 0.5 at time 0.3, the first two move and 0.5 stays.
            while ( _prepareEffects.Count > 0 )
            {
                EffectData effect = _prepareEffects.First.Value;
                if ( effect.StartTime > currentTime )
                {
                    break;
                }

                _prepareEffects.RemoveFirst();
                _currentProcessingEffects.AddLast( effect );
            }
        }

        private void _UpdateTargetList()
        {
            _targetList.Clear();

            // Receivers are gathered only when the skill targets partners or enemies. The
            // everything filter collects all of them, and _CastEffect filters each one later by
            // the effect's own target type and camp.
            if ( EffectData.IsTargetType( TargetType, EffectTargetType.Partner ) || EffectData.IsTargetType( TargetType, EffectTargetType.Enemy ) )
            {
                float radius = AreaRadius;
                if ( IsUseChargeRadius )
                {
                    // The charge scales the radius. An AreaRadius of 4 with a ChargeArg of 0.5
                    // searches a radius of 2.
                    radius *= ChargeArg;
                }

                _caster.SkillReceiverCollection( EffectDataUtility.GetEverythingTarget(), AreaType, radius, AreaRange, AreaHeight, _targetList );
            }
        }

        private void _ProcessEffective()
        {
            _UpdateCurrentEffects();

            // Targets are gathered once per pass and shared by all effects that became due
            // together, then cleared.
            if ( _currentProcessingEffects.Count > 0 )
            {
                _UpdateTargetList();

                while ( _currentProcessingEffects.Count > 0 )
                {
                    EffectData effect = _currentProcessingEffects.First.Value;
                    _currentProcessingEffects.RemoveFirst();
                    _CastEffect( effect );
                }

                _targetList.Clear();
            }
        }

        private void _CastEffect( EffectData data )
        {
            if ( data == null )
            {
                return;
            }

            bool hit = false;

            // A ChargeSubCaster effect fires only on a charge skill whose ChargeArg lies inside
            // the effect's inclusive range. It never reaches the target handling below.
            if ( data.EffectType == EffectType.ChargeSubCaster )
            {
                if ( IsCharge )
                {
                    ChargeSubCasterEffectData chargeData = data as ChargeSubCasterEffectData;
                    if ( ChargeArg >= chargeData.MinChargeArg && ChargeArg <= chargeData.MaxChargeArg )
                    {
                        _caster.DoCastSkillEffecting( this, null, chargeData.SubCasterData );
                    }
                }

                return;
            }

            // A LoopSubCaster effect works the same way but uses LoopCount, which is set from
            // outside this class.
            if ( data.EffectType == EffectType.LoopSubCaster )
            {
                if ( IsLoop )
                {
                    LoopSubCasterEffectData loopData = data as LoopSubCasterEffectData;
                    if ( LoopCount >= loopData.MinLoopCount && LoopCount <= loopData.MaxLoopCount )
                    {
                        _caster.DoCastSkillEffecting( this, null, loopData.SubCasterData );
                    }
                }

                return;
            }

            // These types go to the caster with no receiver and skip target handling.
            if ( data.EffectType == EffectType.SubCaster
                || data.EffectType == EffectType.Summon
                || data.EffectType == EffectType.SelfTransformation
                || data.EffectType == EffectType.SkillInvisible
                || data.EffectType == EffectType.CameraDamping
                || data.EffectType == EffectType.PlayTouchSense )
            {
                _caster.DoCastSkillEffecting( this, null, data );
                return;
            }

            // LoopDamage is filtered by its inclusive LoopCount range. When it passes, it falls
            // through and is applied like an ordinary effect.
            if ( data.EffectType == EffectType.LoopDamage )
            {
                if ( !IsLoop )
                {
                    return;
                }

                LoopDamageEffectData damageData = data as LoopDamageEffectData;
                if ( LoopCount < damageData.MinLoopCount || LoopCount > damageData.MaxLoopCount )
                {
                    return;
                }
            }

            // A Self target reaches the caster with a null receiver. This does not count as a hit.
            if ( EffectData.IsTargetType( (int)data.TargetType, EffectTargetType.Self ) )
            {
                _caster.DoCastSkillEffecting( this, null, data );
            }

            for ( int i = 0; i < _targetList.Count; i++ )
            {
                ISkillReceiver receiver = _targetList[i];
                // A receiver gets the effect only when the effect's target type matches the camps
                // of caster and receiver, and the receiver accepts it. The caster and the receiver
                // are both notified.
                if ( EffectData.IsTarget( (int)data.TargetType, _caster.GetSkillParticipantCampType(), receiver.GetSkillParticipantCampType() )
                    && receiver.CanReceiveEffect( _caster, data ) )
                {
                    _caster.DoCastSkillEffecting( this, receiver, data );
                    receiver.DoReceiveSkillEffecting( this, _caster, data, ID, Level );
                    hit = true;
                }
            }

            // DoHitSkillEffecting runs at most once per effect, however many receivers were hit.
            if ( hit )
            {
                _caster.DoHitSkillEffecting( this, data );
            }
        }

        private void _Rebuild()
        {
            // Resets every piece of runtime state to idle. ChargeArg starts at 1, so charge-scaled
            // values are at full strength until the first Charge.
            _data.SortEffectData();
            _chargeTimer.Exceed();
            _coolTimer.Exceed();
            _effectiveTimer.Exceed();
            _prepareEffects.Clear();
            _isCharging = false;
            _identity = 0;
            LoopCount = 0;
            ChargeArg = 1.0f;
        }

        private static long _GenGlobalIdentity()
        {
            // The counter wraps to 0 after reaching the modulus minus one. Returning the counter
            // plus one keeps every identity at 1 or more, so 0 stays free to mean no cast. The
            // first call moves the counter from 0 to 1 and returns 2.
            _GlobalIdentity = ( _GlobalIdentity + 1 ) % 72057594037927935;
            return _GlobalIdentity + 1;
        }
    }
}
