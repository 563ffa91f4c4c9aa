/*
 * Drives the pet gradation-upgrade panel, showing the pet at its current and next gradation, one
 * slot per upgrade fish, the gold cost and an upgrade button. Pet, bag and gold events only set a
 * pending flag through Refresh, and Tick later runs _Refresh. _Refresh recomputes one-key
 * eligibility and fish and gold sufficiency, then fills the top, bottom and trigger sections.
 * Clicking upgrade either opens the one-key window, reports what is lacking, or sends the request
 * and resets two counters. Tick advances those counters and, as each stops running, hides the
 * panel or opens the result view once.
 */
namespace Client.UI.Window
{
    using System.Collections.Generic;
    using Client.LuaDelegate;
    using Client.Stock;
    using Client.UI.Controller;
    using LanraRel;
    using LanraRel.Bean;
    using Metadata;
    using Unique;
    using Unique.UIEngine;
    using UnityEngine;

    public partial class UIPetInfoUpGradeWindow : UIWindow<UIPetInfoUpGradeWindow, UIPetInfoUpGradeController>
    {
        #region components

		private UIGrid _fishGrid;

		#endregion

        #region data

        /// <summary>
        /// Filled by CanOneKeyUpgrade on every _Refresh and cleared just before, so entries from an
        /// earlier pet state never accumulate.
        /// </summary>
        private List<int> _itemIds = new List<int>();
        private List<int> _itemNums = new List<int>();
        private MoneyType _moneyType;
        private long _moneyValueOneKey;
        /// <summary>
        /// When true, one-key takes priority over the normal path, both in _SetTrigger and in the
        /// upgrade click.
        /// </summary>
        private bool _canOneKey;

        private HostPlayerInfo _hostPlayerInfo;
        private HostPlayerPetsInfo _hostPlayerPetsInfo;
        private SinglePetInfo _singlePetInfo;
        private UIPetLocaleConfig _localeConfig;

        private UIEventRegister _register = new UIEventRegister();

        public UIPetsDetailLuaTips _petLuaTips = null;
        private bool _isFishEnough;
        private bool _isMoneyEnough;
        /// <summary>
        /// Gold that the current gradation step requires, read from the fish group in _Refresh and
        /// shown by _SetMoney.
        /// </summary>
        private long _moneyValue;
        /// <summary>
        /// Each ending flag is set only while its counter is running, so Tick performs the
        /// end-of-count actions exactly once, on the first tick after the counter stops.
        /// </summary>
        private bool _resultCounterEnding;
        private bool _closeCounterEnding;
        /// <summary>
        /// Set by Refresh and cleared by Tick after drawing, so several events in one frame cause a
        /// single redraw.
        /// </summary>
        private bool _needRefresh;
        private bool _isOpen;

        #endregion

        public UIPetInfoUpGradeWindow()
        {
            // Two top slots: index 0 shows the pet at its current gradation and index 1 at the
            // next. The loops in _InitTop and _SetTop rely on this size.
            _petHeadDisplay = new UITextureDisplay[2];
            _petStarSprite = new UISprite[2];
            _petCareerSprite = new UISprite[2];
            _petNameLabel = new UILabel[2];
            // One display per upgrade fish; the elements themselves are created in _InitBottom.
            _uiFishdisplay = new UIPetUpGradationFish[PetCfg.PetUpgradeFishNum];
            _closeCounter = new Counter(1f);
            _resultCounter = new Counter(1.5f);
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();
            // _singlePetInfo is assigned only here, so the window keeps showing the pet that was
            // focused at initialisation.
            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
            _hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            _singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;
            _hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            // All widgets are looked up here, before any _Refresh, which uses them without null
            // checks.
            _InitTop();
            _InitBottom();
            _InitTrigger();
            var buttonClose = UITools.InitSprite(kButtonCloseName, _transform, true);
            _register.onClick(buttonClose, _OnClickButtonExit);
            _petLuaTips = new UIPetsDetailLuaTips(_transform);
        }

