/*
 * Keeps the local player's client-side balances of currencies, fragments, materials and point
 * pools as long or int fields. Most of them are exposed through properties whose setters store the
 * new value and raise a matching change event only when it differs from the current one.
 * GetMoneyValue reads the same fields by Client.Stock.MoneyType. The constructor reads
 * action-point limits and restore timing from metadata config once, and the ActionPoint and
 * FishingPoint setters clamp incoming values to their caps. Dispose releases the pets object and
 * drops event subscribers, while Pets rebuilds the pets object on demand.
 */
namespace Client
{
    /// <summary>
    /// Extends PlayerInfo with the balances, change events and point limits below, and uses a
    /// HostPlayerPetsInfo for the pets object; every balance starts at zero except the fishing
    /// pool.
    /// </summary>
    [Lua.Wrappable]
    public class HostPlayerInfo : PlayerInfo
    {
        /// <summary>
        /// Backing field for MoneyGold and the Gold case of GetMoneyValue; its change event is the
        /// only one that also passes the previous amount.
        /// </summary>
        private long _moneyGold = 0;
        /// <summary>
        /// Summed with _freeDiamond in MoneyDiamond; both parts share one change event,
        /// OnMoneyDiamondChanged.
        /// </summary>
        private long _boughtDiamond = 0;        // 充值钻石
        private long _freeDiamond = 0;          // 非充值钻石
        private long _guildHonor = 0;
        private long _arenaBadge = 0;
        private long _equipMerge = 0;
        private long _ash = 0;

        /// <summary>
        /// Three rune particle balances, each with its own setter, event and MoneyType case.
        /// </summary>
        private long _iceRuneParticle = 0;
        private long _fireRuneParticle = 0;
        private long _thunderRuneParticle = 0;

        private long _fashionEssense = 0;

        /// <summary>
        /// Three enhancement material balances; each setter raises its own event, and GetMoneyValue
        /// returns each one through its own MoneyType case.
        /// </summary>
        private long _equipEnhanceLevelUpMaterial = 0;      // 装备强化通用升级材料
        private long _equipEnhanceGradeUpMaterial = 0;      // 装备强化进阶材料
        private long _equipEnhanceSelectSkillMaterial = 0;      // 装备强化选择技能材料

        /// <summary>
        /// Each of these balances is paired with one property, one change event of the same name
        /// and one case in GetMoneyValue.
        /// </summary>
        private long _spellExp = 0;
        private long _mapExp = 0;
        private long _taskPoint = 0;
        private long _ladderHonor = 0;
        private long _commonSpellPiece = 0;     // 万能技能碎片
        private long _commonPetPiece = 0;       // 万能宠物碎片
        private long _goldEquipPiece = 0;       // 金装碎片
        private long _orangeEquipPiece = 0;     // 橙装碎片
        private long _petReputation = 0;        // 宠物声望

        private long _championBadge = 0;      // 冠军赛奖章

        private long _goldEquipPiece2 = 0;      // 金装强化碎片
        private long _orangeEquipPiece2 = 0;    // 橙装强化碎片

        // 体力值
        private int _actionPoint;

        // 渔力值 客户端独有
        private int _fishingPoint = -1;

        // 军资
        private long _arsenal = 0;

        // 竞技场挑战次数
        private long _arenaPresentTimes = 0;

        // 原炎
        private long _originalEmbers = 0;

        // 渔力值
        private int _fpMaxValue = 10;
        private int _fpRestoreOnceValue = 0;

        // 体力相关
        private int _apMaxValue = 0;
        /// <summary>
        /// The action-point values are filled from config in the constructor and stay zero when an
        /// entry is missing; _apMaxValue is also the cap that the ActionPoint setter enforces.
        /// </summary>
        private int _apRestoreOnceValue = 0;
        private int _apRestoreGapMinute = 0;       // 每隔多少分钟恢复一点actionPoint


