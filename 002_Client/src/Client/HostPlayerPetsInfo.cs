/*
 * Keeps the host player's pet state in step with server replies and with the player's bag. Each
 * public Set handler takes one reply bean and updates the pet data held in the inherited
 * collections (_singlePetInfoList, _petTeams, _petTeamInfos, shapeshiftingPet and the
 * constellation data). Most handlers then rebuild the character data of the host pets and the host
 * player through _RebuildHostPlayerAndPets. After that they raise a pair of events: one passes the
 * raw bean to C# listeners, and the other wraps it in a PetLuaBean for Lua listeners. The
 * constructor subscribes to the bag's item-changed and item-removed events to track pet food and
 * pet cards, and Dispose must run to drop those subscriptions and clear the handler delegates.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;
using LanraRel;
using Lua;
using LuaInterface;
using Metadata;
using Client.UI;
using Client.Stock;
using Client.StageUnits;
using Client.Character;

namespace Client
{
    /// <summary>
    /// Derives from PlayerPetsInfo and only adds reply handling, bag tracking and read helpers on
    /// top of the inherited per-pet and per-team collections.
    /// </summary>
    [Wrappable]
    public class HostPlayerPetsInfo : PlayerPetsInfo
    {
        /// <summary>
        /// Each constellation reply has two backing delegates. The IBean one receives the reply
        /// itself. The PetLuaBeanBase one receives a wrapper object, which is built only when that
        /// delegate is non-null.
        /// </summary>
        private Action<HostPlayerPetsInfo, IBean> _onPetActiveBlessRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onPetActiveBlessLuaRe;
        private Action<HostPlayerPetsInfo, IBean> _onPetUpBlessRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onPetUpBlessReLua;
        private Action<HostPlayerPetsInfo, IBean> _onPetActiveSpiritRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onPetActiveSpiritReLua;
        private Action<HostPlayerPetsInfo, IBean> _onPetUpSpiritRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onPetUpSpiritReLua;
        private Action<HostPlayerPetsInfo, IBean> _onPetExchangeSpiritRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onPetExchangeSpiritReLua;
        private Action<HostPlayerPetsInfo, IBean> _onPetConstellationClearRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onPetConstellationClearReLua;

        /// <summary>
        /// The explicit add/remove accessors keep the backing fields private, so the handlers can
        /// null-check and invoke them and the dispose methods can clear them outright.
        /// </summary>
        public event Action<HostPlayerPetsInfo, IBean> OnPetActiveBlessRe { add { _onPetActiveBlessRe += value; } remove { _onPetActiveBlessRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnPetActiveBlessLuaRe { add { _onPetActiveBlessLuaRe += value; } remove { _onPetActiveBlessLuaRe -= value; } }
        public event Action<HostPlayerPetsInfo, IBean> OnPetUpBlessRe { add { _onPetUpBlessRe += value; } remove { _onPetUpBlessRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnPetUpBlessReLua { add { _onPetUpBlessReLua += value; } remove { _onPetUpBlessReLua -= value; } }
        public event Action<HostPlayerPetsInfo, IBean> OnPetActiveSpiritRe { add { _onPetActiveSpiritRe += value; } remove { _onPetActiveSpiritRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnPetActiveSpiritReLua { add { _onPetActiveSpiritReLua += value; } remove { _onPetActiveSpiritReLua -= value; } }
        public event Action<HostPlayerPetsInfo, IBean> OnPetUpSpiritRe { add { _onPetUpSpiritRe += value; } remove { _onPetUpSpiritRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnPetUpSpiritReLua { add { _onPetUpSpiritReLua += value; } remove { _onPetUpSpiritReLua -= value; } }
        public event Action<HostPlayerPetsInfo, IBean> OnPetExchangeSpiritRe { add { _onPetExchangeSpiritRe += value; } remove { _onPetExchangeSpiritRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnPetExchangeSpiritReLua { add { _onPetExchangeSpiritReLua += value; } remove { _onPetExchangeSpiritReLua -= value; } }
        public event Action<HostPlayerPetsInfo, IBean> OnPetConstellationClearRe { add { _onPetConstellationClearRe += value; } remove { _onPetConstellationClearRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnPetConstellationClearReLua { add { _onPetConstellationClearReLua += value; } remove { _onPetConstellationClearReLua -= value; } }

        /// <summary>
        /// Clears the C# delegates for bless upgrade and for spirit activate, upgrade and exchange
        /// replies. Dispose calls it before unsubscribing from the bag.
        /// </summary>
        protected void _DisposeConstellation()
        {
            _onPetUpBlessRe = null;
            _onPetUpSpiritRe = null;
            _onPetActiveSpiritRe = null;
            _onPetExchangeSpiritRe = null;
        }

        /// <summary>
        /// Handles main-star activation without checking a ret code. Each position i pairs
        /// petBlessTypes[i] (a career) with petBlessLevels[i], and the loop stops at the shorter
        /// list. For example, 3 types and 2 levels apply only the first two pairs. The activation
        /// hint is shown even if no career matched.
        /// </summary>
        public void SetPetActiveBlessRe(PetActiveBlessRe arg)
        {
            var petBlessTypes = arg.petBlessTypes;
            var petBlessLevels = arg.petBlessLevels;

            int i;
            ConstellationInfo constellationInfo;
            for (i = 0; i < petBlessTypes.Count && i < petBlessLevels.Count; ++i)
            {
                // The bless type is cast straight to PetCareerEnum. A career with no
                // ConstellationInfo returns null and that pair is skipped silently.
                constellationInfo = _GetConstellationInfo((PetCareerEnum)petBlessTypes[i]);
                if (constellationInfo != null)
                {
                    constellationInfo.SetMainStarLevel(petBlessLevels[i]);
                }
            }

            {
                UIPetLocaleConfig uiLocaleCfg = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
                MessageHint.Show(uiLocaleCfg.pet_constellation_active_main_star_text);
            }

            // The rebuild runs before the events, so listeners read character data that already
            // includes the new star levels.
            _RebuildHostPlayerAndPets();

            if (_onPetActiveBlessRe != null)
            {
                _onPetActiveBlessRe(this, arg);
            }

            if (_onPetActiveBlessLuaRe != null)
            {
                // A new wrapper is allocated on every reply, and only when a Lua listener is
                // attached.
                _onPetActiveBlessLuaRe(this, new PetLuaBean_PetActiveBlessRe(arg));
            }
        }

        /// <summary>
        /// Handles a main-star level-up. Only ret == 1 writes the new blessLevel. Any other ret
        /// shows the server's errorMsg when it is non-empty. The rebuild and both events run on
        /// success and on failure alike.
        /// </summary>
        public void SetPetUpBlessRe(PetUpBlessRe arg)
        {
            if (arg.ret == 1)
            {
                ConstellationInfo constellationInfo = _GetConstellationInfo((PetCareerEnum)arg.petCareer);
                if (constellationInfo != null)
                {
                    constellationInfo.SetMainStarLevel(arg.blessLevel);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(arg.errorMsg))
                {
                    MessageHint.Show(arg.errorMsg);
                }
                _WriteError("[SetPetUpBlessRe]ret is {0}");
            }

            _RebuildHostPlayerAndPets();

            if (_onPetUpBlessRe != null)
            {
                _onPetUpBlessRe(this, arg);
            }

            if (_onPetUpBlessReLua != null)
            {
                _onPetUpBlessReLua(this, new PetLuaBean_PetUpBlessRe(arg));
            }
        }

        /// <summary>
        /// On success, marks the vice star of spiritType as active, sets its level, then stores the
        /// career's used talent count. On failure it only logs, with no hint shown. Rebuild and
        /// events run in both cases.
        /// </summary>
        public void SetPetActiveSpiritRe(PetActiveSpiritRe arg)
        {
            if (arg.ret == 1)
            {
                ConstellationInfo constellationInfo = _GetConstellationInfo((PetCareerEnum)arg.petCareer);
                if (constellationInfo != null)
                {
                    // Activation is set before the level so the level is written to a star already
                    // flagged active.
                    constellationInfo.SetViceStarActive(arg.spiritType, true);
                    constellationInfo.SetViceStarLevel(arg.spiritType, arg.spiritLevel);
                    constellationInfo.SetUsedTalentNum(arg.usedTalentNum);
                }
            }
            else
            {
                _WriteError("[SetPetActiveSpiritRe]ret is {0}");
            }

            _RebuildHostPlayerAndPets();

            if (_onPetActiveSpiritRe != null)
            {
                _onPetActiveSpiritRe(this, arg);
            }

            if (_onPetActiveSpiritReLua != null)
            {
                _onPetActiveSpiritReLua(this, new PetLuaBean_PetActiveSpiritRe(arg));
            }
        }

        /// <summary>
        /// Same success/failure shape as SetPetUpBlessRe, but only the vice star level of
        /// spiritType changes. Activation state and talent count are left as they are.
        /// </summary>
        public void SetPetUpSpiritRe(PetUpSpiritRe arg)
        {
            if (arg.ret == 1)
            {
                ConstellationInfo constellationInfo = _GetConstellationInfo((PetCareerEnum)arg.petCareer);
                if (constellationInfo != null)
                {
                    constellationInfo.SetViceStarLevel(arg.spiritType, arg.spiritLevel);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(arg.errorMsg))
                {
                    MessageHint.Show(arg.errorMsg);
                }
                _WriteError("[SetPetUpSpiritRe]ret is {0}");
            }

            _RebuildHostPlayerAndPets();

            if (_onPetUpSpiritRe != null)
            {
                _onPetUpSpiritRe(this, arg);
            }

            if (_onPetUpSpiritReLua != null)
            {
                _onPetUpSpiritReLua(this, new PetLuaBean_PetUpSpiritRe(arg));
            }
        }

        /// <summary>
        /// Swaps a vice star between two careers through the inherited _ExchangeViceStar, which
        /// reports success as a bool. A false result is only logged, and the rebuild and events
        /// still follow.
        /// </summary>
        public void SetPetExchangeSpiritRe(PetExchangeSpiritRe arg)
        {
            if (arg.ret == 1)
            {
                bool isSuccess = _ExchangeViceStar(
                    (PetCareerEnum)arg.petCareer1, arg.spiritType1,
                    (PetCareerEnum)arg.petCareer2, arg.spiritType2);
                if (!isSuccess)
                {
                    _WriteError("[SetPetExchangeSpiritRe]failed to exchange vice star type");
                }
            }
            else
            {
                _WriteError("[SetPetExchangeSpiritRe]ret is {0}");
            }

            _RebuildHostPlayerAndPets();

            if (_onPetExchangeSpiritRe != null)
            {
                _onPetExchangeSpiritRe(this, arg);
            }

            if (_onPetExchangeSpiritReLua != null)
            {
                _onPetExchangeSpiritReLua(this, new PetLuaBean_PetExchangeSpiritRe(arg));
            }
        }

        /// <summary>
        /// On success, resets the whole constellation system through the inherited
        /// _ResetConstellationSystem and then shows the clear hint. A failed ret only logs. Rebuild
        /// and events always follow.
        /// </summary>
        public void SetPetConstellationClearRe(PetConstellationClearRe arg)
        {
            if (arg.ret == 1)
            {
                _ResetConstellationSystem();

                {
                    UIPetLocaleConfig uiLocaleCfg = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
                    MessageHint.Show(uiLocaleCfg.pet_constellation_clear);
                }
            }
            else
            {
                _WriteError("[SetPetConstellationClearRe]ret is {0}");
            }

            _RebuildHostPlayerAndPets();

            if (_onPetConstellationClearRe != null)
            {
                _onPetConstellationClearRe(this, arg);
            }

            if (_onPetConstellationClearReLua != null)
            {
                _onPetConstellationClearReLua(this, new PetLuaBean_PetConstellationClearRe(arg));
            }
        }

        /// <summary>
        /// Locale config cached once in the constructor and read by the fish, level and gradation
        /// handlers for their hint texts.
        /// </summary>
        private UIPetLocaleConfig _uiPetLocaleConfig;

        /// <summary>
        /// The bag instance that was subscribed to. It is kept so that Dispose unsubscribes from
        /// the same object the constructor used.
        /// </summary>
        private PlayerBag _playerBag;

        /// <summary>
        /// Created once per instance and exposed read-only through petChangeHelper.
        /// </summary>
        private PetChangeHelper _petChangeHelper;

        /// <summary>
        /// The base constructor runs first with playerInfo. After that the config is cached and the
        /// bag handlers are attached, so bag events can reach this object from then on until
        /// Dispose detaches them.
        /// </summary>
        public HostPlayerPetsInfo(PlayerInfo playerInfo)
            : base(playerInfo)
        {
            _uiPetLocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            _playerBag = BagManager.Instance.GetPlayerBag();
            // While these subscriptions are in place the bag holds references to this object,
            // which is why Dispose has to remove them.
            _playerBag.OnItemChanged += _HandleOnItemChanged;
            _playerBag.OnItemRemoved += _HandleOnItemRemoved;

            _petChangeHelper = new PetChangeHelper();
        }

        /// <summary>
        /// The event pairs below follow the same pattern as the constellation ones: a raw-bean
        /// delegate plus a Lua-wrapper delegate, fired by the matching Set handler further down.
        /// </summary>
        private Action<HostPlayerPetsInfo, IBean> _onSyncPetInfo;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onSyncPetInfoLua;
        public event Action<HostPlayerPetsInfo, IBean> OnSyncPetInfo { add { _onSyncPetInfo += value; } remove { _onSyncPetInfo -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnSyncPetInfoLua { add { _onSyncPetInfoLua += value; } remove { _onSyncPetInfoLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onChangePetRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onChangePetReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnChangePetRe { add { _onChangePetRe += value; } remove { _onChangePetRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnChangePetReLua { add { _onChangePetReLua += value; } remove { _onChangePetReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onChangePetEquipRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onChangePetEquipReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnChangePetEquipRe { add { _onChangePetEquipRe += value; } remove { _onChangePetEquipRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnChangePetEquipReLua { add { _onChangePetEquipReLua += value; } remove { _onChangePetEquipReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onEatFish;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onEatFishLua;
        public event Action<HostPlayerPetsInfo, IBean> OnEatFish { add { _onEatFish += value; } remove { _onEatFish -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnEatFishLua { add { _onEatFishLua += value; } remove { _onEatFishLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onSyncPetExp;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onSyncPetExpLua;
        public event Action<HostPlayerPetsInfo, IBean> OnSyncPetExp { add { _onSyncPetExp += value; } remove { _onSyncPetExp -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnSyncPetExpLua { add { _onSyncPetExpLua += value; } remove { _onSyncPetExpLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onUpgradeLevelRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onUpgradeLevelReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnUpgradeLevelRe { add { _onUpgradeLevelRe += value; } remove { _onUpgradeLevelRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnUpgradeLevelReLua { add { _onUpgradeLevelReLua += value; } remove { _onUpgradeLevelReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onGetNewPetRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onGetNewPetReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnGetNewPetRe { add { _onGetNewPetRe += value; } remove { _onGetNewPetRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnGetNewPetReLua { add { _onGetNewPetReLua += value; } remove { _onGetNewPetReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onUpgradeStarRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onUpgradeStarReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnUpgradeStarRe { add { _onUpgradeStarRe += value; } remove { _onUpgradeStarRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnUpgradeStarReLua { add { _onUpgradeStarReLua += value; } remove { _onUpgradeStarReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onUpgradeGradationRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onUpgradeGradationReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnUpgradeGradationRe { add { _onUpgradeGradationRe += value; } remove { _onUpgradeGradationRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnUpgradeGradationReLua { add { _onUpgradeGradationReLua += value; } remove { _onUpgradeGradationReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onUsePieceRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onUsePieceReLua;
        /// <summary>
        /// The public event names say "Pieces" while the backing fields say "Piece". Both refer to
        /// the use-piece reply.
        /// </summary>
        public event Action<HostPlayerPetsInfo, IBean> OnUsePiecesRe { add { _onUsePieceRe += value; } remove { _onUsePieceRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnUsePiecesReLua { add { _onUsePieceReLua += value; } remove { _onUsePieceReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onSyncRolePetCombatPower;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onSyncRolePetCombatPowerLua;
        public event Action<HostPlayerPetsInfo, IBean> OnSyncRolePetCombatPower { add { _onSyncRolePetCombatPower += value; } remove { _onSyncRolePetCombatPower -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnSyncRolePetCombatPowerLua { add { _onSyncRolePetCombatPowerLua += value; } remove { _onSyncRolePetCombatPowerLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onRebirthPetRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onRebirthPetReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnRebirthPetRe { add { _onRebirthPetRe += value; } remove { _onRebirthPetRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnRebirthPetReLua { add { _onRebirthPetReLua += value; } remove { _onRebirthPetReLua -= value; } }

        private Action<HostPlayerPetsInfo, IBean> _onDecomposePetRe;
        private Action<HostPlayerPetsInfo, PetLuaBeanBase> _onDecomposePetReLua;
        public event Action<HostPlayerPetsInfo, IBean> OnDecomposePetRe { add { _onDecomposePetRe += value; } remove { _onDecomposePetRe -= value; } }
        public event Action<HostPlayerPetsInfo, PetLuaBeanBase> OnDecomposePetReLua { add { _onDecomposePetReLua += value; } remove { _onDecomposePetReLua -= value; } }

        // 新增 宠物食物发生变化时，触发的事件的事件
        private Action<PlayerBag, StockItem> _onFishItemChanged;
        /// <summary>
        /// Raised from _HandleOnItemChanged, and only for bag items that PetFishesManager
        /// recognises as pet food. It forwards the bag and item unchanged.
        /// </summary>
        public event Action<PlayerBag, StockItem> OnFishItemChanged { add { _onFishItemChanged += value; } remove { _onFishItemChanged -= value; } }
        // 新增 宠物食物被移除时，触发的事件的事件
        private Action<PlayerBag, StockItem> _onFishItemRemoved;
        /// <summary>
        /// Raised from _HandleOnItemRemoved under the same pet-food check.
        /// </summary>
        public event Action<PlayerBag, StockItem> OnFishItemRemoved { add { _onFishItemRemoved += value; } remove { _onFishItemRemoved -= value; } }

        /// <summary>
        /// Clears every reply delegate declared after the constructor, then the constellation ones
        /// through _DisposeConstellation. It then detaches the bag handlers and lets the base class
        /// release its own state last.
        /// </summary>
        public override void Dispose()
        {
            _onSyncPetInfo = null;
            _onSyncPetInfoLua = null;
            _onChangePetRe = null;
            _onChangePetReLua = null;
            _onChangePetEquipRe = null;
            _onChangePetEquipReLua = null;
            _onEatFish = null;
            _onEatFishLua = null;
            _onSyncPetExp = null;
            _onSyncPetExpLua = null;
            _onUpgradeLevelRe = null;
            _onUpgradeLevelReLua = null;
            _onGetNewPetRe = null;
            _onGetNewPetReLua = null;
            _onUpgradeStarRe = null;
            _onUpgradeStarReLua = null;
            _onUpgradeGradationRe = null;
            _onUpgradeGradationReLua = null;
            _onUsePieceRe = null;
            _onUsePieceReLua = null;
            _onSyncRolePetCombatPower = null;
            _onSyncRolePetCombatPowerLua = null;
            _onRebirthPetRe = null;
            _onRebirthPetReLua = null;
            _onDecomposePetRe = null;
            _onDecomposePetReLua = null;

            _DisposeConstellation();

            // Removal uses the same method groups as the constructor, so the exact handlers added
            // there are the ones removed.
            _playerBag.OnItemChanged -= _HandleOnItemChanged;
            _playerBag.OnItemRemoved -= _HandleOnItemRemoved;
            base.Dispose();
        }

        /// <summary>
        /// 获取指定的宠物 id 列表
        /// </summary>
        /// <param name="petIds">列宠物 id 返回列表</param>
        /// <param name="predicate">筛选条件, 参数是 SinglePetInfo(宠物的单个详细信息)</param>
        /// <param name="sortby">
        ///     排序类型枚举                    
        /// </param>
        /// <param name="petId">需要修改位置的宠物的id</param>
        /// <param name="toGrid">
        ///     待放置的下标
        /// </param>
        public void GetPetIds(ref List<int> petIds, Predicate<SinglePetInfo> predicate, PetSortEnum sortby = PetSortEnum.None, int petId = -1, int toGrid = -1)
        {
            // The caller's list is reused. It is emptied first, so it ends up holding only this
            // call's result.
            petIds.Clear();

            // 排序
            if (sortby == PetSortEnum.First)
            {
                // Sorting works in place on the shared _singlePetInfoList. The new order therefore
                // persists for later calls, including calls that pass PetSortEnum.None, which keep
                // whatever order the last sort left.
                SinglePetInfoComparerA ca = new SinglePetInfoComparerA();
                _singlePetInfoList.Sort(ca);
            }
            else if (sortby == PetSortEnum.Second)
            {
                SinglePetInfoComparerB cb = new SinglePetInfoComparerB();
                _singlePetInfoList.Sort(cb);
            }
            else if (sortby == PetSortEnum.Third)
            {
                SinglePetInfoComparerC cc = new SinglePetInfoComparerC();
                _singlePetInfoList.Sort(cc);
            }

            for (int i = 0; i < _singlePetInfoList.Count; ++i)
            {
                // Keeps pet ids in list order for which the predicate is true. Owned status is not
                // checked here, so the predicate alone decides what is included.
                if (predicate(_singlePetInfoList[i]))
                {
                    petIds.Add(_singlePetInfoList[i].PetId);
                }
            }

            // Moves petId to index toGrid, but only when toGrid is inside the filtered list and
            // petId is in it. For example, with [5,8,2], petId 2 and toGrid 0, Remove gives [5,8]
            // and Insert gives [2,5,8]. With petId 5 and toGrid 2, Remove gives [8,2] and Insert
            // at index 2 appends, giving [8,2,5].
            if (toGrid >= 0 && toGrid < petIds.Count && petIds.Remove(petId))
            {
                petIds.Insert(toGrid, petId);
            }
        }

        /// <summary>
        /// 根据宠物的id返回一个密码只读的结构，你可以通过它获取宠物的所有信息
        /// </summary>
        public override SinglePetInfo GetSinglePetInfo(int petId)
        {
            // Only forwards to the base lookup. Handlers in this class treat a null result as an
            // unknown pet id.
            return base.GetSinglePetInfo(petId);
        }

        public override SinglePetInfo GetSinglePetInfo(int teamId, PetDutyEnum duty)
        {
            return base.GetSinglePetInfo(teamId, duty);
        }

        /// <summary>
        /// Counts only entries flagged Owned. The list also holds pets the player does not own, so
        /// this can be lower than _singlePetInfoList.Count.
        /// </summary>
        public int GetPetNum()
        {
            int petNum = 0;
            for (int i = 0; i < _singlePetInfoList.Count; ++i)
            {
                if (_singlePetInfoList[i].Owned)
                {
                    petNum++;
                }
            }
            return petNum;
        }

        /// <summary>
        /// Sets the master pet of the first team and primes the shapeshifting pet with fishId and
        /// one remaining use. It expects _petTeams to already hold at least one team.
        /// </summary>
        public void SetLoginShowInfo(int petId, int fishId)
        {
            _petTeams[0].MasterPetId = petId;
            shapeshiftingPet.SyncFishInfo(fishId, 1);
        }

        /// <summary>
        /// Rebuilds the six host pet characters first and the host player second. Nearly every
        /// reply handler calls this after changing data.
        /// </summary>
        private void _RebuildHostPlayerAndPets()
        {
            _RebuildHostPets();
            _RebuildHostPlayer();
        }

        private void _RebuildHostPlayer()
        {
            // Looks up the host player on each call rather than caching it.
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            hostPlayer.RebuildCharacterData(false);
        }

        private void _RebuildHostPets()
        {
            // Goes through the host player's PlayerInfo. If it is null, nothing is rebuilt.
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            PlayerInfo playerInfo = player.GetPlayerInfo();
            if (playerInfo != null)
            {
                // There are six fixed pet slots. The character ids are indexed 0 to 5, while pet
                // positions are 1-based: slot i = 0 reads position 1, and the team id for that
                // position comes from PetTeamHelper.
                for (int i = 0; i < 6; ++i)
                {
                    int petCharacterId = PetManager.Instance.HostPetCharacterIds[i];
                    HostPet hostPet = PetManager.Instance.GetPet(petCharacterId) as HostPet;

                    int pos = i + 1;
                    int petId = playerInfo.Pets.GetPetIdByPos(pos);
                    int teamId = PetTeamHelper.GetTeamIdByPetIndex(pos);
                    // An empty position can produce a pet id with no info. The result is passed on
                    // as-is, and HostPet.SetPetInfo receives it.
                    SinglePetInfo singlePetInfo = playerInfo.Pets.GetSinglePetInfo(petId);
                    PetTeamInfo petTeamInfo = GetPetTeamInfo(teamId);

                    _RebuildPet(hostPet, singlePetInfo, player, petTeamInfo);
                }
            }
        }

        /// <summary>
        /// Skips slots whose character is missing or is not a HostPet. Otherwise it pushes the
        /// slot's pet info, owner and team info into the character before rebuilding its data.
        /// </summary>
        private void _RebuildPet(HostPet hostPet, SinglePetInfo singlePetInfo, Player player, PetTeamInfo petTeamInfo)
        {
            if (hostPet == null)
            {
                return;
            }
            hostPet.SetPetInfo(singlePetInfo, player, petTeamInfo);
            hostPet.RebuildCharacterData(true);
        }

        /// <summary>
        /// Forwards the message to the Console.Error writer. Callers pass fixed strings.
        /// </summary>
        private void _WriteError(string content)
        {
            Console.Error.WriteLine(content);
        }

        /// <summary>
        /// Returns null both when the id is unknown and when the pet has no Detail, which is the
        /// case for pets that have not been obtained.
        /// </summary>
        private PetDetail _GetPetDetail(int petId)
        {
            SinglePetInfo singlePetInfo = GetSinglePetInfo(petId);
            if (singlePetInfo != null)
            {
                return singlePetInfo.Detail;
            }
            return null;
        }

        /// <summary>
        /// Debug dump. It lists team master and slave ids only up to the unlocked team count, then
        /// one line per pet entry, printing "no detail" where Detail is null.
        /// </summary>
        public override string ToString()
        {
            string s = "细节测试ToString";

            for (int i = 0; i < _petTeams.Count && i < _petTeamUnlock; ++i)
            {
                s += string.Format("[{0}]:m({1}),s({2}), ", i, _petTeams[i].MasterPetId, _petTeams[i].SlavePetId);
            }

            s += "\n";
            s += "_singlePetInfoList ====>";
            for (int i = 0; i < _singlePetInfoList.Count; ++i)
            {
                string sPetInfo = string.Format("petlist2:[{0},{1},{2}, owned{3}, {4}]\n", i.ToString(), _singlePetInfoList[i].PetId.ToString(), _singlePetInfoList[i].PetName.ToString(), _singlePetInfoList[i].Owned.ToString(), _singlePetInfoList[i].Detail != null ? _singlePetInfoList[i].Detail.ToString() : "no detail");
                s += sPetInfo;
            }

            return s;
        }


        /// <summary>
        /// 检测自己是否有可以召唤的宠物
        /// </summary>
        public bool HasPetCanSummon
        {
            // True if any pet entry reports CanSummon. The loop keeps scanning after a match, and
            // an empty list gives false.
            get
            {
                bool hasPetCanSummon = false;
                for (int i = 0; i < _singlePetInfoList.Count; ++i)
                {
                    if (_singlePetInfoList[i].CanSummon)
                    {
                        hasPetCanSummon = true;
                    }

                }
                return hasPetCanSummon;
            }
        }

        /// <summary>
        /// 判定是否有宠物可以进化
        /// </summary>
        public bool HasPetCanUpEvolve
        {
            // True if any pet entry reports CanUpEvolve. An empty list gives false.
            get
            {
                bool hasPetCanUpEvolve = false;
                for (int i = 0; i < _singlePetInfoList.Count; ++i)
                {
                    if (_singlePetInfoList[i].CanUpEvolve)
                    {
                        hasPetCanUpEvolve = true;
                    }

                }
                return hasPetCanUpEvolve;
            }
        }

        /// <summary>
        /// 宠物是否有可以升品的
        /// </summary>
        public bool HasPetCanUpGradation
        {
            // True if any pet entry reports CanUpGradation. An empty list gives false.
            get
            {
                bool hasPetCanUpGradation = false;
                for (int i = 0; i < _singlePetInfoList.Count; ++i)
                {
                    if (_singlePetInfoList[i].CanUpGradation)
                    {
                        hasPetCanUpGradation = true;
                    }

                }
                return hasPetCanUpGradation;
            }
        }

        /// <summary>
        /// 判断是否有宠物有可以进化鱼
        /// </summary>
        public bool HasPetHasUpgradationFishEat
        {
            // True if any pet entry reports HasUpgradationFishEat. An empty list gives false.
            get
            {
                bool hasPetHasUpgradationFishEat = false;
                for (int i = 0; i < _singlePetInfoList.Count; ++i)
                {
                    if (_singlePetInfoList[i].HasUpgradationFishEat)
                    {
                        hasPetHasUpgradationFishEat = true;
                    }

                }
                return hasPetHasUpgradationFishEat;
            }
        }

        /// <summary>
        /// 与 PetChangeHelper 有关系的接口, 用于切换宠物
        /// </summary>
        public PetChangeHelper petChangeHelper { get { return _petChangeHelper; } }

        #region handle events

        /// <summary>
        /// Full state sync, applied in a fixed order: team master/slave ids, shapeshift fish, piece
        /// counts, once-owned flags, per-pet details, team equipment, then constellation. Only
        /// after all of that come the rebuild, the combine-skill cooldown refresh and the events.
        /// </summary>
        public void SetSyncPetInfo(SyncPetInfo arg)
        {
            // petGroup
            int i;
            PetGroup petGroup;
            // Team ids are copied pairwise up to the shorter of the server group list and the
            // local team list. Extra entries on either side are ignored.
            for (i = 0; i < arg.petGroups.Count && i < _petTeams.Count; ++i)
            {
                petGroup = arg.petGroups[i];
                _petTeams[i].MasterPetId = petGroup.masterPetId;
                _petTeams[i].SlavePetId = petGroup.slavePetId;
            }

            // fish
            shapeshiftingPet.SyncFishInfo(arg.fishId, arg.restTimes);

            // piece
            int j, petId;
            SinglePetInfo singlePetInfo;
            // petPieceIds and petPieces are parallel lists. An unknown id only logs a warning. An
            // id whose index has no count in petPieces logs an error and keeps its old piece
            // count.
            for (j = 0; j < arg.petPieceIds.Count; ++j)
            {
                petId = arg.petPieceIds[j];
                singlePetInfo = GetSinglePetInfo(petId);
                if (singlePetInfo == null)
                {
                    Console.Warning.WriteLine(string.Format("[petPiecesInfo]SinglePetInfo[{0}] not found", petId.ToString()));
                }
                else
                {
                    if (j < arg.petPieces.Count)
                    {
                        singlePetInfo.PiecesNum = arg.petPieces[j];
                    }
                    else
                    {
                        _WriteError("[petPiecesInfo]SetSyncRolePetCombatPower petPieces num < PedPieceIds num");
                    }
                }
            }

            // onceOwnedPetIds
            List<int> onceOwnedPetIds = arg.onceOwnedPetIds;
            // Only sets OnceOwned to true. Pets missing from onceOwnedPetIds keep whatever flag
            // they already had.
            for (i = 0; i < _singlePetInfoList.Count; ++i)
            {
                if (onceOwnedPetIds.Contains(_singlePetInfoList[i].PetId))
                {
                    _singlePetInfoList[i].OnceOwned = true;
                }
            }

            // petInfo
            int petInfoIndex;
            // petIds and petInfos are paired by index and bounded by the shorter list. Ids with no
            // local info are skipped with a warning.
            for (petInfoIndex = 0; petInfoIndex < arg.petIds.Count && petInfoIndex < arg.petInfos.Count; ++petInfoIndex)
            {
                int petInfoId = arg.petIds[petInfoIndex];
                SinglePetInfo singlePetInfoInfo = GetSinglePetInfo(petInfoId);
                if (singlePetInfoInfo == null)
                {
                    Console.Warning.WriteLine("可能是宠物未获取时，这里发送了空的数据, petInfoId:" + petInfoId.ToString());
                    continue;
                }

                PetDetail petDetail;
                // A pet that has no Detail yet is treated as newly owned: it gets Owned = true and
                // a fresh PetDetail before the server data is applied.
                if (singlePetInfoInfo.Detail == null)
                {
                    singlePetInfoInfo.Owned = true;
                    singlePetInfoInfo.Detail = new PetDetail(petInfoId);
                }
                petDetail = singlePetInfoInfo.Detail;
                petDetail.SyncData(arg.petInfos[petInfoIndex]);
            }

            // petEquips
            for (i = 0; i < arg.petGroupEquips.Count; ++i)
            {
                PetGroupEquip petGroupEquip = arg.petGroupEquips[i];

                int equipIndex;
                EquipLocation equipLocation;
                BagItem bagItem;
                // Server team i maps to _petTeamInfos[i]. Each equipPoses entry is paired with the
                // equipItems entry at the same index and applied through ChangeEquip.
                for (equipIndex = 0; equipIndex < petGroupEquip.equipPoses.Count; ++equipIndex)
                {
                    equipLocation = (EquipLocation)petGroupEquip.equipPoses[equipIndex];
                    bagItem = petGroupEquip.equipItems[equipIndex];

                    _petTeamInfos[i].ChangeEquip(equipLocation, bagItem, true);
                }
            }

            // Constellation data is synced last, after details and equipment, so that the rebuild
            // below sees all of the state together.
            _SyncConstellation(arg.petBless);

            _RebuildHostPlayerAndPets();

            // Combine-skill cooldowns are recomputed after the rebuild, because team composition
            // may have changed.
            PetCombineSkillTools.RedefineHostPlayerPetsCombineSkillCd();

            if (_onSyncPetInfo != null)
            {
                _onSyncPetInfo(this, arg);
            }

            if (_onSyncPetInfoLua != null)
            {
                _onSyncPetInfoLua(this, new PetLuaBean_SyncPetInfo(arg));
            }
        }

        /// <summary>
        /// Applies a team change. ret == 1 copies the new team layout. ret == 0 only logs, and
        /// other values change nothing. The rebuild, the repositioning of pet units, the cooldown
        /// refresh and the events run whatever the ret.
        /// </summary>
        public void SetChangePetRe(ChangePetRe arg)
        {
            if (arg.ret == 1)
            {
                // newGroupStats
                if (_petTeams[0].MasterPetId != arg.newGroupStats[0].masterPetId && _petTeams[0].MasterPetId != 0)
                {
                    shapeshiftingPet.Clear();
                }
                int i;
                for (i = 0; i < arg.newGroupStats.Count && i < _petTeams.Count; ++i)
                {
                    _petTeams[i].MasterPetId = arg.newGroupStats[i].masterPetId;
                    _petTeams[i].SlavePetId = arg.newGroupStats[i].slavePetId;
                }
            }
            else if (arg.ret == 0)
            {
                _WriteError("[SetChangePetRe]rec ret == 0, is {0}");
            }

            _RebuildHostPlayerAndPets();

            HostPlayer hostPlayer = Client.Character.PlayerManager.Instance.GetHostPlayer();
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(hostPlayer.GetCharacterData().ID);
            // The host player may have no unit on stage. In that case the pet units are not
            // repositioned and no auto-switch check happens.
            if (playerUnit != null)
            {
                playerUnit.pit.ResetPetUnitsPosition();
            }

            PetCombineSkillTools.RedefineHostPlayerPetsCombineSkillCd();

            if (_onChangePetRe != null)
            {
                _onChangePetRe(this, arg);
            }

            if (_onChangePetReLua != null)
            {
                _onChangePetReLua(this, new PetLuaBean_ChangePetRe(arg));
            }

            // This runs after the events. If the unit's current pet character no longer has a pet
            // unit, typically because it left the team, AutoSwitchPet picks another one. Its out
            // values are not used here.
            if (playerUnit != null)
            {
                int petIndex = playerUnit.pit.GetPetIndex(playerUnit.pit.CurrentPetCharacterId);
                PetUnit petUnit = playerUnit.pit.GetPetUnit(petIndex);
                if (petUnit == null)
                {
                    int nextIndex, nextCharacterId;
                    playerUnit.pit.AutoSwitchPet(out nextIndex, out nextCharacterId);
                }
            }
        }

        /// <summary>
        /// Only a successful reply touches state. A positive equipPosition puts arg.equip in that
        /// slot, and otherwise the slot named by arg.removed is emptied. The rebuild, the events
        /// and the Lua UI call run only on success.
        /// </summary>
        public void SetChangePetEquipRe(ChangePetEquipRe arg)
        {
            if (arg.ret == 1)
            {
                PetTeamInfo petTeamInfo = GetPetTeamInfo(arg.groupId);
                if (arg.equipPosition > 0)
                {
                    petTeamInfo.ChangeEquip((EquipLocation)arg.equipPosition, arg.equip, true);
                }
                else
                {
                    petTeamInfo.RemoveEquip((EquipLocation)arg.removed);
                }

                _RebuildHostPlayerAndPets();

                if (_onChangePetEquipRe != null)
                {
                    _onChangePetEquipRe(this, arg);
                }

                if (_onChangePetEquipReLua != null)
                {
                    _onChangePetEquipReLua(this, new PetLuaBean_ChangePetEquipRe(arg));
                }

                // Runs after the C# and Lua events, so the Lua UI call comes last.
                _SetChangePetEquipRe_lua();
            }
            else if (arg.ret == 0)
            {
                _WriteError("[SetChangePetEquipRe]ret: {0}");
            }
        }

        /// <summary>
        /// Calls the Lua global "create" with "PetInfoUI". If the result is a Lua table, it calls
        /// that table's instance function giveUpEquip with "equip".
        /// </summary>
        private void _SetChangePetEquipRe_lua()
        {
            { // PetInfoUI
                LuaFunction luaFunc = LuaManager.Instance.GetLuaFunction("create");
                LuaResult luaResult = luaFunc.CallFunc("PetInfoUI");
                LuaTable luaTable = luaResult.GetObject() as LuaTable;

                if (luaTable != null)
                {
                    LuaFunction updatePetList = luaTable.GetInstanceFunction("giveUpEquip");
                    updatePetList.CallAction("equip");
                }
            }
        }

        /// <summary>
        /// Handles a feeding reply. On success the fish template must be a props item with use_type
        /// 20. Its param1 then selects the fish kind. Events fire after the branch for any param1
        /// value, including None and unknown ones. If the template is missing or not a props item,
        /// nothing happens and no events fire.
        /// </summary>
        public void SetEatFishRe(EatFishRe arg)
        {
            if (arg.ret == 1)
            {
                PropsItemTemplate itemTemplate = ItemBaseTemplate.GetTemplate(arg.fishId) as PropsItemTemplate;
                if (itemTemplate != null)
                {
                    // unqiue: 用来检测优化的代码结构, 确保进来的食物的 use_type == 20 -- 宠物经验添加道具类型
                    if (itemTemplate.use_type != 20)
                    {
                        Console.Error.WriteLine("[HostPlayerPetsInfo.SetEatFishRe]use_type != 20");
                        return;
                    }

                    // param1 is compared against FishType values: Shrimp feeds experience, Squid
                    // feeds the shapeshift state, and Fish feeds gradation progress.
                    switch (itemTemplate.param1)
                    {
                        case (int)FishType.None:
                            {
                                Console.Warning.WriteLine("[HostPlayerPetsInfo.SetEatFishRe]宠物增加经验、宠物变身、宠物进阶都没有，所以其他鱼没道理会增加宠物经验的");
                            }
                            break;
                        case (int)FishType.Shrimp:
                            {
                                _EatExperienceFish(arg);
                            }
                            break;
                        case (int)FishType.Squid:
                            {
                                _EatShapeshiftFish(arg);
                            }
                            break;
                        case (int)FishType.Fish:
                            {
                                _EatUpGradationFish(arg);
                            }
                            break;
                        default: break;
                    }

                    if (_onEatFish != null)
                    {
                        _onEatFish(this, arg);
                    }

                    if (_onEatFishLua != null)
                    {
                        _onEatFishLua(this, new PetLuaBean_EatFishRe(arg));
                    }
                }
            }
            else if (arg.ret == 0)
            {
                // ret == 0 logs and shows the failure hint. ret values other than 0 and 1 are
                // ignored.
                _WriteError("[SetEatFishRe]ret: {0}");
                MessageHint.Show(_uiPetLocaleConfig.pet_eat_fish_failure);
            }
        }

        // 吃掉一个经验鱼
        private void _EatExperienceFish(EatFishRe arg)
        {
            _EatFish(arg, 1);
        }

        // 吃掉一个属性鱼
        private void _EatShapeshiftFish(EatFishRe arg)
        {
            // Feeds the fish to the shapeshifting pet and then rebuilds the player and the pets so
            // the new shapeshift state is applied to them.
            shapeshiftingPet.EatFishRe(arg.fishId);
            _RebuildHostPlayerAndPets();
            _EatFish(arg, 2);
        }

        // 吃掉一个升阶鱼
        private void _EatUpGradationFish(EatFishRe arg)
        {
            // Expects arg.petId to exist locally. Only pets with a Detail can record gradation
            // fish, and otherwise an error is logged.
            SinglePetInfo singlePetInfo = GetSinglePetInfo(arg.petId);
            if (singlePetInfo.Detail != null)
            {
                singlePetInfo.Detail.EatUpGradationFish(arg.fishId);
                // Updates the attention marker only when this meal makes the pet eligible to move
                // up a gradation.
                if(singlePetInfo.CanUpGradation)
                    {
                    PlayerPetsInfoTools.UpdatePetAttention(); //小红点处理
				}
            }
            else
            {
                Console.Error.WriteLine("[HostPlayerPetsInfo._EatUpGradationFish] singlePetInfo.Detail is Null, petId:" + singlePetInfo.PetId);
            }
            _EatFish(arg, 3);
        }

        private void _EatFish(EatFishRe arg, int index)
        {
        }

        /// <summary>
        /// 宠物的饥饿灌骨值消失（作用：在吃完宠物食物时执行此操作）
        /// </summary>
        public void MinusHostFishRestTimes()
        {
            // Uses up one shapeshift fish charge and rebuilds only the pets, not the host player.
            shapeshiftingPet.MinusFishRestTimes();
            _RebuildHostPets();
        }

        /// <summary>
        /// Syncs a pet's level and exp. A level change refreshes the pet's fish items, shows the
        /// level-up hint and raises the level-up events before exp is written, so those listeners
        /// still see the old exp. Pets without a Detail are only rebuilt and reported.
        /// </summary>
        public void SetSyncRolePetExp(SyncRolePetExp arg)
        {
            SinglePetInfo singlePetInfo = this.GetSinglePetInfo(arg.petId);

            PetDetail petDetail = singlePetInfo.Detail;
            if (petDetail != null)
            {
                if (petDetail.level != arg.level)
                {
                    petDetail.level = arg.level;
                    petDetail.RefreshFishItem();
                    MessageHint.Show(string.Format(_uiPetLocaleConfig.pet_other_hint5, singlePetInfo.Template.name, petDetail.level));
                    if (_onUpgradeLevelRe != null)
                    {
                        _onUpgradeLevelRe(this, arg);
                    }

                    if (_onUpgradeLevelReLua != null)
                    {
                        _onUpgradeLevelReLua(this, new PetLuaBean_UpgradeLevelRe(arg));
                    }
                }
                // Exp is written on every sync, including syncs where the level did not change.
                petDetail.exp = arg.exp;
            }

            // After this rebuild the exp-sync events fire, even when no Detail existed.
            _RebuildHostPlayerAndPets();

            if (_onSyncPetExp != null)
            {
                _onSyncPetExp(this, arg);
            }

            if (_onSyncPetExpLua != null)
            {
                _onSyncPetExpLua(this, new PetLuaBean_SyncRolePetExp(arg));
            }
        }

        /// <summary>
        /// Handles star upgrades, which can also make a pet newly owned. On success with newStar at
        /// least PetStarMin, an unowned pet becomes owned with a new detail, and its piece count is
        /// refreshed. The star is stored, and Lua is told through "PetUpStarRe" whenever a Detail
        /// exists.
        /// </summary>
        public void SetUpgradeStarRe(UpgradeStarRe arg)
        {
            bool isOwnedPetChanged = false;
            if (arg.ret == 1)
            {
                SinglePetInfo singlePetInfo = GetSinglePetInfo(arg.petId);
                if (arg.newStar >= PetCfg.PetStarMin && singlePetInfo != null)
                {
                    // Newly owned pets take over any combat power buffered in temporaryCombatPower
                    // by SetSyncRolePetCombatPower, but only when it is higher. For example, a new
                    // detail with less than 1200 and a buffered value of 1200 ends up at 1200.
                    if (!singlePetInfo.Owned)
                    {
                        isOwnedPetChanged = true;
                        singlePetInfo.Owned = true;
                        singlePetInfo.Detail = new PetDetail(arg.petId);
                        if (singlePetInfo.Detail.CombatPower < singlePetInfo.temporaryCombatPower)
                        {
                            singlePetInfo.Detail.CombatPower = singlePetInfo.temporaryCombatPower;
                        }
                    }
                    singlePetInfo.PiecesNum = arg.pieceNum;
                }
                if (singlePetInfo.Detail != null)
                {
                    singlePetInfo.Detail.star = arg.newStar;

                    // fire lua event
                    LuaFunction luaFunc = GameEventSwitch.Instance.GetLuaFireEvent();
                    if (luaFunc != null)
                    {
                        luaFunc.CallAction("PetUpStarRe", arg.petId, arg.newStar);
                    }
                }
            }
            else if (arg.ret == 0)
            {
                _WriteError("[SetUpgradeStarRe]ret: {0}");
            }

            // The rebuild runs on success and failure alike and before any event, so the new pet
            // is already built when its events fire.
            _RebuildHostPlayerAndPets();

            // A newly owned pet raises the get-new-pet events instead of the upgrade-star events.
            // Every other outcome, failures included, raises the upgrade-star events.
            if (isOwnedPetChanged)
            {
                // Pet id 1 is excluded from the new-pet popup queue but still gets OnceOwned and
                // the events below.
                if (arg.petId != 1)
                {
                    UIGetPetManager.Instance.PushNew(arg.petId);
                }
                SinglePetInfo newPetInfo = GetSinglePetInfo(arg.petId);
                newPetInfo.OnceOwned = true;

                if (_onGetNewPetRe != null)
                {
                    _onGetNewPetRe(this, arg);
                }

                if (_onGetNewPetReLua != null)
                {
                    _onGetNewPetReLua(this, new PetLuaBean_GetNewPet(arg));
                }


                // Creates or gets "PetInfoUI" through the Lua "create" function and reads its
                // "giveUpEquip" field. If that field is a function, it is called with the table as
                // its first argument, followed by "addNewPetById" and the pet id.
                LuaFunction createFunc = LuaManager.Instance.GetLuaFunction("create");
                LuaResult petInfoUIResult = createFunc.CallFunc("PetInfoUI");
                LuaTable petInfoUI = petInfoUIResult.GetObject() as LuaTable;

                LuaFunction luaFunc = petInfoUI["giveUpEquip"] as LuaFunction;
                if (luaFunc != null)
                {
                    luaFunc.CallAction(petInfoUI, "addNewPetById", arg.petId);
                }
            }
            else
            {
                if (_onUpgradeStarRe != null)
                {
                    _onUpgradeStarRe(this, arg);
                }

                if (_onUpgradeStarReLua != null)
                {
                    _onUpgradeStarReLua(this, new PetLuaBean_UpgradeStarRe(arg));
                }
            }
        }

        /// <summary>
        /// On success, stores the new gradation and marks every gradation fish as not fed. It then
        /// refreshes the fish items so the next gradation starts from an empty feed list, and
        /// rebuilds and raises the events. ret == 0 logs and shows the failure hint.
        /// </summary>
        public void SetUpgradeGradationRe(UpgradeGradationRe arg)
        {
            if (arg.ret == 1)
            {
                PetDetail petDetail = _GetPetDetail(arg.petId);
                if (petDetail != null)
                {
                    petDetail.gradation = arg.newGradation;
                    {
                        for (int i = 0; i < petDetail.gradeFishStates.Count; i++)
                        {
                            petDetail.gradeFishStates[i].Feeded = false;
                        }
                        petDetail.RefreshFishItem();
                    }
                }

                _RebuildHostPlayerAndPets();

                if (_onUpgradeGradationRe != null)
                {
                    _onUpgradeGradationRe(this, arg);
                }

                if (_onUpgradeGradationReLua != null)
                {
                    _onUpgradeGradationReLua(this, new PetLuaBean_UpgradeGradationRe(arg));
                }
            }
            else if (arg.ret == 0)
            {
                _WriteError("[SetUpgradeStarRe]ret: {0}");
                MessageHint.Show(_uiPetLocaleConfig.pet_up_gradation_failure1);
            }
        }

        /// <summary>
        /// Stores the server's new piece count. It does not rebuild. The events fire whatever the
        /// ret.
        /// </summary>
        public void SetUsePieceRe(UsePieceRe arg)
        {
            if (arg.ret == 1)
            {
                SinglePetInfo singlePetInfo = GetSinglePetInfo(arg.petId);
                singlePetInfo.PiecesNum = arg.petPiece;

                // unique 任务检测 -- S2C_ROLE_PET_USE_PIECE
                if (singlePetInfo.CanSummon) //可以召唤
                {
                    PlayerPetsInfoTools.UpdatePetAttention();
                }
                if (singlePetInfo.CanUpEvolve)//可以进化
                {
                    PlayerPetsInfoTools.UpdatePetAttention();
                }
			}
            else
            {
                _WriteError("[SetUsePieceRe]ret: {0}");
            }

            if (_onUsePieceRe != null)
            {
                _onUsePieceRe(this, arg);
            }

            if (_onUsePieceReLua != null)
            {
                _onUsePieceReLua(this, new PetLuaBean_UsePieceRe(arg));
            }
        }

        /// <summary>
        /// petIds and combatPowers are parallel lists indexed together. Pets with a Detail get the
        /// power directly. Pets without one have it parked in temporaryCombatPower, which
        /// SetUpgradeStarRe applies once the pet becomes owned. No rebuild follows.
        /// </summary>
        public void SetSyncRolePetCombatPower(SyncRolePetCombatPower arg)
        {
            for (int i = 0; i < arg.petIds.Count; ++i)
            {
                PetDetail petDetail = this._GetPetDetail(arg.petIds[i]);
                if (petDetail != null)
                {
                    petDetail.CombatPower = arg.combatPowers[i];
                }
                else
                {
                    GetSinglePetInfo(arg.petIds[i]).temporaryCombatPower = arg.combatPowers[i];
                }
            }

            if (_onSyncRolePetCombatPower != null)
            {
                _onSyncRolePetCombatPower(this, arg);
            }

            if (_onSyncRolePetCombatPowerLua != null)
            {
                _onSyncRolePetCombatPowerLua(this, new PetLuaBean_SyncRolePetCombatPower(arg));
            }
        }

        /// <summary>
        /// 宠物重生 收到通信服返回消息
        /// </summary>
        public void SetReBirthPetRe(ReBirthPetRe arg)
        {
            //更改宠物碎片
            int petId = PlayerPetsInfoManager.Instance.FocusPetId;
            // The pet id comes from PlayerPetsInfoManager's FocusPetId, not from the reply, so the
            // focus must still point at the reborn pet when this reply arrives.
            int petPiece = arg.PetPieceNum;
            SinglePetInfo singlePetInfo = GetSinglePetInfo(petId);
            // Rebirth receives the piece count from the reply. The events follow with no rebuild.
            singlePetInfo.Rebirth(petPiece);

            if (_onRebirthPetRe != null)
            {
                _onRebirthPetRe(this, arg);
            }

            if (_onRebirthPetReLua != null)
            {
                _onRebirthPetReLua(this, new PetLuaBean_ReBirthPetRe(arg));
            }
        }

        /// <summary>
        /// 宠物分解 收到通信服返回消息
        /// </summary>
        public void SetDecomposePetRe(DecomposePetRe arg)
        {
            //C2S_ROLE_PET_DECOMPOSE 宠物分解
            //--此时,宠物的图标应改为红卡或灰卡,具体看宠物分解为红卡还是灰卡
            //--需要注意getLocalIcon这个方法
            List<int> petIdList = arg.petIds;
            // Every listed id is decomposed in list order. i holds the count and j is the index.
            // The events fire once after the loop, with no rebuild.
            for (int i = petIdList.Count,j = 0; j< i; j++)
            {
                int petId = petIdList[j];
                SinglePetInfo singlePetInfo = GetSinglePetInfo(petId);
                singlePetInfo.Decompose();
            }

            if (_onDecomposePetRe != null)
            {
                _onDecomposePetRe(this, arg);
            }

            if (_onDecomposePetReLua != null)
            {
                _onDecomposePetReLua(this, new PetLuaBean_DecomposePetRe(arg));
            }
        }

        #endregion

        #region 侦听宠物食物的添加、移除事件、侦听宠物卡牌的添加事件


        /// <summary>
        /// Runs for every bag item change. Pet food updates each pet's fish item tracking and
        /// raises OnFishItemChanged, while pet card items only flag new attention state.
        /// </summary>
        private void _HandleOnItemChanged(PlayerBag arg1, Client.Stock.StockItem arg2)
        {
            if (PetFishesManager.Instance.IsItemFish(arg2)) // 食物
            {
                bool isOwnedFishChanged = false;

                for (int i = 0; i < _singlePetInfoList.Count; ++i)
                {
                    // Every pet sees the changed item, not only pets that can eat it.
                    _singlePetInfoList[i].ChangeFishItem(arg2);

                    // The flag becomes true if any pet can eat a gradation fish after this change,
                    // even a pet that this item did not affect. The attention update then runs
                    // once after the fish event.
                    if (_singlePetInfoList[i].HasUpgradationFishEat)
                    {
                        isOwnedFishChanged = true;
                    }
                }

                if (_onFishItemChanged != null)
                {
                    _onFishItemChanged(arg1, arg2);
                }

                // 获取含有自己食物的单个宠物信息
                if (isOwnedFishChanged)
                {
                    PlayerPetsInfoTools.UpdatePetAttention();
                }
            }
            else if (PetPiecesManager.Instance.IsPetCardItem(arg2.GetTemplateID())) //宠物卡牌
            {
                PlayerPetsInfoTools.SetAttentionNewState();
            }
        }

        /// <summary>
        /// Pet food removal clears that item from every pet's tracking and then raises
        /// OnFishItemRemoved. Pet card removals take no action here.
        /// </summary>
        private void _HandleOnItemRemoved(PlayerBag arg1, StockItem arg2)
        {
            if (PetFishesManager.Instance.IsItemFish(arg2))
            {
                for (int i = 0; i < _singlePetInfoList.Count; ++i)
                {
                    _singlePetInfoList[i].RemoveFishItem(arg2);

                }

                if (_onFishItemRemoved != null)
                {
                    _onFishItemRemoved(arg1, arg2);
                }
            }
            else if (PetPiecesManager.Instance.IsPetCardItem(arg2.GetTemplateID()))
            {
            }
        }
        #endregion
    }
}