        /// <summary>
        /// Releases each fish display and the tips object created in _InitialiseImpl.
        /// </summary>
        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
            for (int i = 0; i < _uiFishdisplay.Length; i++)
            {
                _uiFishdisplay[i].OnDispose();
            }
            _petLuaTips.Dispose();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            // Every subscription added here is removed in _OnHideImpl. The two lists must stay in
            // step, or handlers would keep firing for a hidden window.
            _hostPlayerPetsInfo.OnSyncPetInfo += _HandleOnRefresh;
            _hostPlayerPetsInfo.OnEatFish += _HandleOnRefresh;
            _hostPlayerPetsInfo.OnUpgradeStarRe += _HandleOnRefresh;
            _hostPlayerPetsInfo.OnUpgradeGradationRe += _HandleOnRefresh;
            _hostPlayerPetsInfo.OnUsePiecesRe += _HandleOnRefresh;

            _hostPlayerPetsInfo.OnFishItemChanged += _HandleOnFishItemRefresh;
            _hostPlayerPetsInfo.OnFishItemRemoved += _HandleOnFishItemRefresh;

            _hostPlayerPetsInfo.OnRebirthPetRe += _HandleOnRefresh;
            _hostPlayerInfo.OnMoneyGoldChanged += _HandleOnMoneyGoldChanged;
            _isOpen = true;
            UITipsDelegate.Instance.OnConsumeTipsUseBtnClicked += _HandleOnConsumeTipsUseBtnClicked;
            UITipsDelegate.Instance.OnConsumeTipsAirTicketClicked += _HandleOnConsumeTipsAirTicketClicked;
            for (int i = 0; i < _uiFishdisplay.Length; i++)
            {
                _uiFishdisplay[i].OnShow();
            }
            // Both counters are put in the finished state, so no upgrade sequence counts as
            // running and fish clicks and the close button work at once.
            _closeCounter.Exceed();
            _resultCounter.Exceed();
            // The first draw is done directly rather than through the pending flag, so the panel
            // is filled before it becomes visible.
            _Refresh();
            Unique.UIEngine.ExtendedTransform.SetActiveEx(_transform, true);
            _petLuaTips.Show();
        }


        protected override void _OnHideImpl()
        {
            base._OnHideImpl();

            _hostPlayerPetsInfo.OnSyncPetInfo -= _HandleOnRefresh;
            _hostPlayerPetsInfo.OnEatFish -= _HandleOnRefresh;
            _hostPlayerPetsInfo.OnUpgradeStarRe -= _HandleOnRefresh;
            _hostPlayerPetsInfo.OnUpgradeGradationRe -= _HandleOnRefresh;
            _hostPlayerPetsInfo.OnUsePiecesRe -= _HandleOnRefresh;

            _hostPlayerPetsInfo.OnFishItemChanged -= _HandleOnFishItemRefresh;
            _hostPlayerPetsInfo.OnFishItemRemoved -= _HandleOnFishItemRefresh;

            _hostPlayerPetsInfo.OnRebirthPetRe -= _HandleOnRefresh;
            _hostPlayerInfo.OnMoneyGoldChanged -= _HandleOnMoneyGoldChanged;

            UITipsDelegate.Instance.OnConsumeTipsUseBtnClicked -= _HandleOnConsumeTipsUseBtnClicked;
            UITipsDelegate.Instance.OnConsumeTipsAirTicketClicked -= _HandleOnConsumeTipsAirTicketClicked;
            for (int i = 0; i < _uiFishdisplay.Length; i++)
            {
                _uiFishdisplay[i].OnHide();
            }
            Unique.UIEngine.ExtendedTransform.SetActiveEx(_transform, false);
            _isOpen = false;
            _petLuaTips.Hide();
        }

        /// <summary>
        /// Only deactivates the transform. Unlike _OnHideImpl, it leaves subscriptions in place and
        /// _isOpen true.
        /// </summary>
        private void _HidePanel()
        {
            Unique.UIEngine.ExtendedTransform.SetActiveEx(_transform, false);
        }