        /// <summary>
        /// Reads the action-point cap, the per-restore amount and the restore interval from
        /// metadata once; the class has no other writer for these fields, so they keep the values
        /// read here.
        /// </summary>
        public HostPlayerInfo(long idRole, int idGameServer)
            : base(idRole, idGameServer)
        {
            // fp
            _fishingPoint = -1;
            // FishingPoint clamps to this cap, so setting 15 stores 10.
            _fpMaxValue = 10;

            // Each FunctionConfig lookup takes param1 of the item; a null item leaves the field at
            // its initial zero.
            Metadata.FunctionConfig.ConfigItem apMaxCfg = Metadata.FunctionConfig.GetConfigItem((int)FunctionDataID.APMaxValue);
            if (null != apMaxCfg)
            {
                _apMaxValue = apMaxCfg.param1;
            }

            Metadata.FunctionConfig.ConfigItem apRestoreOnceCfg = Metadata.FunctionConfig.GetConfigItem((int)FunctionDataID.APRestoreOnceValue);
            if (null != apRestoreOnceCfg)
            {
                _apRestoreOnceValue = apRestoreOnceCfg.param1;
            }

            // Needs a non-null parameters array with at least one entry; parameters[0] is cast to
            // int and then integer-divided by 60, so 300 gives 5 minutes, 90 gives 1, and anything
            // under 60 gives 0.
            Metadata.FunctionCDConfig.ConfigItem fcCfg = Metadata.FunctionCDConfig.GetConfigItem((int)FunctionCDType.APRestoreCDTime);
            if ((null != fcCfg) && (null != fcCfg.parameters) && fcCfg.parameters.Length > 0)
            {
                _apRestoreGapMinute = (int)fcCfg.parameters[0] / 60;
            }

            // Builds a HostPlayerPetsInfo only when _petsInfo is still null at this point, so a
            // pets object that already exists here is kept.
            if (null == _petsInfo)
            {
                _petsInfo = new HostPlayerPetsInfo(this);
            }
        }

        /// <summary>
        /// Only the gold event carries a second argument, the previous value; the other events pass
        /// only this instance.
        /// </summary>
        public event System.Action<HostPlayerInfo, long> OnMoneyGoldChanged;
        /// <summary>
        /// Raised by both the BoughtDiamond and FreeDiamond setters, so a handler cannot tell which
        /// part changed without reading them itself.
        /// </summary>
        public event System.Action<HostPlayerInfo> OnMoneyDiamondChanged;
        public event System.Action<HostPlayerInfo> OnGuildHonorChanged;
        public event System.Action<HostPlayerInfo> OnArenaBadgeChanged;
        public event System.Action<HostPlayerInfo> OnEquipMergeChanged;
        public event System.Action<HostPlayerInfo> OnAshChanged;
        public event System.Action<HostPlayerInfo> OnSpellExpChanged;
        public event System.Action<HostPlayerInfo> OnActionPointChanged;
        public event System.Action<HostPlayerInfo> OnFishingPointChanged;
        public event System.Action<HostPlayerInfo> OnMapExpChanged;
        public event System.Action<HostPlayerInfo> OnArsenalChanged;
        public event System.Action<HostPlayerInfo> OnTaskPointChanged;
        public event System.Action<HostPlayerInfo> OnLadderHonorChanged;
        public event System.Action<HostPlayerInfo> OnCommonSpellPieceChanged;
        public event System.Action<HostPlayerInfo> OnCommonPetPieceChanged;
        public event System.Action<HostPlayerInfo> OnGoldEquipPieceChanged;
        public event System.Action<HostPlayerInfo> OnOrangeEquipPieceChanged;
        public event System.Action<HostPlayerInfo> OnPetReputationChanged;
        public event System.Action<HostPlayerInfo> OnArenaPresentTimesChanged;
        public event System.Action<HostPlayerInfo> OnIceParticleChanged;
        public event System.Action<HostPlayerInfo> OnFireParticleChanged;
        public event System.Action<HostPlayerInfo> OnThunderParticleChanged;
        public event System.Action<HostPlayerInfo> OnFashionEssenseChanged;
        public event System.Action<HostPlayerInfo> OnChampionBadgeChanged;
        public event System.Action<HostPlayerInfo> OnGoldEquipPiece2Changed;
        public event System.Action<HostPlayerInfo> OnOrangeEquipPiece2Changed;
        public event System.Action<HostPlayerInfo> OnEquipEnhanceLevelUpMaterialChanged;
        public event System.Action<HostPlayerInfo> OnEquipEnhanceGradeUpMaterialChanged;
        public event System.Action<HostPlayerInfo> OnEquipEnhanceSelectSkillMaterialChanged;
        public event System.Action<HostPlayerInfo> OnOriginalEmbersChanged;

