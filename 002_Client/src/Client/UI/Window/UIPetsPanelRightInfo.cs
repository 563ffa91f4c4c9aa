/*
 * Drives the right-hand information panel of the pet detail window: a header, a five-axis polygon
 * with six stat rows, and four bottom rows for level, star and pieces, gradation and rebirth. The
 * constructor looks up every widget once under the panel root and binds the bottom buttons through
 * the window's click register. OnShow subscribes to pet, bag and gold events and OnHide removes
 * the same handlers. Every handler, and OnShow and OnOpen themselves, only calls Refresh, which
 * sets a dirty flag. The next OnTick then redraws all sections once from the window's selected
 * pet.
 */
using System;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.Stock;
using LanraRel;
using Client;
using Metadata;
using Table = Metadata;

namespace Client.UI.Window
{
    /// <summary>
    /// 右边信息
    /// </summary>
    public class UIPetsPanelRightInfo
    {
        /// <summary>
        /// Root of the panel: every widget lookup runs relative to it, and OnOpen and OnClose
        /// toggle its active state.
        /// </summary>
        private Transform _transform;
        /// <summary>
        /// Owning window: it supplies the displayed pet (singlePetInfo), the pet and player data
        /// sources, the locale strings, the click register and OpenSubDialogue.
        /// </summary>
        private UIPetInfoDetailWindow _window;
        /// <summary>
        /// Dirty flag set by Refresh and cleared by OnTick, so several events arriving in the same
        /// frame cause one redraw.
        /// </summary>
        private bool _needRefresh = false;

        /// <summary>
        /// 顶部信息
        /// </summary>
        private Unique.UIEngine.UITextureDisplay _petHeadDisplay;
        private UISprite _petCareerSprite;
        private UISprite _petStarSprite;
        private UILabel _petCareerLabel;
        private UILabel _petNameLabel;
        private UILabel _petLevelLabel;
        private UILabel _petFightValueLabel;

        /// <summary>
        /// 中间的五维和状态
        /// </summary>
        private UILabel[] _stateValueLabel = new UILabel[6];
        private UIPolygon _polygon;
        /// <summary>
        /// Divisor that turns the template's pentagon values into polygon fractions, e.g. health 75
        /// becomes 0.75.
        /// </summary>
        private readonly float _cubicMax = 100f;

        /// <summary>
        /// Piece counts are cached by _SetUpStar because the add-piece click runs later and passes
        /// them on without recomputing. The lack can be negative, e.g. 12 owned of 10 needed gives
        /// -2.
        /// </summary>
        private int _currentPiecesNum = 0;
        private int _totalPiecesNum = 0;
        private int _lackPiecesNum = 0;

        /// <summary>
        /// Hint objects for the bottom rows. They can only be shown for the player's own pet, and
        /// _SetRebirth hides the rebirth hint in both of its branches.
        /// </summary>
        private Transform _upLevelHint;
        private Transform _upStarHint;
        private Transform _upGradationHint;
        private Transform _rebirthHint;

        private UIButton _upLevelButton;
        private UILabel _upLevelLabel;

        private UIButton _addPieceButton;
        private UIButton _upStarButton;
        private UILabel _upStarLabel;

        private UIButton _upGradationButton;
        private UILabel _upGradationLabel;

        private UIButton _rebirthButton;
        private UILabel _expLabel;
        private UILabel _piecesLabel;
        private UILabel _starLabel;
        private UILabel _gradationLabel;
        private UILabel _rebirthLabel;
        private UIProgressBar _expProgress;
        private UIProgressBar _piecesProgress;

        /// <summary>
        /// Binds all widgets once. _InitMiddle and _InitBottom read the window's LocaleConfig and
        /// Register, so those must already be set when the panel is built.
        /// </summary>
        public UIPetsPanelRightInfo(UnityEngine.Transform transform, UIPetInfoDetailWindow window)
        {
            _transform = transform;
            _window = window;

            _InitTop();
            _InitMiddle();
            _InitBottom();
        }

        public void OnDispose()
        {
        }