        public void Tick(float deltaTime)
        {
            // Fish ticks and pending redraws run only while the window is shown; the counters
            // below advance regardless.
            if (_isOpen)
            {
                for (int i = 0; i < _uiFishdisplay.Length; i++)
                {
                    if (_uiFishdisplay[i] != null)
                    {
                        _uiFishdisplay[i].OnTick();
                    }
                }
                // A pending redraw waits while the close counter is running, so responses that
                // arrive during the upgrade sequence do not redraw the panel until it ends.
                if (_needRefresh && _closeCounter.IsExceed())
                {
                    _Refresh();
                    _needRefresh = false;
                }
            }
            // The close counter is reset by a successful upgrade click. When it stops running, the
            // panel is hidden and the pet upgrade effect plays once.
            if (_closeCounter.IsNotExceed())
            {
                _closeCounter.Increase(deltaTime);
                _closeCounterEnding = true;
            }
            else if (_closeCounterEnding)
            {
                _HidePanel();
                UIPetDetailLua.PlayPetUpEffect();
                _closeCounterEnding = false;
            }

            // The result counter is reset on the same click as the close counter and advanced by
            // the same deltaTime. When it stops running, it allows the result view and closes this
            // upgrade window.
            if (_resultCounter.IsNotExceed())
            {
                _resultCounter.Increase(deltaTime);
                _resultCounterEnding = true;
            }
            else if (_resultCounterEnding)
            {
                _resultCounterEnding = false;
                UIPetDetailLua.CouldOpenUpGradeResult();
                UIPetDetailLua.SwitchUIPetInfoUpGrade(false);
            }
        }

        /// <summary>
        /// Only marks a redraw as pending; Tick performs it.
        /// </summary>
        public void Refresh()
        {
            _needRefresh = true;
        }

        public bool IsOpen()
        {
            return _isOpen;
        }

        private void _Refresh()
        {
            // Nothing is drawn until the pet detail is available.
            PetDetail petDetail = _singlePetInfo.Detail;
            if (petDetail == null)
            {
                return;
            }
            // At the maximum gradation there is nothing left to upgrade, so the window is closed
            // instead of drawn.
            if (petDetail.gradation == PetCfg.PetGradationMax)
            {
                UIPetDetailLua.SwitchUIPetInfoUpGrade(false);
                return;
            }
            int petId = _singlePetInfo.PetId;
            _itemIds.Clear();
            _itemNums.Clear();
            _moneyType = MoneyType.None;
            _moneyValueOneKey = 0;
            // The outputs are reset before the call so that afterwards they hold only what this
            // call produced.
            _canOneKey = PetUpGradationHelper.CanOneKeyUpgrade(petId, ref _itemIds, ref _itemNums, ref _moneyType, ref _moneyValueOneKey);

            _isFishEnough = true;
            // A slot blocks the upgrade only if it names an item and is not yet fed; slots with
            // ItemId 0 are ignored. Example: states (fed, 5), (unfed, 0), (unfed, 7) give false
            // because of the third.
            for (int i = 0; i < petDetail.gradeFishStates.Count; i++)
            {
                if (!petDetail.gradeFishStates[i].Feeded && petDetail.gradeFishStates[i].ItemId != 0)
                {
                    _isFishEnough = false;
                }
            }
            PetUpgradeGradationTemplate.GradationUpFishGroup fishGroup = petDetail.GetUpgradeGradationCondition();
            // Without a condition group, the method stops after updating the one-key and fish
            // flags, leaving the money values and all widgets as previously drawn.
            if (fishGroup == null)
            {
                return;
            }
            _moneyValue = fishGroup.require_money_value;
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            // Equality counts as enough: with 1000 gold and a requirement of 1000, the cost label
            // stays white and the check passes.
            _isMoneyEnough = hostPlayerInfo.MoneyGold >= _moneyValue;

            _SetTop(_singlePetInfo);
            _SetBottom(_singlePetInfo);
            _SetTrigger();
        }

        #region events

        private void _HandleOnRefresh(HostPlayerPetsInfo obj, IBean arg)
        {
            Refresh();
        }
        private void _HandleOnFishItemRefresh(PlayerBag arg1, StockItem arg2)
        {
            Refresh();
        }
        private void _HandleOnRefreshGradation(HostPlayerPetsInfo obj, IBean arg)
        {
            var upgradeGradationRe = arg as UpgradeGradationRe;
            if (upgradeGradationRe.ret != 1)
            {
                MessageHint.Show(_localeConfig.pet_up_gradation_failure1);
                return;
            }
            Refresh();
        }