        /// <summary>
        /// Disposes and clears the pets object before base.Dispose, then sets the listed change
        /// events to null so this instance stops holding references to their subscribers.
        /// </summary>
        public override void Dispose()
        {
            if (null != _petsInfo)
            {
                _petsInfo.Dispose();
                _petsInfo = null;
            }

            base.Dispose();

            OnMoneyGoldChanged = null;
            OnMoneyDiamondChanged = null;
            OnGuildHonorChanged = null;
            OnArenaBadgeChanged = null;
            OnEquipMergeChanged = null;
            OnAshChanged = null;
            OnSpellExpChanged = null;
            OnActionPointChanged = null;
            OnFishingPointChanged = null;
            OnMapExpChanged = null;
            OnArsenalChanged = null;
            OnTaskPointChanged = null;
            OnLadderHonorChanged = null;
            OnCommonSpellPieceChanged = null;
            OnCommonPetPieceChanged = null;
            OnPetReputationChanged = null;
            OnArenaPresentTimesChanged = null;
            OnIceParticleChanged = null;
            OnFireParticleChanged = null;
            OnThunderParticleChanged = null;
            OnFashionEssenseChanged = null;
            OnChampionBadgeChanged = null;
            OnGoldEquipPiece2Changed = null;
            OnOrangeEquipPiece2Changed = null;
        }