        /// <summary>
        /// Every += here has a matching -= in OnHide. Calling OnShow twice without OnHide in
        /// between adds each handler twice.
        /// </summary>
        public void OnShow()
        {
            // All pet events share one handler that ignores its arguments, so any change to any
            // pet redraws the whole panel.
            _window.PlayerPetsInfo.OnSyncPetInfo += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnChangePetEquipRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnEatFish += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncPetExp += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeLevelRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeStarRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeGradationRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUsePiecesRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncRolePetCombatPower += _HandleOnRefresh;

            // Bag events have a different delegate signature, which is why they need their own
            // handler, although it also only marks the panel dirty.
            _window.PlayerPetsInfo.OnFishItemChanged += _HandleOnFishItemRefresh;
            _window.PlayerPetsInfo.OnFishItemRemoved += _HandleOnFishItemRefresh;

            _window.PlayerPetsInfo.OnRebirthPetRe += _HandleOnRefresh;

            // Gold changes are watched as well, so the panel is redrawn whenever gold changes.
            _window.playerInfo.OnMoneyGoldChanged += _HandleOnMoneyGoldChanged;

            // This only marks the panel dirty; the widgets change on the next OnTick.
            Refresh();
        }

        /// <summary>
        /// Must list exactly the events OnShow subscribes to; when adding an event, add it to both
        /// methods.
        /// </summary>
        public void OnHide()
        {
            _window.PlayerPetsInfo.OnSyncPetInfo -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnChangePetEquipRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnEatFish -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncPetExp -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeLevelRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeStarRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeGradationRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUsePiecesRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncRolePetCombatPower -= _HandleOnRefresh;

            _window.PlayerPetsInfo.OnFishItemChanged -= _HandleOnFishItemRefresh;
            _window.PlayerPetsInfo.OnFishItemRemoved -= _HandleOnFishItemRefresh;

            _window.PlayerPetsInfo.OnRebirthPetRe -= _HandleOnRefresh;

            _window.playerInfo.OnMoneyGoldChanged -= _HandleOnMoneyGoldChanged;
        }

        /// <summary>
        /// The panel becomes visible before its contents are redrawn, because the redraw waits for
        /// the next OnTick.
        /// </summary>
        public void OnOpen()
        {
            Refresh();
            Unique.UIEngine.ExtendedTransform.SetActiveEx(_transform, true);
        }

        public void OnClose()
        {
            Unique.UIEngine.ExtendedTransform.SetActiveEx(_transform, false);
        }

        /// <summary>
        /// The owner must call this every frame, or nothing is redrawn. The flag is cleared only
        /// after _Refresh returns, so an exception leaves it set and the redraw is tried again on
        /// the next tick.
        /// </summary>
        public void OnTick(float deltaTime)
        {
            if (_needRefresh)
            {
                _Refresh();
                _needRefresh = false;
            }
        }

        /// <summary>
        /// Cheap and safe to call repeatedly; repeated calls before a tick still give one redraw.
        /// </summary>
        public void Refresh()
        {
            _needRefresh = true;
        }

        /// <summary>
        /// With no selected pet or no detail, it returns and leaves the previous values on screen.
        /// Otherwise it redraws top, middle and bottom in that order.
        /// </summary>
        private void _Refresh()
        {
            SinglePetInfo singlePetInfo = _window.singlePetInfo;
            if (singlePetInfo == null) { return; }

            PetDetail petDetail = singlePetInfo.Detail;
            if (petDetail == null) { return; }

            _SetTop(singlePetInfo);
            _SetMiddle(singlePetInfo);
            _SetBottom(singlePetInfo);
        }

        #region EventHandler

        /// <summary>
        /// Both arguments are ignored.
        /// </summary>
        private void _HandleOnRefresh(HostPlayerPetsInfo arg1, IBean arg2)
        {
            Refresh();
        }

        private void _HandleOnFishItemRefresh(PlayerBag arg1, StockItem arg2)
        {
            Refresh();
        }

        private void _HandleOnMoneyGoldChanged(HostPlayerInfo arg1, long arg2)
        {
            Refresh();
        }
        #endregion