        private void _HandleOnConsumeTipsUseBtnClicked(GameObject go)
        {
            // _selectedItem is the bag item stored by the last click on an unfed fish. The feed
            // count comes from the fish manager, and the item is used on the current pet.
            if (_selectedItem != null)
            {
                int count = PetFishesManager.Instance.GetFishFeedCount(_selectedItem.GetTemplateID());
                _selectedItem.UseCountEx(count, _singlePetInfo.PetId);
            }
            _petLuaTips.CloseAllTips();
        }
        /// <summary>
        /// Following the argument order used in _OnClickFishDisplay, the jump is told 0 held, 1
        /// needed and 1 required for the last selected fish.
        /// </summary>
        private void _HandleOnConsumeTipsAirTicketClicked(GameObject go)
        {
            UIPetJumpLuaTools.JumptoAirTicket(_selectedItem.GetTemplateID(), 0, 1, 1);
            _petLuaTips.CloseAllTips();
        }

        private void _HandleOnMoneyGoldChanged(HostPlayerInfo arg1, long arg2)
        {
            Refresh();
        }

        #endregion

        #region top

        private UITextureDisplay[] _petHeadDisplay;
        private UISprite[] _petStarSprite;
        private UISprite[] _petCareerSprite;
        private UILabel[] _petNameLabel;
        private UILabel _petFightValue;

        private void _InitTop()
        {
            // The top section lives under the fodder panel, and its two pet slots are children
            // named with the suffixes 1 and 2.
            var transformTop = _transform.DeepFindEx(kFodderPanelName);
            _petFightValue = UITools.InitLabel(kLabelFightValueName, transformTop, true, false, null);
            for (int i = 0; i < 2; ++i)
            {
                var petDetailTransform = transformTop.DeepFindEx(kPetFodderPetName + (i + 1).ToString());
                var petHeadTexture = UITools.InitTexture(kTexturePanelPetName, petDetailTransform, true);
                _petHeadDisplay[i] = new UITextureDisplay(petHeadTexture);
                _petStarSprite[i] = UITools.InitSprite(kSpritePetStarName, petDetailTransform, true);
                _petCareerSprite[i] = UITools.InitSprite(kSpritePetRaceName, petDetailTransform, true);
                _petNameLabel[i] = UITools.InitLabel(kLabelFodderPetName, petDetailTransform, true, true, string.Empty);
            }
        }

        private void _SetTop(SinglePetInfo singlePetInfo)
        {
            for (int i = 0; i < 2; ++i)
            {
                _petHeadDisplay[i].Clear();
                // Both slots show the same pet. The icon is cleared before loading, and the last
                // argument is true when the pet is not owned.
                _petHeadDisplay[i].LoadEx(singlePetInfo.resourceTemplate.icon_texture_path, singlePetInfo.quality, !singlePetInfo.Owned);

                var petCareer = (PetCareerEnum)singlePetInfo.Template.pet_career;
                _petCareerSprite[i].SetSpriteNameEx(UIPetUtility.GetPetCareerSpriteName(petCareer));

                _petStarSprite[i].SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star));

