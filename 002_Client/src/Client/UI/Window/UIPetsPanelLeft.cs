/*
 * Drives the left half of a pet detail window: the pet's name, star and quality adornments,
 * previous/next arrows, mutate entry, skill buttons, label tags and a 3D demo room. The
 * constructor finds every widget once under the given transform, and OnShow subscribes to the
 * window's PlayerPetsInfo events and draws the pet held in _window.singlePetInfo. Event handlers
 * and arrow clicks only set flags, and OnTick applies them on the next frame, so several events in
 * one frame cost one redraw. Star and gradation upgrades also start the counter that later replays
 * the upgrade effect. OnHide must undo exactly the subscriptions OnShow made.
 */
using System;
using LanraRel;
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetsPanelLeft
    {
        /// <summary>
        /// Lays out the three tag slots; _SetTag repositions it after changing which slots are
        /// visible.
        /// </summary>
        private UIGrid _grid;
        /// <summary>
        /// The next four arrays hold three slots each, filled by _InitTag by index and always
        /// indexed 0 to 2 together.
        /// </summary>
        private Transform[] _tags;
        private UILabel[] _oneWordLabels;
        private UILabel[] _twoWordLabels;
        private UISprite[] _bgSprites;

        private Transform _transform;
        private UIPetInfoDetailWindow _window;

        private UIPetDemoDisplay _petDemoDisplay;
        /// <summary>
        /// Set by an arrow click and consumed by OnTick, which then rebuilds the demo room for the
        /// newly focused pet.
        /// </summary>
        private bool _refreshDemoRoom;

        private Transform _petUpEffect;
        /// <summary>
        /// Reset by star or gradation upgrades and fed deltaTime in OnTick; the effect plays once
        /// it stops reporting IsNotExceed.
        /// </summary>
        private Unique.Counter _upEffectCounter;
        /// <summary>
        /// Marks that an upgrade is waiting for the counter, so the effect plays only once per
        /// upgrade and not every frame after the counter has run out.
        /// </summary>
        private bool _upEffectCounterEnding;

        /// <summary>
        /// Set by Refresh and the event handlers, cleared by OnTick after one full _Refresh.
        /// </summary>
        private bool _needRefresh;

        public UIPetsPanelLeft(Transform transform, UIPetInfoDetailWindow window)
        {
            // The arrays must exist before the _Init calls below fill them; the tag arrays are
            // fixed at three while the skill arrays follow PetCfg.PetSkillNum.
            _tags = new Transform[3];
            _oneWordLabels = new UILabel[3];
            _twoWordLabels = new UILabel[3];
            _bgSprites = new UISprite[3];

            _upEffectCounter = new Unique.Counter(0.5f);

            _skillButtons = new UIButton[PetCfg.PetSkillNum];
            _skillNameLabels = new UILabel[PetCfg.PetSkillNum];
            _skillLevelLabels = new UILabel[PetCfg.PetSkillNum];
            _skillNullLabels = new UILabel[PetCfg.PetSkillNum];

            _transform = transform;
            _window = window;

            // _InitDemoroom must run before OnShow or OnDispose, since both use _petDemoDisplay
            // and _petUpEffect, which it creates.
            _InitTab();
            _InitTag();

            _InitTop();
            _InitDemoroom();
            _InitBottom();
        }

        private void _InitTab()
        {
            // The tab buttons get their click handlers but their container is then hidden, so they
            // only respond if something else shows it again.
            Transform tab = _transform.DeepFindEx("ButtonLeftTags");
            if (tab != null)
            {
                _window.Register.onClick(tab, "Tab1", _OnClickButtonTab1);
                _window.Register.onClick(tab, "Tab2", _OnClickButtonTab2);

                tab.SetActiveEx(false);
            }
        }

        #region dispose & show & hide

        /// <summary>
        /// 析构的时候调用
        /// </summary>
        public void OnDispose()
        {
            // Releases the demo display created in _InitDemoroom; it is not recreated, so the
            // panel should not be shown again afterwards.
            _petDemoDisplay.Dispose();
        }

        /// <summary>
        /// 显示的时候调用
        /// </summary>
        public void OnShow()
        {
            // Star and gradation upgrades use _HandleOnRefreshUp so they also schedule the upgrade
            // effect; every other event only requests a redraw. OnHide removes the same ten
            // handlers, so each pair must be edited together or handlers will pile up across
            // show/hide cycles.
            _window.PlayerPetsInfo.OnSyncPetInfo += _HandleOnRefresh; 
            _window.PlayerPetsInfo.OnChangePetEquipRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnEatFish += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncPetExp += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeLevelRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeStarRe += _HandleOnRefreshUp;
            _window.PlayerPetsInfo.OnUpgradeGradationRe += _HandleOnRefreshUp;
            _window.PlayerPetsInfo.OnUsePiecesRe += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncRolePetCombatPower += _HandleOnRefresh;
            _window.PlayerPetsInfo.OnRebirthPetRe += _HandleOnRefresh;//重生

            // Draws immediately instead of waiting for a tick, so the panel never shows a frame of
            // stale data.
            _Refresh();
            _ShowDemoRoom();

            // Marks the counter as already run out and clears the pending flag, so an upgrade that
            // happened before the panel was shown does not replay its effect.
            _upEffectCounter.Exceed();
            _upEffectCounterEnding = false;
        }

        /// <summary>
        /// 隐藏的时候调用
        /// </summary>
        public void OnHide()
        {
            _window.PlayerPetsInfo.OnSyncPetInfo -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnChangePetEquipRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnEatFish -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncPetExp -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeLevelRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnUpgradeStarRe -= _HandleOnRefreshUp;
            _window.PlayerPetsInfo.OnUpgradeGradationRe -= _HandleOnRefreshUp;
            _window.PlayerPetsInfo.OnUsePiecesRe -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnSyncRolePetCombatPower -= _HandleOnRefresh;
            _window.PlayerPetsInfo.OnRebirthPetRe -= _HandleOnRefresh;

            _HideDemoRoom();
        }

        #endregion

        #region tick

        /// <summary>
        /// 每帧刷新
        /// </summary>
        /// <param name="deltaTime"></param>
        public void OnTick(float deltaTime)
        {
            // The demo room is rebuilt before the widgets are refreshed, both for the pet
            // currently in _window.singlePetInfo.
            if (_refreshDemoRoom)
            {
                _RefreshRoom();
                _refreshDemoRoom = false;
            }

            if (_needRefresh)
            {
                _Refresh();
                _needRefresh = false;
            }

            // While an upgrade's counter is running it is advanced by the frame time; the first
            // tick after it runs out plays the effect and clears the flag, so one upgrade gives
            // one effect.
            if (_upEffectCounter.IsNotExceed())
            {
                _upEffectCounter.Increase(deltaTime);
            }
            else if (_upEffectCounterEnding)
            {
                PlayPetUpEffect();
                _upEffectCounterEnding = false;
            }
        }
        
        #endregion

        /// <summary>
        /// Only sets a flag, so any number of calls in a frame lead to a single _Refresh in the
        /// next OnTick.
        /// </summary>
        public void Refresh()
        {
            _needRefresh = true;
        }

        private void _HandleOnRefresh(HostPlayerPetsInfo arg1, IBean arg2)
        {
            Refresh();
        }

        /// <summary>
        /// Restarting the counter on every upgrade event means two quick upgrades play the effect
        /// once, after the counter has run out following the last one.
        /// </summary>
        private void _HandleOnRefreshUp(HostPlayerPetsInfo arg1, IBean arg2)
        {
            Refresh();

            _upEffectCounter.Reset();
            _upEffectCounterEnding = true;
        }

        public void PlayPetUpEffect()
        {
            // Turning the object off and then on gives its components a fresh activation, which
            // restarts the effect even if it was still showing.
            _petUpEffect.SetActiveEx(false);
            _petUpEffect.SetActiveEx(true);
        }

        #region 刷新

        /// <summary>
        /// Every part reads the same SinglePetInfo from the window, so the window must update
        /// singlePetInfo before asking for a refresh.
        /// </summary>
        private void _Refresh()
        {
            SinglePetInfo singlePetInfo = _window.singlePetInfo;
            _SetPetTop(singlePetInfo);
            _SetPetMutate(singlePetInfo);
            _SetSkillButtons(singlePetInfo);
            _SetTag(singlePetInfo);
        }

        #endregion

        #region top

        private UISprite _superPetLeftAdorn;
        private UISprite _superPetRightAdorn;
        private UISprite _petNameLeftAdorn;
        private UISprite _petNameRightAdorn;
        private UIButton _petLeftButton;
        private UIButton _petRightButton;
        private UISprite _petStarSprite;
        private UILabel _petNameLabel;
        private Transform _petShowSuper;

        /// <summary>
        /// ButtonLeft and ButtonRight get click handlers here and are also kept as UIButton
        /// references, so _SetPetTop can enable or disable them.
        /// </summary>
        private void _InitTop()
        {
            Transform centerOnChildTransform = _transform.DeepFindEx("CenterOnChild");

            _window.Register.onClick(centerOnChildTransform, "ButtonLeft", _OnClickButtonLeft);
            _window.Register.onClick(centerOnChildTransform, "ButtonRight", _OnClickButtonRight);

            _superPetLeftAdorn = UITools.InitSprite("SuperPetLeftAdorn", centerOnChildTransform);
            _superPetRightAdorn = UITools.InitSprite("SuperPetRightAdorn", centerOnChildTransform);
            _petNameRightAdorn = UITools.InitSprite("PetNameRightAdorn", centerOnChildTransform);
            _petNameLeftAdorn = UITools.InitSprite("PetNameLeftAdorn", centerOnChildTransform);
            _petLeftButton = UITools.InitButton("ButtonLeft", centerOnChildTransform);
            _petRightButton = UITools.InitButton("ButtonRight", centerOnChildTransform);
            _petStarSprite = UITools.InitSprite("PetStarSprite", centerOnChildTransform);
            _petNameLabel = UITools.InitLabel("PetNameLabel", centerOnChildTransform, true, true, string.Empty);

            _petShowSuper = centerOnChildTransform.DeepFindEx("ShowSuper");
        }

        private void _SetPetTop(SinglePetInfo singlePetInfo)
        {
            PetDetail petDetail = singlePetInfo.Detail;
            // The name label shows the pet's name with its gradation text appended directly, with
            // no separator.
            _petNameLabel.SetTextEx(singlePetInfo.PetBBName + singlePetInfo.PetBBGradation);

            bool isShowSuper = singlePetInfo.resourceTemplate.show_super;
            string superspriteName = UIPetUtility.GetSuperPetAdornSpriteName(isShowSuper);
            _superPetLeftAdorn.SetSpriteNameEx(superspriteName);
            _superPetRightAdorn.SetSpriteNameEx(superspriteName);

            // Star and quality adornments change only when Detail exists; otherwise the sprites of
            // the previously shown pet remain.
            if (petDetail != null)
            {
                _petStarSprite.SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(petDetail.star));
                string nameadornsprite = UIPetUtility.GetPetQualityNameAdornSpriteName((PetQualityEnum)singlePetInfo.Template.quality);
                _petNameLeftAdorn.SetSpriteNameEx(nameadornsprite);
                _petNameRightAdorn.SetSpriteNameEx(nameadornsprite);
            }

            bool focusPetIsMine = PlayerPetsInfoManager.Instance.FocusPetIsMine;

            // Arrows are active only for the player's own pets, and only when the window reports a
            // neighbour id above zero, the same test _OnClickButtonLeftOrRight applies before
            // switching.
            if (focusPetIsMine)
            {
                int leftPetId = _window.GetPreviousPetId();
                int rightPetId = _window.GetNextPetId();
                _petLeftButton.SetButtonEnabledEx(leftPetId > 0);
                _petRightButton.SetButtonEnabledEx(rightPetId > 0);
            }
            else
            {
                _petLeftButton.SetButtonEnabledEx(false);
                _petRightButton.SetButtonEnabledEx(false);
            }

            if (_petShowSuper != null)
            {
                _petShowSuper.SetActiveEx(singlePetInfo.resourceTemplate.show_super);
            }
        }

        #endregion

        #region bottom

        private Transform _mutateTransform;
        private UILabel _mutateLabel;
        private UIButton[] _skillButtons;
        private UILabel[] _skillNameLabels;
        private UILabel[] _skillLevelLabels;
        private UILabel[] _skillNullLabels;

        private PetSkillGroup _curPetSkillGroup;
        private PetSkillGroup _nextPetSkillGroup;
        private PetSkillGroup _changePetSkillGroup1;
        private PetSkillGroup _changePetSkillGroup2;

        /// <summary>
        /// The mutate block is optional; when it is missing, _mutateLabel stays null and
        /// _SetPetMutate does nothing.
        /// </summary>
        private void _InitBottom()
        {
            _mutateTransform = _transform.DeepFindEx("Mutate");

            if (_mutateTransform != null)
            {
                _window.Register.onClick(_mutateTransform, "Button", _OnClickButtonMutate);
                _mutateLabel = UITools.InitLabel("Label", _mutateTransform, true, true, string.Empty);
            }

            Transform skillRoot = _transform.DeepFindEx("SkillRoot");

            _window.Register.onClick(skillRoot, "Skill1", _OnClickButtonSkill1);
            _window.Register.onClick(skillRoot, "Skill2", _OnClickButtonSkill2);
            _window.Register.onClick(skillRoot, "Skill3", _OnClickButtonSkill3);

            // Children are found by name, Skill1 up to Skill{PetSkillNum}; _SetSkillButtons writes
            // slots 0 to 2, so PetSkillNum must be at least three.
            for (int i = 0; i < PetCfg.PetSkillNum; i++)
            {
                Transform skillChild = skillRoot.DeepFindEx("Skill" + (i + 1));
                _skillButtons[i] = skillChild.GetComponent(typeof(UIButton)) as UIButton;
                _skillLevelLabels[i] = UITools.InitLabel("Label", skillChild, true, false, null);
                _skillNameLabels[i] = UITools.InitLabel("Name", skillChild, true, false, null);
                _skillNullLabels[i] = UITools.InitLabel("NullLabel", skillChild, true, false, null);
            }
        }

        private void _SetPetMutate(SinglePetInfo singlePetInfo)
        {
            // With no mutate block, no pet or no Detail, the block keeps whatever visibility it
            // had before.
            if (_mutateTransform != null && singlePetInfo != null && singlePetInfo.Detail != null)
            {
                int petId = singlePetInfo.PetId;
                int star = singlePetInfo.Detail.star;
                bool matchMutateQuality = PetMutateHelper.PetMatchMutateQuality(petId);
                int nextMutateStar = PetMutateHelper.GetPetNextMutateStar(star);

                // The entry is hidden when the pet's quality does not allow mutation or the helper
                // returns no later mutate star (zero or less); otherwise its label shows the title
                // for the current star.
                if (!matchMutateQuality || nextMutateStar <= 0)
                {
                    _mutateTransform.SetActiveEx(false);
                }
                else
                {
                    _mutateTransform.SetActiveEx(true);
                    string nextMutateTitle = UIPetUtility.GetPetMutateTitle(star);
                    _mutateLabel.SetTextEx(nextMutateTitle);
                }
            }
        }

        private void _SetSkillButtons(SinglePetInfo singlePetInfo)
        {
            PetDetail petDetail = singlePetInfo.Detail;
            if (petDetail == null)
            {
                return;
            }

            // Caches the groups for the current star, the next star and both mutate stars, so the
            // skill tips can be built on a click without querying the templates again. Groups for
            // stars the template lacks come back null.
            _curPetSkillGroup = _GetPetSkillGroup(singlePetInfo.PetId, petDetail.star);
            _nextPetSkillGroup = _GetPetSkillGroup(singlePetInfo.PetId, petDetail.star + 1);

            _changePetSkillGroup1 = _GetPetSkillGroup(singlePetInfo.PetId, PetCfg.PetMutateStar1);
            _changePetSkillGroup2 = _GetPetSkillGroup(singlePetInfo.PetId, PetCfg.PetMutateStar2);

            // Slot 0 shows active skill 1, slot 1 active skill 2 and slot 2 the first passive
            // skill; an id of zero or less leaves the template null, so that slot shows its empty
            // label.
            string display_level = _curPetSkillGroup.skill1_display_level;
            Metadata.SkillDisplayTemplate skillDisplayTemplate = null;
            if (_curPetSkillGroup.skill1_id > 0)
                skillDisplayTemplate = SkillDisplayTemplate.GetSkillDisplayTemplate(_curPetSkillGroup.skill1_id);

            _SetOneSkillButton(0, display_level, skillDisplayTemplate);

            display_level = _curPetSkillGroup.skill2_display_level;
            skillDisplayTemplate = null;
            if (_curPetSkillGroup.skill2_id > 0)
                skillDisplayTemplate = SkillDisplayTemplate.GetSkillDisplayTemplate(_curPetSkillGroup.skill2_id);

            _SetOneSkillButton(1, display_level, skillDisplayTemplate);

            display_level = _curPetSkillGroup.passive_skill1_display_level;
            skillDisplayTemplate = null;
            if (_curPetSkillGroup.passive_skill1_id > 0)
                skillDisplayTemplate = SkillDisplayTemplate.GetSkillDisplayTemplate(_curPetSkillGroup.passive_skill1_id);

            _SetOneSkillButton(2, display_level, skillDisplayTemplate);
        }

        /// <summary>
        /// Uses the star as an index into the pet's star list: with five entries, star 4 gives
        /// stars[4], while star 5 (such as the next star of a top-star pet) returns null, as does a
        /// pet with no star template.
        /// </summary>
        private PetSkillGroup _GetPetSkillGroup(int petId, int star)
        {
            PetStarTemplate petStarTemplate = MetadataManager.Instance.GetTemplate<PetStarTemplate>(petId);
            if (petStarTemplate == null)
            {
                return null;
            }

            if(star >= petStarTemplate.stars.Count)
            {
                return null;
            }

            var starTemplate = petStarTemplate.stars[star];
            return starTemplate.skillgroup;
        }

        private void _SetOneSkillButton(int index, string display_level, SkillDisplayTemplate template)
        {
            // A found template enables the button and shows the level and name; a null template
            // disables the button and shows only the empty placeholder label.
            if (template != null)
            {
                _skillLevelLabels[index].SetTextEx(display_level);
                _skillNameLabels[index].SetTextEx(template.name);
                _skillButtons[index].SetButtonEnabledEx(true);

                _skillLevelLabels[index].SetActiveEx(true);
                _skillNameLabels[index].SetActiveEx(true);
                _skillNullLabels[index].SetActiveEx(false);
            }
            else
            {
                _skillButtons[index].SetButtonEnabledEx(false);

                _skillLevelLabels[index].SetActiveEx(false);
                _skillNameLabels[index].SetActiveEx(false);
                _skillNullLabels[index].SetActiveEx(true);
            }
        }

        #endregion

        #region Tag

        private void _InitTag()
        {
            // Each slot is looked up under the Tags node by the path TagsSub/Tags1 to
            // TagsSub/Tags3, matching the three-element arrays.
            Transform tag = _transform.DeepFindEx("TagsSub/Tags");

            _grid = UITools.InitWidget<UIGrid>("UGrid", tag);

            for (int i = 0; i < 3; i++)
            {
                _tags[i] = tag.DeepFindEx("TagsSub/Tags" + (i + 1));
                _oneWordLabels[i] = UITools.InitLabel("OneWord", _tags[i], true, true, string.Empty);
                _twoWordLabels[i] = UITools.InitLabel("TwoWord", _tags[i], true, false, null);
                _bgSprites[i] = UITools.InitSprite("Bk", _tags[i]);
            }
        }

        private void _SetTag(SinglePetInfo singlePetInfo)
        {
            // If the pet has no template or no label group, the tags keep their previous content
            // and visibility.
            if (singlePetInfo != null && singlePetInfo.Template != null && singlePetInfo.Template.label_group != null)
            {
                PetTemplate.LabelGroup labelGroup = singlePetInfo.Template.label_group;
                bool isEmpty = false;
                for (int i = 0; i < 3; i++)
                {
                    string twoWord = _GetTwoWord(labelGroup, i);
                    // A slot is shown only when its two-word text is non-empty; its one-word label
                    // and background are set only for shown slots, so hidden slots keep old
                    // values.
                    isEmpty = string.IsNullOrEmpty(twoWord);
                    _tags[i].SetActiveEx(!isEmpty);
                    if (!isEmpty)
                    {
                        _twoWordLabels[i].SetTextEx(twoWord);
                        _oneWordLabels[i].SetTextEx(_GetOneWord(labelGroup, i));
                        _bgSprites[i].SetSpriteNameEx(_GetBackground(labelGroup, i));
                    }
                }

                // Called after the visibility changes, so the grid lays out its children again for
                // the new set of visible tags.
                _grid.Reposition();
            }
        }

        //获取图片
        private string _GetBackground(PetTemplate.LabelGroup labelGroup, int index)
        {
            PetTagEnum petTagEnum = _GetPetTagEnum(labelGroup, index);
            return UIPetUtility.GetPetTagSpriteName(petTagEnum);
        }

        private string _GetOneWord(PetTemplate.LabelGroup labelGroup, int index)
        {
            PetTagEnum petTagEnum = _GetPetTagEnum(labelGroup, index);
            // Wraps the tag name in angle brackets, so a name X is shown as <X>.
            return "<" + UIPetUtility.GetPetTagName(petTagEnum) + ">";
        }

        /// <summary>
        /// Indexes outside 0 to 2 return the empty string, which _SetTag treats as a hidden slot.
        /// </summary>
        private string _GetTwoWord(PetTemplate.LabelGroup labelGroup, int index)
        {
            string twoWord = string.Empty;
            switch (index)
            {
                case 0:
                    twoWord = labelGroup.two_words1;
                    break;
                case 1:
                    twoWord = labelGroup.two_words2;
                    break;
                case 2:
                    twoWord = labelGroup.two_words3;
                    break;
                default:
                    break;
            }

            return twoWord;
        }

        private PetTagEnum _GetPetTagEnum(PetTemplate.LabelGroup labelGroup, int index)
        {
            int value = 0;
            switch (index)
            {
                case 0:
                    value = labelGroup.one_word1;
                    break;
                case 1:
                    value = labelGroup.one_word2;
                    break;
                case 2:
                    value = labelGroup.one_word3;
                    break;
            }

            // Values outside 0 to 5 are clamped before the cast, so 7 becomes tag 5 and -1 becomes
            // tag 0.
            return (PetTagEnum)Mathf.Clamp(value, 0, 5);
        }

        #endregion

        #region 回调函数

        private void _OnClickButtonTab1(GameObject go)
        {
            _window.OpenSubWindow(UIPetsDetailRightPanel.Info);
        }

        private void _OnClickButtonTab2(GameObject go)
        {
            _window.OpenSubWindow(UIPetsDetailRightPanel.Mate);
        }

        private void _OnClickButtonBrief(GameObject go)
        {
            _window.OpenSubDialogue(UIPetsDetailDialogue.Brief);
        }

        private void _OnClickButtonLeft(GameObject go)
        {
            int petId = _window.GetPreviousPetId();
            _OnClickButtonLeftOrRight(petId);
        }

        private void _OnClickButtonRight(GameObject go)
        {
            int petId = _window.GetNextPetId();
            _OnClickButtonLeftOrRight(petId);
        }

        /// <summary>
        /// An id of zero or less means there is no neighbour and the click is ignored. Otherwise
        /// the manager switches focus, the window redraws at once, and the demo room waits for the
        /// next tick.
        /// </summary>
        private void _OnClickButtonLeftOrRight(int petId)
        {
            if (petId > 0)
            {
                PlayerPetsInfoManager.Instance.SetFocusPetDetailInfo(petId, true);
                _window.Refresh();
                RefreshDemoRoom();
            }
        }

        private void _OnClickButtonMutate(GameObject go)
        {
            UIPetDetailLua.SwitchUIPetInfoMutate(true);
        }

        private void _OnClickButtonSkill1(GameObject go)
        {
            // The tip list holds the current group and the next group, either of which can be null
            // at the top star.
            PetSkillGroups petSkillGroups = new PetSkillGroups();
            petSkillGroups.group_list.Add(_curPetSkillGroup);
            petSkillGroups.group_list.Add(_nextPetSkillGroup);

            SinglePetInfo singlePetInfo = _window.singlePetInfo;
            // For quality 4 or higher, each mutate group is added only while the pet is still
            // below that mutate star. A pet below both gets four entries, one between the two gets
            // three, and one past both gets two.
            if (singlePetInfo.quality >= 4)
            {
                PetDetail petDetail = singlePetInfo.Detail;

                if (petDetail.star < PetCfg.PetMutateStar1)
                {
                    petSkillGroups.group_list.Add(_changePetSkillGroup1);
                }
                if (petDetail.star < PetCfg.PetMutateStar2)
                {
                    petSkillGroups.group_list.Add(_changePetSkillGroup2);
                }
            }

            _window.petLuaTips.ShowPetSkillTips(petSkillGroups, 1);
        }

        private void _OnClickButtonSkill2(GameObject go)
        {
            // Built the same way as the tips for skill 1, but shown for skill 2.
            PetSkillGroups petSkillGroups = new PetSkillGroups();
            petSkillGroups.group_list.Add(_curPetSkillGroup);
            petSkillGroups.group_list.Add(_nextPetSkillGroup);

            SinglePetInfo singlePetInfo = _window.singlePetInfo;
            if(singlePetInfo.quality >= 4)
            {
                PetDetail petDetail = singlePetInfo.Detail;

                if (petDetail.star < PetCfg.PetMutateStar1)
                {
                    petSkillGroups.group_list.Add(_changePetSkillGroup1);
                }
                if (petDetail.star < PetCfg.PetMutateStar2)
                {
                    petSkillGroups.group_list.Add(_changePetSkillGroup2);
                }
            }

            _window.petLuaTips.ShowPetSkillTips(petSkillGroups, 2);
        }

        private void _OnClickButtonSkill3(GameObject go)
        {
            // The passive skill tip never includes the mutate groups, whatever the pet's quality
            // or star.
            PetSkillGroups petSkillGroups = new PetSkillGroups();
            petSkillGroups.group_list.Add(_curPetSkillGroup);
            petSkillGroups.group_list.Add(_nextPetSkillGroup);

            _window.petLuaTips.ShowPetSkillTips(petSkillGroups, 3);
        }

        #endregion

        #region Demo Room

        private void RefreshDemoRoom()
        {
            _refreshDemoRoom = true;
        }

        private void _RefreshRoom()
        {
            // Called from OnTick after an arrow click, so the room is rebuilt from the
            // singlePetInfo the window already updated.
            _petDemoDisplay.OnRefresh(_window.singlePetInfo);
        }

        private void _ShowDemoRoom()
        {
            _petDemoDisplay.OnShow(_window.singlePetInfo);

            // Hides the upgrade effect whenever the room is shown, so it only reappears through
            // PlayPetUpEffect.
            _petUpEffect.SetActiveEx(false);
        }

        private void _HideDemoRoom()
        {
            _petDemoDisplay.OnHide();
        }

        private void _InitDemoroom()
        {
            _petDemoDisplay = new UIPetDemoDisplay(_transform);
            _petUpEffect = _transform.DeepFindEx("UpEffect");
        }

        #endregion
    }
}