        #region 顶部
        /// <summary>
        /// Binds the header widgets under "Content/Top"; the head texture is wrapped in a
        /// UITextureDisplay that handles loading.
        /// </summary>
        private void _InitTop()
        {
            Transform trans = _transform.DeepFindEx("Content/Top");

            UITexture uiTex = UITools.InitTexture("Icon", trans, true);
            _petHeadDisplay = new UITextureDisplay(uiTex);

            _petCareerSprite = UITools.InitSprite("Career/Career", trans, true);
            _petStarSprite = UITools.InitSprite("Star/Star", trans, true);

            _petCareerLabel = UITools.InitLabel("Career/Label_Career", trans, true);
            _petNameLabel = UITools.InitLabel("Label_Name", trans, true, true, string.Empty);
            _petLevelLabel = UITools.InitLabel("Label_Level", trans, true, true, string.Empty);
            _petFightValueLabel = UITools.InitLabel("Label_FightValue", trans, true);
        }

        /// <summary>
        /// The display is cleared before loading so the previous pet's texture is not kept. Quality
        /// and whether the pet is not owned are passed along with the icon path.
        /// </summary>
        private void _SetTop(SinglePetInfo singlePetInfo)
        {
            if (singlePetInfo == null || singlePetInfo.Detail == null)
            {
                return;
            }

            // 头像
            _petHeadDisplay.Clear();
            _petHeadDisplay.LoadEx(singlePetInfo.resourceTemplate.icon_texture_path, singlePetInfo.quality, !singlePetInfo.Owned);

            // 职业
            PetCareerEnum career = (PetCareerEnum)singlePetInfo.Template.pet_career;
            // The career is stored as an integer in the pet template and cast to the enum; the
            // same value picks both the sprite and the label text.
            _petCareerSprite.SetSpriteNameEx(UIPetUtility.GetPetCareerSpriteName(career));

            // 星级
            _petStarSprite.SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star));

            // 三种名称
            _petCareerLabel.SetTextEx(UIPetUtility.GetPetCareerName(career));
            // Name and gradation text are joined directly, with no separator.
            _petNameLabel.SetTextEx(singlePetInfo.PetBBName + singlePetInfo.PetBBGradation);
            // lvText from the client config is used as a format string whose {0} receives the
            // level.
            Table.ClientConfig clientConfig = MetadataManager.Instance.GetConfig<Table::ClientConfig>();
            _petLevelLabel.SetTextEx(string.Format(clientConfig.lvText, singlePetInfo.Detail.level));