                string petNameBB = UIPetUtility.GetPetBBName(singlePetInfo.PetName, singlePetInfo.quality);
                // The second slot adds 1 to the gradation to preview the result: at gradation 3,
                // the labels show 3 and 4.
                string petGradationBB = UIPetUtility.GetPetBBGradation(singlePetInfo.Detail.gradation + i);
                _petNameLabel[i].SetTextEx(petNameBB + petGradationBB);
            }
            string fightValueBB = string.Format(_localeConfig.combat_power, singlePetInfo.Detail.CombatPower.ToString());
            _petFightValue.SetTextEx(fightValueBB);
        }

        #endregion

        #region bottom

        private UIPetUpGradationFish[] _uiFishdisplay;

        private StockItem _selectedItem;

        private void _InitBottom()
        {
            _fishGrid = UITools.InitWidget<UIGrid>(kGradationPanelName, _transform, true);
            for (int i = 0; i < PetCfg.PetUpgradeFishNum; ++i)
            {
                // Slots are found by name with the suffixes 1 to PetUpgradeFishNum, and each
                // reports clicks to _OnClickFishDisplay.
                var fishTransform = _fishGrid.transform.DeepFindEx(kUpgradeRootName + (i + 1).ToString());
                _uiFishdisplay[i] = new UIPetUpGradationFish(fishTransform, i, _OnClickFishDisplay);
            }
            var moneyBgTransform = _transform.DeepFindEx(kSpriteMoneyBgName);
            _moneyLabel = UITools.InitLabel(kLabelMoneyName, moneyBgTransform, true, false, null);
        }

        private void _SetBottom(SinglePetInfo singlePetInfo)
        {
            PetDetail petDetail = singlePetInfo.Detail;
            for (int i = 0; i < _uiFishdisplay.Length; i++)
            {
                // Slot i shows gradeFishStates[i], so the list must hold at least
                // PetUpgradeFishNum entries. The effect turned on by the upgrade click is switched
                // off again here.
                _uiFishdisplay[i].Refresh(petDetail.gradeFishStates[i]);
                _uiFishdisplay[i].SetUpgradeEffect(false);
            }
            _fishGrid.Reposition();
            _SetMoney(singlePetInfo);
        }

        private void _SetMoney(SinglePetInfo singlePetInfo)
        {
            _moneyLabel.SetTextEx(Stock.EquipStatTools.CommonValueToString(_moneyValue));
            // Red marks a shortfall, using the flag computed in _Refresh.
            Color moneyColor = _isMoneyEnough ? Color.white : Color.red;
            _moneyLabel.SetColorEx(moneyColor);
        }

        private void _OnClickFishDisplay(UIPetUpGradationFish fishDisplay)
        {
            // Clicks are ignored while the close counter runs, which is during the sequence
            // started by an upgrade click.
            if (_closeCounter.IsNotExceed())
            {
                return;
            }
            if (fishDisplay.ItemId == 0)
            {
                return;
            }
            // A fed slot only shows an information tip for one unit, with no action button.
            if (fishDisplay.FishState.Feeded)
            {
                StockItem item = StockItem.Create(fishDisplay.ItemId);
                item.SetCount(1);
                _petLuaTips.ShowCenterTips(item, TipsButtonType.None);
                UITipsDelegate.SetConsumeTipsLimitLabel(_localeConfig.pet_other_hint11);
            }
            else
            {
                // Kept in _selectedItem so the Use and air-ticket handlers of the tips can act on
                // it later.
                _selectedItem = BagManager.Instance.GetPlayerBag().GetItem(fishDisplay.FishState.ItemId);
                if (_selectedItem != null)
                {
                    // When the slot has fewer than it must feed, the player is sent to acquire
                    // more. With 2 in the bag and a feed count of 5, the jump is told 2 held, 3
                    // needed and 5 required.
                    if (fishDisplay.FishState.ItemNum < fishDisplay.FishState.FeedCount)
                    {
                        int itemNum = _selectedItem.GetCount();
                        int feedCount = fishDisplay.FishState.FeedCount;
                        int needCount = feedCount - itemNum;
                        UIPetJumpLuaTools.JumptoAirTicket(_selectedItem.GetTemplateID(), itemNum, needCount, feedCount);
                        _petLuaTips.CloseAllTips();
                    }
                    else if (fishDisplay.FishState.CanFeed)
                    {
                        // A feedable fish gets a Use button, whose click is handled by
                        // _HandleOnConsumeTipsUseBtnClicked.
                        _petLuaTips.ShowCenterTips(_selectedItem, TipsButtonType.Use);
                    }
                    else
                    {
                        // Otherwise the tip shows a disabled button, with a hint built from the
                        // item template's required level.
                        _petLuaTips.ShowCenterTips(_selectedItem, TipsButtonType.CantUse);
                        UITipsDelegate.SetConsumeTipsLimitLabel(string.Format(_localeConfig.pet_other_hint12,
                       _selectedItem.GetTemplate().required_level));
                    }
                }
                else
                {
                    // The item is not in the bag at all, so the need equals the full feed count.
                    int itemNum = 0;
                    int feedCount = fishDisplay.FishState.FeedCount;
                    int needCount = feedCount - itemNum;
                    UIPetJumpLuaTools.JumptoAirTicket(fishDisplay.ItemId, itemNum, needCount, feedCount);
                    _petLuaTips.CloseAllTips();
                }
            }
        }

        #endregion

        #region trigger

        private void _InitTrigger()
        {
            // The button, its text and its fish sprite are all children of the node found by the
            // button name, and the click is registered on that same node.
            var triggerTransform = _transform.DeepFindEx(kButtonGradationUpName);

            _upgradeButton = UITools.InitButton(kButtonGradationUpName, triggerTransform, true);
            _upgradeLabel = UITools.InitLabel(kSpriteGradationUpTextName, triggerTransform, true, false, null);
            _upgradeSprite = UITools.InitSprite(kSpriteGradationUpFishName, triggerTransform, true);
            _register.onClick(triggerTransform, kButtonGradationUpName, _OnClickButtonUpGradation);
        }

        private void _SetTrigger()
        {
            // Re-enabled on every redraw, which undoes the disable set by a successful upgrade
            // click.
            _upgradeButton.SetButtonEnabledEx(true);
            // Example: no one-key, enough fish but short of gold gives a gray button with the fish
            // sprite hidden. One-key alone is enough to brighten it.
            bool upgraded = _canOneKey || (_isFishEnough && _isMoneyEnough);
            if (upgraded)
            {
                _upgradeButton.SetButtonWhite();
            }
            else
            {
                _upgradeButton.SetButtonGray();
            }
            _upgradeSprite.SetActiveEx(upgraded);
            // The label text depends only on one-key availability.
            string upgradeLabel = !_canOneKey ? _localeConfig.pet_evolve_gradation_up2 : _localeConfig.pet_evolve_gradation_up1;
            _upgradeLabel.SetTextEx(upgradeLabel);
        }

        private void _OnClickButtonUpGradation(GameObject gameobject)
        {
            // One-key takes priority and hands over to the one-key window without checking fish or
            // gold.
            if (_canOneKey)
            {
                UIPetDetailLua.SwitchUIPetInfoUpGradeOneKey(true);
                return;
            }
            var localeConfig = _localeConfig;
            // Gold is checked before fish, so a player short of both sees only the gold message
            // box.
            if (!_isMoneyEnough)
            {
                 MessageBox.Show(localeConfig.upgradation_title, localeConfig.upgradation_gold_unenough, localeConfig.common_ok, localeConfig.common_cancer, _OnClickGoldUnenough);
            }
            else if (!_isFishEnough)
            {
                MessageHint.Show(localeConfig.upgradation_fish_unenough);
            }
            else
            {
                // The pet info is stored for the result view before that view opens and before the
                // request is sent.
                PlayerPetsInfoManager.Instance.SetTempSinglePetInfo(_singlePetInfo);
                UIPetDetailLua.SwitchUIPetInfoUpGradeResult(true);
                PlayerPetsInfoManager.Instance.RequestUpgradeGradation(_singlePetInfo.PetId);
                // The button stays disabled until the next _Refresh re-enables it.
                _upgradeButton.SetButtonEnabledEx(false);
                _upgradeSprite.SetActiveEx(false);
                for (int i = 0; i < _uiFishdisplay.Length; i++)
                {
                    _uiFishdisplay[i].SetUpgradeEffect(true);
                }
                // Resetting both counters starts the timed sequence in Tick. It blocks fish clicks
                // and the close button until the close counter stops running.
                _closeCounter.Reset();
                _resultCounter.Reset();
            }
        }

        private void _OnClickGoldUnenough(UIMessageBoxButton OkOrCancel)
        {
            // Only the OK button leads to the alchemy jump; any other button does nothing here.
            if (OkOrCancel == UIMessageBoxButton.Ok)
            {
                UIPetJumpLuaTools.JumptoAlchemy();
            }
        }

        private void _OnClickButtonExit(GameObject gameobject)
        {
            // Closing is refused while the upgrade sequence runs.
            if (_closeCounter.IsNotExceed())
            {
                return;
            }
            UIPetDetailLua.SwitchUIPetInfoUpGrade(false);
        }

        private Counter _closeCounter;
        private Counter _resultCounter;

        private UILabel _moneyLabel;
        private Transform _upgradeEffects;
        private UIButton _upgradeButton;
        private UISprite _upgradeSprite;
        private UILabel _upgradeLabel;
        #endregion
    }
}