        /// <summary>
        /// Maps a MoneyType to its backing field. Diamond returns the sum from MoneyDiamond, while
        /// FreeDiamond returns only the free part: with 100 bought and 30 free they give 130 and
        /// 30. Any type without a case returns 0.
        /// </summary>
        public long GetMoneyValue(Client.Stock.MoneyType moneyType)
        {
            switch (moneyType)
            {
                case Client.Stock.MoneyType.Gold:
                    return this._moneyGold;
                case Client.Stock.MoneyType.Diamond:
                    return this.MoneyDiamond;
                case Client.Stock.MoneyType.ArenaBadge:
                    return _arenaBadge;
                case Client.Stock.MoneyType.FreeDiamond:
                    return _freeDiamond;
                case Client.Stock.MoneyType.GuildHonor:
                    return _guildHonor;
                case Client.Stock.MoneyType.EquipMerge:
                    return _equipMerge;
                case Client.Stock.MoneyType.Ash:
                    return _ash;
                case Client.Stock.MoneyType.SpellExp:
                    return _spellExp;
                case Client.Stock.MoneyType.MapExp:
                    return _mapExp;
                case Client.Stock.MoneyType.TaskPoint:
                    return _taskPoint;
                case Client.Stock.MoneyType.LadderHonor:
                    return _ladderHonor;
                case Client.Stock.MoneyType.CommonSpellPiece:
                    return _commonSpellPiece;
                case Client.Stock.MoneyType.CommonPetPiece:
                    return _commonPetPiece;
                case Client.Stock.MoneyType.GoldEquipPiece:
                    return _goldEquipPiece;
                case Client.Stock.MoneyType.OrangeEquipPiece:
                    return _orangeEquipPiece;
                case Client.Stock.MoneyType.PetReputation:
                    return _petReputation;
                case Client.Stock.MoneyType.ArenaPresentTimes:
                    return _arenaPresentTimes;
                case Client.Stock.MoneyType.IceRuneParticle:
                    return _iceRuneParticle;
                case Client.Stock.MoneyType.FireRuneParticle:
                    return _fireRuneParticle;
                case Client.Stock.MoneyType.ThunderRuneParticle:
                    return _thunderRuneParticle;
                case Client.Stock.MoneyType.FashionEssense:
                    return _fashionEssense;
                case Client.Stock.MoneyType.ChampionBadge:
                    return _championBadge;
                case Client.Stock.MoneyType.GoldEquipPiece2:
                    return _goldEquipPiece2;
                case Client.Stock.MoneyType.OrangeEquipPiece2:
                    return _orangeEquipPiece2;
                case Client.Stock.MoneyType.EquipEnhanceLevelUpMaterial:
                    return _equipEnhanceLevelUpMaterial;
                case Client.Stock.MoneyType.EquipEnhanceGradeUpMaterial:
                    return _equipEnhanceGradeUpMaterial;
                case Client.Stock.MoneyType.EquipEnhanceSelectSkillMaterial:
                    return _equipEnhanceSelectSkillMaterial;
                case Client.Stock.MoneyType.OriginalEmbers:
                    return _originalEmbers;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The setter stores the new value before raising the event, so a handler sees the new
        /// amount in MoneyGold and the old one as the argument: setting 500 over 200 calls
        /// OnMoneyGoldChanged(this, 200).
        /// </summary>
        public long MoneyGold
        {
            get { return _moneyGold; }
            set
            {
                if (value != _moneyGold)
                {
                    var _old = _moneyGold;
                    _moneyGold = value;

                    // The null check skips the call when nobody has subscribed; assigning the
                    // current value again raises nothing.
                    if (null != OnMoneyGoldChanged)
                    {
                        OnMoneyGoldChanged(this, _old);
                    }
                }
            }
        }

        /// <summary>
        /// Writing the same value again raises no event; a change to either diamond part raises the
        /// shared diamond event.
        /// </summary>
        public long BoughtDiamond
        {
            get { return _boughtDiamond; }
            set
            {
                if (value != _boughtDiamond)
                {
                    _boughtDiamond = value;

                    if (null != OnMoneyDiamondChanged)
                    {
                        OnMoneyDiamondChanged(this);
                    }
                }
            }
        }

        public long FreeDiamond
        {
            get { return _freeDiamond; }
            set
            {
                if (value != _freeDiamond)
                {
                    _freeDiamond = value;

                    if (null != OnMoneyDiamondChanged)
                    {
                        OnMoneyDiamondChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Derived only and without a setter: bought plus free, recomputed on every read.
        /// </summary>
        public long MoneyDiamond
        {
            get { return _boughtDiamond + _freeDiamond; }
        }

        /// <summary>
        /// The same pattern as the other balances: compare, store, then raise this balance's own
        /// event if it has subscribers.
        /// </summary>
        public long GuildHonor
        {
            get { return _guildHonor; }
            set
            {
                if (value != _guildHonor)
                {
                    _guildHonor = value;

                    if (null != OnGuildHonorChanged)
                    {
                        OnGuildHonorChanged(this);
                    }
                }
            }
        }

        public long ArenaBadge
        {
            get { return _arenaBadge; }
            set
            {
                if (value != _arenaBadge)
                {
                    _arenaBadge = value;

                    if (null != OnArenaBadgeChanged)
                    {
                        OnArenaBadgeChanged(this);
                    }
                }
            }
        }

        public long EquipMerge
        {
            get { return _equipMerge; }
            set
            {
                if (value != _equipMerge)
                {
                    _equipMerge = value;

                    if (null != OnEquipMergeChanged)
                    {
                        OnEquipMergeChanged(this);
                    }
                }
            }
        }

        public long Ash
        {
            get { return _ash; }
            set
            {
                if (value != _ash)
                {
                    _ash = value;

                    if (null != OnAshChanged)
                    {
                        OnAshChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// The rune particle setters raise events whose names leave out Rune: OnIceParticleChanged
        /// here, and OnFireParticleChanged and OnThunderParticleChanged below.
        /// </summary>
        public long IceRuneParticle
        {
            get { return _iceRuneParticle; }
            set
            {
                if (_iceRuneParticle != value)
                {
                    _iceRuneParticle = value;

                    if (null != OnIceParticleChanged)
                    {
                        OnIceParticleChanged(this);
                    }
                }
            }
        }

        public long FireRuneParticle
        {
            get { return _fireRuneParticle; }
            set
            {
                if (_fireRuneParticle != value)
                {
                    _fireRuneParticle = value;

                    if (null != OnFireParticleChanged)
                    {
                        OnFireParticleChanged(this);
                    }
                }
            }
        }

        public long ThunderRuneParticle
        {
            get { return _thunderRuneParticle; }
            set
            {
                if (_thunderRuneParticle != value)
                {
                    _thunderRuneParticle = value;

                    if (null != OnThunderParticleChanged)
                    {
                        OnThunderParticleChanged(this);
                    }
                }
            }
        }

        public long FashionEssense
        {
            get
            {
                return _fashionEssense;
            }
            set
            {
                if (_fashionEssense != value)
                {
                    _fashionEssense = value;

                    if (null != OnFashionEssenseChanged)
                    {
                        OnFashionEssenseChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// The enhancement material setters follow the same change-only rule, and each has its own
        /// event.
        /// </summary>
        public long EquipEnhanceLevelUpMaterial
        {
            get
            {
                return _equipEnhanceLevelUpMaterial;
            }
            set
            {
                if (_equipEnhanceLevelUpMaterial != value)
                {
                    _equipEnhanceLevelUpMaterial = value;

                    if (null != OnEquipEnhanceLevelUpMaterialChanged)
                    {
                        OnEquipEnhanceLevelUpMaterialChanged(this);
                    }
                }
            }
        }
        public long EquipEnhanceGradeUpMaterial
        {
            get
            {
                return _equipEnhanceGradeUpMaterial;
            }
            set
            {
                if (_equipEnhanceGradeUpMaterial != value)
                {
                    _equipEnhanceGradeUpMaterial = value;

                    if (null != OnEquipEnhanceGradeUpMaterialChanged)
                    {
                        OnEquipEnhanceGradeUpMaterialChanged(this);
                    }
                }
            }
        }
        public long EquipEnhanceSelectSkillMaterial
        {
            get
            {
                return _equipEnhanceSelectSkillMaterial;
            }
            set
            {
                if (_equipEnhanceSelectSkillMaterial != value)
                {
                    _equipEnhanceSelectSkillMaterial = value;

                    if (null != OnEquipEnhanceSelectSkillMaterialChanged)
                    {
                        OnEquipEnhanceSelectSkillMaterialChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Spell and map experience are stored as plain balances here with no level logic; a change
        /// only stores the value and notifies.
        /// </summary>
        public long SpellExp
        {
            get { return _spellExp; }
            set
            {
                if (value != _spellExp)
                {
                    _spellExp = value;
                    if (null != OnSpellExpChanged)
                    {
                        OnSpellExpChanged(this);
                    }
                }
            }
        }

        public long MapExp
        {
            get { return _mapExp; }
            set
            {
                if (value != _mapExp)
                {
                    _mapExp = value;
                    if (null != OnMapExpChanged)
                    {
                        OnMapExpChanged(this);
                    }
                }
            }
        }

        public long TaskPoint
        {
            get { return _taskPoint; }
            set
            {
                if (value != _taskPoint)
                {
                    _taskPoint = value;
                    if (null != OnTaskPointChanged)
                    {
                        OnTaskPointChanged(this);
                    }
                }
            }
        }

        public long LadderHonor
        {
            get { return _ladderHonor; }
            set
            {
                if (value != _ladderHonor)
                {
                    _ladderHonor = value;
                    if (null != OnLadderHonorChanged)
                    {
                        OnLadderHonorChanged(this);
                    }
                }
            }
        }

        public long CommonSpellPiece
        {
            get { return _commonSpellPiece; }
            set
            {
                if (value != _commonSpellPiece)
                {
                    _commonSpellPiece = value;
                    if (null != OnCommonSpellPieceChanged)
                    {
                        OnCommonSpellPieceChanged(this);
                    }
                }
            }
        }

        public long CommonPetPiece
        {
            get { return _commonPetPiece; }
            set
            {
                if (value != _commonPetPiece)
                {
                    _commonPetPiece = value;
                    if (null != OnCommonPetPieceChanged)
                    {
                        OnCommonPetPieceChanged(this);
                    }
                }
            }
        }

        public long GoldEquipPiece
        {
            get { return _goldEquipPiece; }
            set
            {
                if (value != _goldEquipPiece)
                {
                    _goldEquipPiece = value;
                    if (null != OnGoldEquipPieceChanged)
                    {
                        OnGoldEquipPieceChanged(this);
                    }
                }
            }
        }

        public long OrangeEquipPiece
        {
            get { return _orangeEquipPiece; }
            set
            {
                if (value != _orangeEquipPiece)
                {
                    _orangeEquipPiece = value;
                    if (null != OnOrangeEquipPieceChanged)
                    {
                        OnOrangeEquipPieceChanged(this);
                    }
                }
            }
        }

        public long PetReputation
        {
            get { return _petReputation; }
            set
            {
                if (value != _petReputation)
                {
                    _petReputation = value;
                    if (null != OnPetReputationChanged)
                    {
                        OnPetReputationChanged(this);
                    }
                }
            }
        }

        public long ChampionBadge
        {
            get { return _championBadge; }
            set
            {
                if (value != _championBadge)
                {
                    _championBadge = value;
                    if (null != OnChampionBadgeChanged)
                    {
                        OnChampionBadgeChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// The second gold and orange fragment balances are separate from GoldEquipPiece and
        /// OrangeEquipPiece, with their own fields, events and MoneyType cases.
        /// </summary>
        public long GoldEquipPiece2
        {
            get { return _goldEquipPiece2; }
            set
            {
                if (value != _goldEquipPiece2)
                {
                    _goldEquipPiece2 = value;
                    if (null != OnGoldEquipPiece2Changed)
                    {
                        OnGoldEquipPiece2Changed(this);
                    }
                }
            }
        }

        public long OrangeEquipPiece2
        {
            get { return _orangeEquipPiece2; }
            set
            {
                if (value != _orangeEquipPiece2)
                {
                    _orangeEquipPiece2 = value;
                    if (null != OnOrangeEquipPiece2Changed)
                    {
                        OnOrangeEquipPiece2Changed(this);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the entry for the current Level in ExpConfig on every read and returns its
        /// maxAPValue, or 0 when the config or the level entry is missing. It is separate from
        /// APMaxValue, which is read once at construction and is the cap that ActionPoint enforces.
        /// </summary>
        public int APRestoreMaxValue
        {
            get
            {
                var expCfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.ExpConfig>(false);
                if (null != expCfg)
                {
                    Metadata.ExpConfig.LevelLimitItem limitItem = expCfg.GetConfigItem(Level);
                    if (null != limitItem)
                    {
                        return limitItem.maxAPValue;
                    }
                }
                return 0;
            }
        }

        public int ActionPoint
        {
            get
            {
                return _actionPoint;
            }
            set
            {
                // The change check compares against the unclamped value, and only values above
                // _apMaxValue are cut down. With a cap of 120 and a current value of 120, setting
                // 150 stores 120 and still raises OnActionPointChanged. Negative values are stored
                // as given, and without config the cap is 0, so any positive value becomes 0.
                if (value != _actionPoint)
                {
                    _actionPoint = value <= _apMaxValue ? value : _apMaxValue;

                    if (null != OnActionPointChanged)
                    {
                        OnActionPointChanged(this);
                    }
                }
            }
        }

        public int FishingPoint
        {
            get
            {
                return _fishingPoint;
            }
            set
            {
                // The same clamp uses _fpMaxValue, 10 by default: setting 15 over -1 stores 10,
                // while -1 or lower values are stored as given.
                if (value != _fishingPoint)
                {
                    _fishingPoint = value <= _fpMaxValue ? value : _fpMaxValue;

                    if (null != OnFishingPointChanged)
                    {
                        OnFishingPointChanged(this);
                    }
                }
            }
        }

        public long Arsenal
        {
            get
            {
                return _arsenal;
            }
            set
            {
                if (value != _arsenal)
                {
                    _arsenal = value;

                    if (null != OnArsenalChanged)
                    {
                        OnArsenalChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Stored and reported like a currency, including its own MoneyType case in GetMoneyValue.
        /// </summary>
        public long ArenaPresentTimes
        {
            get
            {
                return _arenaPresentTimes;
            }
            set
            {
                if (value != _arenaPresentTimes)
                {
                    _arenaPresentTimes = value;

                    if (null != OnArenaPresentTimesChanged)
                    {
                        OnArenaPresentTimesChanged(this);
                    }
                }
            }
        }

        public long OriginalEmbers
        {
            get
            {
                return _originalEmbers;
            }
            set
            {
                if (_originalEmbers != value)
                {
                    _originalEmbers = value;

                    if (null != OnOriginalEmbersChanged)
                    {
                        OnOriginalEmbersChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// The limit properties are read-only; their fields are written only by initializers and
        /// the constructor.
        /// </summary>
        public int FPMaxValue
        {
            get { return _fpMaxValue; }
        }

        public int FPRestoreOnceValue
        {
            get { return _fpRestoreOnceValue; }
        }

        public int APMaxValue
        {
            get { return _apMaxValue; }
        }

        public int APRestoreOnceValue
        {
            get { return _apRestoreOnceValue; }
        }

        /// <summary>
        /// Minutes between action-point restores as derived in the constructor; 0 when the cooldown
        /// entry is missing or shorter than 60.
        /// </summary>
        public int APRestoreGapMinute
        {
            get { return _apRestoreGapMinute; }
        }

        /// <summary>
        /// A plain auto-property with no change event and no bounds; it starts at 0.
        /// </summary>
        public int APBuyCount
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the pets object and creates a new HostPlayerPetsInfo whenever _petsInfo is null,
        /// including after Dispose has cleared it; callers see it through the base PlayerPetsInfo
        /// type.
        /// </summary>
        public PlayerPetsInfo Pets
        {
            get
            {
                if (null == _petsInfo)
                {
                    _petsInfo = new HostPlayerPetsInfo(this);
                }
                return _petsInfo;
            }
        }
    }
}