            // 战斗力
            _petFightValueLabel.SetTextEx(singlePetInfo.Detail.CombatPower.ToString());
        }

        #endregion

        #region 中间

        /// <summary>
        /// The middle area has two halves under "Content/Middle": the polygon with its axis
        /// captions, and the six stat rows.
        /// </summary>
        private void _InitMiddle()
        {
            Transform trans = _transform.DeepFindEx("Content/Middle");

            _InitMiddleLeft(trans);
            _InitMiddleRight(trans);
        }

        /// <summary>
        /// Axis captions are set once here from locale strings and never refreshed. A missing child
        /// is logged through _TryDeepFindEx and skipped.
        /// </summary>
        private void _InitMiddleLeft(Transform transMiddle)
        {
            UIPetLocaleConfig localeConfig = _window.LocaleConfig;

            Transform transMiddleLeft;
            if (_TryDeepFindEx(transMiddle, "Middle_Left", out transMiddleLeft))
            {
                // 5个属性的label
                UITools.InitLabel("Label_Health", transMiddleLeft, true, true, localeConfig.pet_property_health);
                UITools.InitLabel("Label_Attack", transMiddleLeft, true, true, localeConfig.pet_property_attack);
                UITools.InitLabel("Label_RangeAttack", transMiddleLeft, true, true, localeConfig.pet_property_attack_range);
                UITools.InitLabel("Label_Speed", transMiddleLeft, true, true, localeConfig.pet_property_speed);
                // The "Guard" caption shows the assist string, matching polygon axis 4, which
                // _SetMiddleLeft fills from the support value.
                UITools.InitLabel("Label_Guard", transMiddleLeft, true, true, localeConfig.pet_property_assist);
            }

            Transform transHexagoms;
            if (_TryDeepFindEx(transMiddle, "Hexagram", out transHexagoms))
            {
                // _polygon is only assigned when Hexagram exists.
                _polygon = transHexagoms.GetComponentEx<UIPolygon>();
            }
        }

        /// <summary>
        /// Finds rows "Middle1" to "Middle6" under "Middle"; each holds a Name caption and a Value
        /// label.
        /// </summary>
        private void _InitMiddleRight(Transform transMiddle)
        {
            Transform transRoot = transMiddle.DeepFindEx("Middle");


            // Must equal the length of _stateValueLabel, which is also 6, because the same index
            // fills both arrays.
            int maxCount = 6;
            UILabel[] labelName = new UILabel[maxCount];

            for (int i = 0; i < maxCount; i++)
            {
                // For example, i = 0 looks up "Middle1" and fills index 0.
                Transform trans = transRoot.DeepFindEx("Middle" + (i + 1).ToString());
                if (trans != null)
                {
                    labelName[i] = UITools.InitLabel("Name", trans, true);
                    _stateValueLabel[i] = UITools.InitLabel("Value", trans, true);
                }
            }

            UIPetLocaleConfig config = _window.LocaleConfig;
            // Caption order must match the value order in _SetMiddleRight: health, attack,
            // defense, then the three paired rows.
            labelName[0].SetTextEx(config.pet_property_health);
            labelName[1].SetTextEx(config.pet_property_attack);
            labelName[2].SetTextEx(config.pet_property_defense);
            labelName[3].SetTextEx(config.pet_property_highvalue1);
            labelName[4].SetTextEx(config.pet_property_highvalue2);
            labelName[5].SetTextEx(config.pet_property_highvalue4);
        }

        private void _SetMiddle(SinglePetInfo singlePetInfo)
        {
            _SetMiddleLeft(singlePetInfo);
            _SetMiddleRight(singlePetInfo);
        }

        /// <summary>
        /// Looks up the star table by pet id and returns, leaving the polygon unchanged, if there
        /// is no entry or the pet's star is above the number of configured stars. The plotted
        /// values come from the pet template's pentagon and do not depend on the star.
        /// </summary>
        private void _SetMiddleLeft(SinglePetInfo singlePetInfo)
        {
            Metadata.PetStarTemplate petStarTemplate = MetadataManager.Instance.GetTemplate<Table::PetStarTemplate>(singlePetInfo.PetId);
            if (petStarTemplate == null)
            {
                Console.Error.WriteLine("宠物星级配置为" + singlePetInfo.PetId);
                return;
            }
            if (singlePetInfo.Detail.star > petStarTemplate.stars.Count)
            {
                Console.Error.WriteLine("宠物星级超出配置" + singlePetInfo.Detail.star);
                return;
            }

            // Five axes, indexes 0 to 4; there is no defense axis.
            PetTemplate.PetPentagon baseData = singlePetInfo.Template.pentagon;

            // 进度百分比
            _polygon.SetValue(0, baseData.health / _cubicMax);
            _polygon.SetValue(1, baseData.attack / _cubicMax);
            _polygon.SetValue(2, baseData.range / _cubicMax);
            _polygon.SetValue(3, baseData.attack_speed / _cubicMax);
            _polygon.SetValue(4, baseData.support / _cubicMax); //宠物没有防御
        }

        /// <summary>
        /// Stats are computed from the pet, the host player and the team that contains this pet,
        /// looked up by pet id, so team membership can change the shown numbers.
        /// </summary>
        private void _SetMiddleRight(SinglePetInfo singlePetInfo)
        {
            HostPlayerPetsInfo playerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            int teamId = playerPetsInfo.GetTeamIdByPetId(singlePetInfo.PetId);
            PetTeamInfo petTeamInfo = playerPetsInfo.GetPetTeamInfo(teamId);
            Client.PetBaseData baseData = PetStatUtility.GetPetBaseData(singlePetInfo, hostPlayerInfo, petTeamInfo);

            // 六个属性，从id为0开始
            _SetStateValue1(0, baseData.MaxHealthPoint, false);
            _SetStateValue1(1, baseData.AttackPoint, false);
            _SetStateValue1(2, baseData.ArmorPoint, false);
            // Rows 3 to 5 show "rating/percent". The percent is the fraction times 100, so a
            // chance of 0.25 is shown as 25 followed by %.
            _SetStateValue2(3, baseData.CriticalHitChanceRating, baseData.CriticalHitChance);
            // One is added so crit damage is shown as a total multiplier, e.g. 0.5 extra damage is
            // shown as 150%.
            _SetStateValue2(4, baseData.CriticalHitDamageRating, baseData.CriticalHitDamage + 1.0f);
            _SetStateValue2(5, baseData.AttackSpeedRating, baseData.AttackSpeed);
        }

        /// <summary>
        /// Logs the missing name and returns false, so callers can skip that part instead of
        /// failing.
        /// </summary>
        private bool _TryDeepFindEx(Transform root, string name, out Transform trans)
        {
            trans = root.DeepFindEx(name);
            if (null == trans)
            {
                Console.Error.WriteLine("没有找到合适的 transform: " + name);
                return false;
            }

            return true;
        }
        // 显示这个属性的一个值
        private void _SetStateValue1(int index, float value, bool showPercent)
        {
            if (index >= 0 && index < _stateValueLabel.Length)
            {
                string valueString = !showPercent
                    ? UIPetUtility.GetF0String(value)
                    : string.Format("{0}%", UIPetUtility.GetF0String(value * 100.0f))
                    ;
                _stateValueLabel[index].SetTextEx(valueString);
            }
        }
        // 显示这个属性的两个值
        private void _SetStateValue2(int index, float value1, float value2)
        {
            if (index >= 0 && index < _stateValueLabel.Length)
            {
                string valueString1 = UIPetUtility.GetF0String(value1);
                string valueString2 = string.Format("{0}%", UIPetUtility.GetF0String(value2 * 100.0f));
                string valueString = string.Format("{0}/{1}", valueString1, valueString2);
                _stateValueLabel[index].SetTextEx(valueString);
            }
        }
        private void _SetStateValuePercent(int index, float value)
        {
        }
        #endregion

        #region 底部
        /// <summary>
        /// Four rows under "Content/Bottom". Button_Level maps to _OnClickButton1, Button_Star to
        /// _OnClickButton2, Button_Quaver (gradation) to _OnClickButton3, Button_Rebirth to
        /// _OnClickButton4, plus the add-piece button.
        /// </summary>
        private void _InitBottom()
        {
            Transform trans = _transform.DeepFindEx("Content/Bottom");

            Transform sliderRoot = trans.DeepFindEx("Exp_Slider");
            _expProgress = UITools.InitWidget<UIProgressBar>("ProgressBar", sliderRoot, true);
            // The exp text label is a child of the progress bar, not of the row.
            _expLabel = UITools.InitLabel("Label", _expProgress.transform, true);
            _upLevelButton = UITools.InitButton("Button_Level", sliderRoot, true);
            _upLevelHint = sliderRoot.DeepFindEx("UpLevelHint");
            _window.Register.onClick(_upLevelButton.transform, "Button_Level", _OnClickButton1);
            _upLevelLabel = UITools.InitLabel("Label_Name", _upLevelButton.transform, true);

            // The gradation row has only a label and a button, with no progress bar.
            Transform quaver = trans.DeepFindEx("Quaver_Slider");
            _gradationLabel = UITools.InitLabel("Label_Quaver", quaver, true, true, string.Empty);
            _upGradationButton = UITools.InitButton("Button_Quaver", quaver, true);
            _upGradationHint = quaver.DeepFindEx("UpGradationHint");
            _window.Register.onClick(_upGradationButton.transform, "Button_Quaver", _OnClickButton3);
            _upGradationLabel = UITools.InitLabel("Label_Name", _upGradationButton.transform, true);

            Transform pieceRoot = trans.DeepFindEx("Piece_Slider");
            _piecesProgress = UITools.InitWidget<UIProgressBar>("ProgressBar", pieceRoot, true);
            _piecesLabel = UITools.InitLabel("Label", _piecesProgress.transform, true);
            _starLabel = UITools.InitLabel("Label_Star", pieceRoot, true, true, string.Empty);
            _upStarButton = UITools.InitButton("Button_Star", pieceRoot, true);
            _upStarHint = pieceRoot.DeepFindEx("UpStarHint");
            _window.Register.onClick(_upStarButton.transform, "Button_Star", _OnClickButton2);
            _addPieceButton = UITools.InitButton("Button_AddPiece", pieceRoot, true);
            _window.Register.onClick(_addPieceButton.transform, "Button_AddPiece", _OnClickButtonAddPiece);
            _upStarLabel = UITools.InitLabel("Label_Name", _upStarButton.transform, true);

            Transform rebirthRoot = trans.DeepFindEx("Rebirth_Slider");
            _rebirthLabel = UITools.InitLabel("Label", rebirthRoot, true);
            _rebirthButton = UITools.InitButton("Button_Rebirth", rebirthRoot, true);
            _rebirthHint = rebirthRoot.DeepFindEx("UpRebirthHint");
            _window.Register.onClick(_rebirthButton.transform, "Button_Rebirth", _OnClickButton4);
        }

        /// <summary>
        /// Ownership comes from the manager's FocusPetIsMine, not from the pet's Owned flag. Each
        /// row enables its action only for the player's own pet.
        /// </summary>
        private void _SetBottom(SinglePetInfo singlePetInfo)
        {
            PetDetail detail = singlePetInfo.Detail;
            if (detail == null) { return; }

            bool petIsMine = PlayerPetsInfoManager.Instance.FocusPetIsMine;
            _SetUpLevel(singlePetInfo, petIsMine);
            _SetUpStar(singlePetInfo, petIsMine);
            _SetUpGradation(singlePetInfo, petIsMine);
            _SetRebirth(singlePetInfo, petIsMine);
        }

        // 经验
        private void _SetUpLevel(SinglePetInfo singlePetInfo, bool petIsMine)
        {
            PetDetail detail = singlePetInfo.Detail;
            // 等级
            int needExp = 0;
            // The level table is keyed by the current level; its exp field is the amount needed at
            // that level.
            PetUpgradeLevelTemplate template = MetadataManager.Instance.GetTemplate<PetUpgradeLevelTemplate>(detail.level);
            if (template != null)
                needExp = template.exp;

            // Without a template or with a zero requirement, the current exp is used as the
            // requirement, e.g. 350 exp shows "350/350" and a full bar.
            if (needExp == 0)
            {
                needExp = detail.exp;
            }
            _expLabel.SetTextEx(string.Format("{0}/{1}", detail.exp, needExp));
            // The fill is exp divided by the requirement, e.g. 350 / 1000 = 0.35.
            _expProgress.SetValueEx((float)detail.exp / needExp);

            if (petIsMine)
            {
                bool showUpLevelHit = PetHintHelper.ShowUpLevelHint(singlePetInfo);
                _upLevelHint.SetActiveEx(showUpLevelHit);

                // The button stays enabled below the level cap; at the cap it is disabled and its
                // text switches to the full text.
                bool canUpLevel = detail.level < PetCfg.PetLevelMax;
                _upLevelButton.SetButtonEnabledEx(canUpLevel);

                _upLevelLabel.SetTextEx(!canUpLevel ? _window.LocaleConfig.uplevel_full : _window.LocaleConfig.uplevel);

            }
            else
            {
                _upLevelHint.SetActiveEx(false);
                _upLevelButton.SetButtonEnabledEx(false);

                _upLevelLabel.SetTextEx(_window.LocaleConfig.uplevel);
            }
        }

        // 毕业
        private void _SetUpGradation(SinglePetInfo singlePetInfo, bool petIsMine)
        {
            PetDetail detail = singlePetInfo.Detail;
            if (detail == null) { return; }

            // 品阶
            UIPetLocaleConfig localeConfig = _window.LocaleConfig;
            bool isCompleteGradationUnlockStage = PetUpGradationHelper.IsCompleteGradationUnlockStage();

            if (!isCompleteGradationUnlockStage)
            {
                _gradationLabel.SetTextEx(localeConfig.upgradation_unlock);
            }
            else if (detail.gradation == PetCfg.PetGradationMin)
            {
                _gradationLabel.SetTextEx(localeConfig.pet_gradation_hint1);
            }
            else if (detail.gradation == PetCfg.PetGradationMax)
            {
                _gradationLabel.SetTextEx(localeConfig.pet_gradation_hint2);
            }
            else
            {
                _gradationLabel.SetTextEx(string.Format(localeConfig.pet_gradation_hint3, singlePetInfo.PetBBGradation));
            }

            // The button is live only for the player's own pet once the gradation stage is
            // unlocked; otherwise hint, button and text are reset.
            if (petIsMine && isCompleteGradationUnlockStage != false)
            {
                bool showUpGradationHint = PetHintHelper.ShowUpGradationHint(singlePetInfo);
                _upGradationHint.SetActiveEx(showUpGradationHint);

                // Upgrading is allowed until PetGradationMax, which also switches the text to the
                // full text.
                bool buttonEnabled = (detail.gradation < PetCfg.PetGradationMax);
                _upGradationButton.SetButtonEnabledEx(buttonEnabled);

                _upGradationLabel.SetTextEx(!buttonEnabled ? _window.LocaleConfig.upgradation_full : _window.LocaleConfig.upgradation);

            }
            else
            {
                _upGradationHint.SetActiveEx(false);
                _upGradationButton.SetButtonEnabledEx(false);

                _upGradationLabel.SetTextEx(_window.LocaleConfig.upgradation);
            }
        }

        // 升星
        private void _SetUpStar(SinglePetInfo singlePetInfo, bool petIsMine)
        {
            PetDetail detail = singlePetInfo.Detail;
            UIPetLocaleConfig localeConfig = _window.LocaleConfig;
            bool isCompleteStarUnlockStage = PetUpStarHelper.IsCompleteStarUnlockStage();
            // The pet is fetched again from the window's pet data by id, and that copy's Owned
            // flag, not the displayed one's, decides the locked branch.
            SinglePetInfo globalPetInfo = _window.PlayerPetsInfo.GetSinglePetInfo(singlePetInfo.PetId);

            // The progress bar is replaced by the unlock text only for owned pets while the star
            // stage is locked. In that case the piece fields are still updated for the add-piece
            // click.
            if (!isCompleteStarUnlockStage && globalPetInfo.Owned)
            {
                _currentPiecesNum = singlePetInfo.PiecesNum;
                // The player's own pet needs UpgradePiecesNum; any other pet shows BornPiecesNum.
                _totalPiecesNum = petIsMine ? singlePetInfo.UpgradePiecesNum : singlePetInfo.BornPiecesNum;
                _lackPiecesNum = _totalPiecesNum - _currentPiecesNum;
                _starLabel.SetTextEx(localeConfig.upstar_unlock);
                _starLabel.SetActiveEx(true);
                _piecesProgress.SetActiveEx(false);

            }
            else
            {
                _currentPiecesNum = singlePetInfo.PiecesNum;
                _totalPiecesNum = 0;
                if (petIsMine)
                {
                    _totalPiecesNum = singlePetInfo.UpgradePiecesNum;
                }
                else
                {
                    _totalPiecesNum = singlePetInfo.BornPiecesNum;
                }

                // A zero requirement shows the "no pieces needed" text instead of a count.
                if (_totalPiecesNum == 0)
                {
                    _piecesLabel.SetTextEx(_window.LocaleConfig.dont_need_pet_piece);
                }
                else
                {
                    _piecesLabel.SetTextEx(string.Format("{0}/{1}", _currentPiecesNum, _totalPiecesNum));
                }

                // The bar stays full unless pieces are needed and short, e.g. 6 of 20 gives 0.3,
                // and 25 of 20 stays 1.0.
                float value = 1.0f;

                _lackPiecesNum = _totalPiecesNum - _currentPiecesNum;

                if (_totalPiecesNum > 0 && _currentPiecesNum < _totalPiecesNum)
                {
                    value = _currentPiecesNum / (float)_totalPiecesNum;
                }
                _piecesProgress.SetValueEx(value);

                _piecesProgress.SetActiveEx(true);
                _starLabel.SetActiveEx(false);
            }


            // The star button, hint and add-piece state for the player's own pet apply only once
            // the star stage is unlocked.
            if (petIsMine && isCompleteStarUnlockStage != false)
            {

                bool showUpStarHint = PetHintHelper.ShowUpStarHint(singlePetInfo);
                _upStarHint.SetActiveEx(showUpStarHint);

                // Starring up is allowed until PetStarMax; at the cap the text switches to the
                // full text.
                bool buttonEnabled = (detail.star < PetCfg.PetStarMax);
                _upStarButton.SetButtonEnabledEx(buttonEnabled);

                _upStarLabel.SetTextEx(!buttonEnabled ? _window.LocaleConfig.upstar_full : _window.LocaleConfig.upstar);

                bool bEnableAddPieceButton = _totalPiecesNum > 0;  //只有宠物碎片数量不为0才可以使用
                _addPieceButton.SetButtonEnabledEx(bEnableAddPieceButton);

            }
            else
            {
                _upStarHint.SetActiveEx(false);
                _upStarButton.SetButtonEnabledEx(false);

                _upStarLabel.SetTextEx(_window.LocaleConfig.upstar);

                _addPieceButton.SetButtonEnabledEx(true);  //不是我的宠物则一致按钮亮起
            }
        }

        // 转生
        private void _SetRebirth(SinglePetInfo singlePetInfo, bool petIsMine)
        {
            UIPetLocaleConfig localeConfig = _window.LocaleConfig;
            if (petIsMine)
            {
                // Label
                bool isJustBorn = PetRebirthHelper.IsJustBirth(singlePetInfo.PetId);
                if (isJustBorn)
                {
                    _rebirthLabel.SetTextEx(localeConfig.pet_rebirth_hint1);
                    _rebirthButton.SetButtonEnabledEx(false);
                }
                else
                {
                    _rebirthLabel.SetTextEx(localeConfig.pet_rebirth_hint2);
                    _rebirthButton.SetButtonEnabledEx(true);
                }
                // Hint
                _rebirthHint.SetActiveEx(false);
            }
            else
            {
                _rebirthLabel.SetTextEx(localeConfig.pet_rebirth_hint3);
                _rebirthButton.SetButtonEnabledEx(false);

                // Hint
                _rebirthHint.SetActiveEx(false);
            }
        }
        #endregion

        #region 响应
        /// <summary>
        /// Each click handler checks FocusPetIsMine again before opening its sub-dialogue, so a
        /// click on another player's pet does nothing.
        /// </summary>
        private void _OnClickButton1(GameObject go)
        {
            // 打开升级界面
            if (PlayerPetsInfoManager.Instance.FocusPetIsMine)
            {
                _window.OpenSubDialogue(UIPetsDetailDialogue.Level);
            }
        }

        private void _OnClickButton2(GameObject go)
        {
            // 打开升星界面
            if (PlayerPetsInfoManager.Instance.FocusPetIsMine)
            {
                _window.OpenSubDialogue(UIPetsDetailDialogue.Star);
            }

        }

        private void _OnClickButton3(GameObject go)
        {
            // 打开毕业界面
            if (PlayerPetsInfoManager.Instance.FocusPetIsMine)
            {
                _window.OpenSubDialogue(UIPetsDetailDialogue.Gradation);
            }

        }

        private void _OnClickButton4(GameObject go)
        {
            // 打开转生界面
            if (PlayerPetsInfoManager.Instance.FocusPetIsMine)
            {
                _window.OpenSubDialogue(UIPetsDetailDialogue.Rebirth);
            }
        }

        /// <summary>
        /// Uses the counts cached by the last _SetUpStar and the piece item id mapped from the
        /// displayed pet's id. This button can be enabled for pets that are not the player's own.
        /// </summary>
        private void _OnClickButtonAddPiece(GameObject go)
        {
            int itemid = PetPiecesManager.Instance.GetPetPieceItemId(_window.singlePetInfo.PetId);
            UIPetJumpLuaTools.JumptoAirTicket(itemid, _currentPiecesNum, _lackPiecesNum, _totalPiecesNum);
        }
        #endregion

    }
}
