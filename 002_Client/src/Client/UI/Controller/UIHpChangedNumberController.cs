/*
 * Turns HP-change game events into floating number sprites above units. Events that pass the
 * filters in _OnHpChanged are copied into a queue. Tick drains at most two queued entries per
 * frame: it writes each entry's characters into the shared _spriteIndices buffer and spawns a
 * pooled UIHpChangedNumber for it. _PostCreatDamage then picks, from that batch, the lowest
 * host-player value below the current record and enlarges it as the huge number. Tick also
 * advances every live number, recycles finished ones, and runs the timers that decay and reset the
 * huge-number record; _OnLoadImpl prepares constants, buffer and formatter before it subscribes to
 * the event.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Window;
using Metadata;
using Client;
using Client.StageUnits;
using Client.GameEvent;
using Game = Client.Game;

namespace Client.UI.Controller
{
    public class UIHpChangedNumberController : UIController<UIHpChangedNumberWindow, UIHpChangedNumberController>
    {
        /// <summary>
        /// Scratch buffer of maxBufferSize sprite indices, filled from the end backwards by
        /// _ParseHpChangedEvent and read from the returned start index by ShowHpValue; it is reused
        /// for every number, so its contents only hold until the next parse.
        /// </summary>
        public int[] _spriteIndices;
        /// <summary>
        /// Numbers currently animating, in creation order; _PostCreatDamage relies on the newest
        /// ones being at the end.
        /// </summary>
        private readonly List<UIHpChangedNumber> _activeUIList;
        private Color _hostPlayerDamageColor = new Color(0.8f, 0, 0);
        private Color _monsterDamageColor = Color.white;
        private Color _healColor = Color.green;
        private Color _hugeDamageColor = new Color(1f, 0.5f, 0f);

        /// <summary>
        /// Frame of the last queue drain and how many entries it drained; being static they are
        /// shared by all instances, so only the first Tick in a frame drains.
        /// </summary>
        private static int _frame = 0;
        private static int _counter = 0;

        /// <summary>
        /// Accepted events waiting to be shown, appended by _RecordDamage and removed from the
        /// front by Tick.
        /// </summary>
        private List<DelayCreateParam> _delayCreateList = new List<DelayCreateParam>(16);

        /// <summary>
        /// How many more host-player entries _PostCreatDamage skips before any can become the huge
        /// number; restored to discardFrontCount whenever the record resets.
        /// </summary>
        private int _reviseCounter;
        private Counter _recountTimer;
        private Counter _reduceTimer;
        /// <summary>
        /// Current huge-number record: an entry replaces it only with a lower Value, and
        /// _TickHugnum moves it back toward -minValueOfHugeNum over time.
        /// </summary>
        private float _curHugeNum;
        /// <summary>
        /// Decay multiplier applied once per second, 1 - reduceRate; with reduceRate 0.03 it is
        /// 0.97.
        /// </summary>
        private float _reduceRate;
        private UIHpChangedNumber _curHugeNumUIObject;
        private HugeNumFormat _curHugeNumFormator;
        
        public UIHpChangedNumberController()
        {
            this._activeUIList = new List<UIHpChangedNumber>(UIHpChangedConstants.maxUICount);
        }

        #region Overwrite UIControllerBase

        protected override string _WindowResource
        {
            get { return GameConstants.UIHpChangedNumberWindowResourceName; }
        }

        #endregion

        public bool SpeedUpMode { get; set; }
        public bool HPModeVisible { get; set; }

        public override void Tick(float deltaTime)
        {
            // id is the last slot of the compacted list: live numbers are ticked and moved down
            // over dead ones in one pass. Example: [dead A, B, C] recycles A, puts B at 0 and C at
            // 1, then id becomes 2 and the one stale tail slot is cut.
            int id = -1;
            for (int i = 0; i < this._activeUIList.Count; i++)
            {
                if (this._activeUIList[i].IsDead)
                {
                    // Drops the huge-number reference when its object finishes, so
                    // _PostCreatDamage never recycles an object that is already back in the pool.
                    if (this._activeUIList[i] == _curHugeNumUIObject)
                        _curHugeNumUIObject = null;
                    this._window.NumberPool.Recycle(this._activeUIList[i]);
                    continue;
                }

                this._activeUIList[i].Tick();
                if (++id != i)
                    this._activeUIList[id] = this._activeUIList[i];
            }

            if (++id != this._activeUIList.Count)
                this._activeUIList.RemoveRange(id, this._activeUIList.Count - id);

            this._TickHugnum(deltaTime);

            // The frame check keeps further Tick calls in the same frame from draining more than
            // two entries.
            if (_frame != Time.frameCount)
            {
                _frame = Time.frameCount;
                _counter = 0;
                for (int i = 0; i < _delayCreateList.Count; i++)
                {
                    if (_counter >= 2)
                        break;
                    ++_counter;
                    this._CreateDamage(_delayCreateList[i]);
                }
                if (_counter != 0)
                {
                    // Must run before RemoveRange, because it reads the same first _counter queue
                    // entries that were just created.
                    this._PostCreatDamage(_counter);
                    _delayCreateList.RemoveRange(0, _counter);
                }
            }
        }

        private void _CreateDamage(DelayCreateParam data)
        {
            // index is the first used slot; it equals the buffer length when nothing was written,
            // e.g. a zero value that is neither blocked nor critical and has no leading character,
            // and then no number is spawned.
            int index = this._ParseHpChangedEvent(data);
            if (index >= _spriteIndices.Length)
                return;

            // Heals are green. Damage is red when the receiver is the host pet, or the host player
            // without a block (&& binds before ||). All other damage stays white, including a
            // blocked hit on the host player.
            Color dmgColor = _monsterDamageColor;
            if (!data.IsDamage)
            {
                dmgColor = _healColor;
            }
            else if (data.IsDamage)
            {
                if (data.IsReceiverHostPlayer && !data.Block || data.IsReceiverHostPet)
                {
                    dmgColor = _hostPlayerDamageColor;
                }
            }

            // A block takes precedence over a critical when choosing the scale.
            float size = data.Block ? UIHpChangedConstants.blockSize :
                (data.Critical ? UIHpChangedConstants.critialSize : UIHpChangedConstants.normalSize);
            UIHpChangedNumber hudObj = this._window.NumberPool.Spawn(this._SetupDamageObj);
            UIHpChangedNumber script = hudObj.GetComponentEx(typeof(UIHpChangedNumber)) as UIHpChangedNumber;
            if (null != script)
            {
                script.ShowHpValue(_spriteIndices, index, data.Position, size, dmgColor);
            }
            // Appended last, so the objects of one drained batch end up at the tail of
            // _activeUIList in queue order.
            this._activeUIList.Add(script);
        }

        /// <summary>
        /// Copies the event's fields into a queue entry; events arriving while no window is loaded
        /// are dropped.
        /// </summary>
        private void _RecordDamage(HpChangedEvent data)
        {
            if (this._window == null)
                return;

            DelayCreateParam param = new DelayCreateParam
                {
                    IsDamage = data.IsDamage,
                    IsCasterHostPlayer = data.IsCasterHostPlayer,
                    IsReceiverHostPlayer = data.IsReceiverHostPlayer,
                    Block = data.Block,
                    IsReceiverPet = data.IsReceiverPet,
                    Critical = data.Critical,
                    Position = data.Position,
                    IsDamagedByPet = data.IsDamagedByPet,
                    Value = data.Value,
                    IsReceiverHostPet = data.IsReceiverHostPet
                };
            this._delayCreateList.Add(param);
        }

        /// <summary>
        /// Copy of the HpChangedEvent fields needed later to build, colour and rank a number.
        /// </summary>
        private struct DelayCreateParam
        {
            public bool IsDamage;
            public bool IsCasterHostPlayer;
            public bool IsReceiverHostPlayer;
            public bool IsReceiverHostPet;
            public bool Block;
            public bool IsReceiverPet;
            public bool Critical;
            public Vector3 Position;
            public bool IsDamagedByPet;
            public float Value;
        }

        /// <summary>
        /// Writes characters right to left, ending at the last slot, and returns the first used
        /// slot. A block writes a single sprite. Otherwise the digit base goes by priority pet,
        /// critical, heal, normal. The formatter's leading character goes rightmost and digits go
        /// before it from least significant. Example: shortNumber 125 with dotIndex 1 writes 5,
        /// then the dot, then 2 and 1, giving 12.5.
        /// </summary>
        private int _ParseHpChangedEvent(DelayCreateParam data)
        {
            int index = UIHpChangedConstants.maxBufferSize;
            if (data.Block)
            {
                this._spriteIndices[--index] = this._window.MapSpriteIndex(UIHpChangedConstants.block);
                return index;
            }

            int numberBase = UIHpChangedConstants.normalNumberBase;
            if (data.IsDamagedByPet)
            {
                numberBase = UIHpChangedConstants.petNumberBase;
            }
            else if (data.Critical)
            {
                numberBase = UIHpChangedConstants.criticalNumberBase;
            }
            else if (!data.IsDamage)
            {
                numberBase = UIHpChangedConstants.healNumberBase;
            }

            long shortNumber = 0;
            int dotIndex = -1;
            int leadingIndex = -1;
            _curHugeNumFormator.Format(data.Value, out shortNumber, out dotIndex, out leadingIndex);

            if (leadingIndex > -1)
            {
                this._spriteIndices[--index] = this._window.MapSpriteIndex(leadingIndex + numberBase);
            }

            // Stops when the number runs out or the buffer is full, so high digits that do not fit
            // are not written.
            while (shortNumber != 0 && index > 0)
            {
                // Post-decrement: the dot lands after exactly dotIndex digits, and writing the dot
                // consumes no digit.
                if (dotIndex-- == 0)
                {
                    this._spriteIndices[--index] = this._window.MapSpriteIndex(UIHpChangedConstants.dotIndex + numberBase);
                }
                else
                {
                    this._spriteIndices[--index] = this._window.MapSpriteIndex((int)(shortNumber % 10 + numberBase));
                    shortNumber /= 10;
                }
            }

            if (data.Critical)
            {
                // The critical marker takes the slot before the first character, clamped to slot
                // 0; if the buffer is full it overwrites the leftmost character.
                index = Mathf.Max(0, index - 1);
                this._spriteIndices[index] = this._window.MapSpriteIndex(!data.IsDamagedByPet ? UIHpChangedConstants.critical : UIHpChangedConstants.petCritical);
            }

            return index;
        }

        /// <summary>
        /// The recount timer resets the record to -minValueOfHugeNum and restarts the discard count
        /// once recountTime passes without a new huge number. The one-second reduce timer then
        /// scales a record below -minValueOfHugeNum by _reduceRate and clamps it, e.g. -2000
        /// becomes -1940, so later hits beat it more easily.
        /// </summary>
        private void _TickHugnum(float deltaTime)
        {
            if (_recountTimer.IsNotExceed())
            {
                _recountTimer.Increase(deltaTime);
                if (_recountTimer.IsExceed())
                {
                    _curHugeNum = -UIHpChangedConstants.minValueOfHugeNum;
                    _curHugeNumUIObject = null;
                    _reviseCounter = UIHpChangedConstants.discardFrontCount;
                }
            }

            if (_curHugeNum < -UIHpChangedConstants.minValueOfHugeNum
                && _reduceTimer.IsNotExceed())
            {
                _reduceTimer.Increase(deltaTime);
                if (_reduceTimer.IsExceed())
                {
                    _reduceTimer.Reset();
                    _curHugeNum *= _reduceRate;
                    if (_curHugeNum > -UIHpChangedConstants.minValueOfHugeNum)
                        _curHugeNum = -UIHpChangedConstants.minValueOfHugeNum;
                }
            }
        }

        /// <summary>
        /// Skips the first _reviseCounter host-player entries, then looks for the lowest Value
        /// below _curHugeNum among the rest of this batch. The matching object is taken at Count -
        /// count + index, which relies on each of the count entries having appended exactly one
        /// object.
        /// </summary>
        private void _PostCreatDamage(int count)
        {
            bool isChanged = false;
            int index = 0;
            for (int i = 0; i < count; i++)
            {
                DelayCreateParam param = this._delayCreateList[i];
                if (param.IsCasterHostPlayer)
                {
                    if (_reviseCounter > 0)
                    {
                        --_reviseCounter;
                        continue;
                    }

                    if (this._delayCreateList[i].Value < _curHugeNum)
                    {
                        _curHugeNum = this._delayCreateList[i].Value;
                        index = i;
                        isChanged = true;
                    }
                }
            }

            if (isChanged)
            {
                // Taken before the previous huge object is removed, since that Remove shifts the
                // indices.
                UIHpChangedNumber hugeNumUIObject = this._activeUIList[this._activeUIList.Count - count + index];
                // Only one number is enlarged at a time: a previous huge number that is still
                // active is removed and recycled at once.
                if (_curHugeNumUIObject != null
                 && _curHugeNumUIObject.gameObject.activeSelf)
                {
                    this._activeUIList.Remove(_curHugeNumUIObject);
                    this._window.NumberPool.Recycle(_curHugeNumUIObject);
                }
                _curHugeNumUIObject = hugeNumUIObject;
                _curHugeNumUIObject.ShowLarger(UIHpChangedConstants.maxShowTime, UIHpChangedConstants.hugeDamageSize, _hugeDamageColor);
                // Restarting both timers keeps the new record for another recountTime seconds and
                // delays its decay by a full second.
                _recountTimer.Reset();
                _reduceTimer.Reset();
            }
        }

        /// <summary>
        /// Pool setup callback: parents the number under the window, resets its scale and
        /// initialises it.
        /// </summary>
        private void _SetupDamageObj(UIHpChangedNumber script)
        {
            if (script != null)
            {
                UIWindowBase.SetParent(script.transform, _window.transform);
                script.transform.localScale = Vector3.one;
                script.Initialise();
            }
        }

        protected override void _OnLoadImpl()
        {
            // Constants come first, because the buffer size, pool size and formatter locale below
            // are read from them.
            UIHpChangedConstants.LoadConstants();
            this._spriteIndices = new int[UIHpChangedConstants.maxBufferSize];

            // Pre-fills the pool with maxUICount numbers unless the memory level is Low.
            if (GameSettings.Instance.MemLevel != HWLevel.Low)
                this._window.NumberPool.Expand(UIHpChangedConstants.maxUICount, this._SetupDamageObj);

            _reviseCounter = UIHpChangedConstants.discardFrontCount;
            _curHugeNum = UIHpChangedConstants.minValueOfHugeNum;
            _reduceRate = 1f - UIHpChangedConstants.reduceRate;
            _recountTimer = new Counter(UIHpChangedConstants.recountTime);
            _reduceTimer = new Counter(1f);
            _curHugeNumUIObject = null;
            _curHugeNumFormator = new HugeNumFormat(UIHpChangedConstants.localeIndex);

            this.SpeedUpMode = false;
            this.HPModeVisible = true;
            // Subscribed last, once everything the handler and Tick use is in place.
            GameEventManager.Instance.SubscribeEvent(GameEvents.HpChanged, this._OnHpChanged);
        }
        protected override void _OnDisposeImpl()
        {
            _reviseCounter = 0;
            _curHugeNum = 0f;
            _recountTimer = null;
            _reduceTimer = null;
            _curHugeNumUIObject = null;
            _curHugeNumFormator = null;
            this.SpeedUpMode = false;
            
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in _OnLoadImpl.
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.HpChanged, this._OnHpChanged);
        }
        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        /// <summary>
        /// Drops an event when the on-screen cap is reached or numbers are hidden, and also when it
        /// is neither received by a native unit nor cast by the host player. It drops enemy hits
        /// from invisible skills and main-city heals outside training unless the stage manager
        /// derives from GameStageManager. Speed-up mode drops non-pet receivers, and zero values
        /// are dropped unless blocked. Survivors are queued, not shown at once.
        /// </summary>
        private void _OnHpChanged(GameEventArgs args)
        {
            // The cap counts only numbers already on screen, not entries still in the queue.
            if (this._activeUIList.Count >= UIHpChangedConstants.maxUICount)
                return;

            if (!this.HPModeVisible)
                return;

            HpChangedEvent data = args as HpChangedEvent;
            if (!data.IsReceiverNative && !data.IsCasterHostPlayer)
                return;

            if (data.IsReceiverEnemyAndSkillInvisible)
                return;

            if (!Unique.Stages.StageManager.Instance.GetType().IsSubclassOf(typeof(GameStageManager))
                && !data.IsDamage && this._IsInMainCityAndNotTraining())
                return;

            if (this.SpeedUpMode && !this._IsPlayerOrPetHpChanged(data))
                return;

            if (Mathf.Approximately(data.Value, 0) && !data.Block)
                return;

            this._RecordDamage(data);
        }

        /// <summary>
        /// Looks up the receiver's object type by character ID and returns true only for the four
        /// pet types listed.
        /// </summary>
        private bool _IsPlayerOrPetHpChanged(HpChangedEvent data)
        {
            Client.StageUnits.GameStageUnit.GameStageObjectType type = default(Client.StageUnits.GameStageUnit.GameStageObjectType);
            int playerId = 0;
            ClientStageUnitManager.GetObjectDataByCharacterID(data.ReceiverID, ref type, ref playerId);
            return type == Client.StageUnits.GameStageUnit.GameStageObjectType.HeroPet ||
                type == Client.StageUnits.GameStageUnit.GameStageObjectType.LittlePetAvatar ||
                type == Client.StageUnits.GameStageUnit.GameStageObjectType.EclipsePet ||
                type == Client.StageUnits.GameStageUnit.GameStageObjectType.GuardPetAvatar;
        }

        /// <summary>
        /// True in the main-city sub-state unless the named stage counter equals 3.
        /// </summary>
        private bool _IsInMainCityAndNotTraining()
        {
            return Game.Instance.InGameSubStateType == Client.GameFSM.InGameSubStateType.MainCity &&
                (GameStageManager.Instance.GetNamedCounter(@"Level_XinShouSheShi_Monster_03") != 3);
        }
    }
}
