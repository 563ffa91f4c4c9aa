/*
 * Runs the loading screen. It shows a percent label and progress bar, a background texture, and a
 * tip picked at random by weight; for versus loads it also shows two player cards (arena rank or
 * ladder score) and two pet-team panels. _InitialiseImpl binds the controls, sets up the nested
 * widgets and fills the first tip pool; callers then push progress through OnProgressing and
 * player data through UpdateArenaInfo and UpdateLadderPetInfo. PlayTweener marks an open or close
 * intro and runs the registered tweener groups; once they all finish, or at once if none are
 * registered, the state returns to NoIntro and the controller is told whether an opening intro
 * ended.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Lua;
using Unique;
using UnityEngine;
using Metadata;
using Unique.UIEngine;
namespace Client.UI.Window
{
    /// <summary>
    /// 加载界面
    /// </summary>
    public class UILoadingWindow : UIWindow<UILoadingWindow, Controller.UILoadingControllerEx>
    {
        /// <summary>
        /// One side's player card, bound under a root passed to Init; it formats name, level,
        /// power, rank or ladder score and a head icon into child controls. Init must run before
        /// the setters, and most setters do nothing while their control is null.
        /// </summary>
        public class UIArenaPlayerInfoWidget
        {
            /// <summary>
            /// Child names that Init looks up under the card root; each string has to match a child
            /// in the bound hierarchy.
            /// </summary>
            [UILayout]
            private static class Layout
            {
                public static string           RankLabel        = "RidLabel";
                public static string           LadderLabel      = "LadderLabel";
                public static string           LadderTrans      = "LadderTrans";
                public static string           PowerLabel       = "PowerLabel";
                public static string           LevelLabel       = "LvlLabel";
                public static string           NameLabel        = "NameLabel";
                public static string           IconSprite       = "IconSprite";
            }

            private UILabel             _labelRank;
            private UILabel             _labelLadderScore;
            private Transform           _ladderTrans;
            private UILabel             _labelPower;
            private UILabel             _labelLevel;
            private UILabel             _labelName;
            private UISpriteDisplay     _spriteIcon;
            
            /// <summary>
            /// Card root object, set only when Init got a non-null root; until then Show does
            /// nothing.
            /// </summary>
            private GameObject          _root;
            public UIArenaPlayerInfoWidget()
            {
                
            }
            /// <summary>
            /// With a null root nothing is bound and every field stays null, so the null-checking
            /// setters become no-ops. Each label gets SetSupportEncodingEx(true) right after
            /// lookup. The icon is wrapped in a UISpriteDisplay only when the sprite was found,
            /// which Clear and SetAppearance then rely on.
            /// </summary>
            public void Init(Transform root)
            {
                if (root != null)
                {
                    _labelRank      = UITools.InitLabel(Layout.RankLabel,   root);
                    _labelRank.SetSupportEncodingEx(true);
                    _labelLadderScore = UITools.InitLabel(Layout.LadderLabel, root);
                    _labelLadderScore.SetSupportEncodingEx(true);
                    _ladderTrans    = UITools.InitTransform(Layout.LadderTrans, root);
                    _labelPower     = UITools.InitLabel(Layout.PowerLabel,  root);
                    _labelPower.SetSupportEncodingEx(true);
                    _labelLevel     = UITools.InitLabel(Layout.LevelLabel,  root);
                    _labelLevel.SetSupportEncodingEx(true);
                    _labelName      = UITools.InitLabel(Layout.NameLabel,   root);
                    _labelName.SetSupportEncodingEx(true);
                    UISprite spriteIcon = UITools.InitSprite(Layout.IconSprite, root);
                    if (spriteIcon != null)
                    {
                        _spriteIcon = new UISpriteDisplay(spriteIcon);
                    }
                    _root           = root.gameObject;
                }
            }
            public void Show(bool show)
            {
                if (_root != null)
                {
                    _root.SetActiveEx(show);
                }
            }
            /// <summary>
            /// Only the icon display holds something to release; labels are left as they are.
            /// </summary>
            public void Clear()
            {
                if (_spriteIcon != null)
                {
                    _spriteIcon.Dispose();
                }
            }
            public void SetName(string name)
            {
                if (_labelName != null)
                {
                    _labelName.SetTextEx(name);
                }
            }
            public void SetLevel(int level)
            {
                if (_labelLevel != null)
                {
                    // Level 35 shows "Lv35".
                    _labelLevel.SetTextEx("Lv" + level);
                }
            }
            public void SetPower(long power)
            {
                if (_labelPower != null)
                {
                    // The power format comes from UILoadingLocaleConfig and is filled with the raw
                    // long; for a format of "CP {0}" and power 12000 the label reads "CP 12000".
                    UILoadingLocaleConfig loadingLocalConfig     = MetadataManager.Instance.GetConfig<UILoadingLocaleConfig>();
                    _labelPower.SetTextEx(string.Format(loadingLocalConfig.cp, power));
                }
            }
            public void SetRank(int rank)
            {
                if (_labelRank != null)
                {
                    UILoadingLocaleConfig loadingLocalConfig     = MetadataManager.Instance.GetConfig<UILoadingLocaleConfig>();
                    // A negative rank stands for no rank; instead of a number, a fixed text is
                    // formatted into the locale rank string.
                    if (rank < 0)
                    {
                        _labelRank.SetTextEx(string.Format(loadingLocalConfig.rank, "ShowArenaRankWhenNotRank"));
                    }
                    else
                    {
                        _labelRank.SetTextEx(string.Format(loadingLocalConfig.rank, rank.ToString()));
                    }
                }
            }
            public void ShowRank(bool isShow)
            {
                // Unlike the setters, this has no null check, so the rank label must have been
                // bound by Init.
                _labelRank.SetActiveEx(isShow);
            }
            public void SetLadderScore(int score)
            {
                if (_labelLadderScore != null)
                {
                    _labelLadderScore.SetTextEx(score.ToString());
                }
            }
            public void ShowLadderScore(bool isShow)
            {
                // Toggles the whole ladder transform rather than just the score label, so
                // everything under it shows or hides together.
                _ladderTrans.SetActiveEx(isShow);
            }
            public void SetAppearance(CareerType career, GenderType gender,int skintype)
            {
                if (_spriteIcon != null)
                {
                    // The head icon is chosen from career, gender and skin type by
                    // UIRoleHeadUtility.
                    UIRoleHeadUtility.SetRoleHead(_spriteIcon, career, gender, skintype);
                }
            }
        }
        /// <summary>
        /// One pet slot: a head texture and a career mark sprite under a slot root, which Update
        /// shows or hides as a whole.
        /// </summary>
        private class UILadderPetSingle
        {
            private UISpriteDisplay     _mark;
            private UITextureDisplay    _head;
            private Transform           _root;
            public UILadderPetSingle()
            {

            }
            /// <summary>
            /// Keeps the root so Update can hide the entire slot when it has no pet.
            /// </summary>
            public void Init(Transform root)
            {
                _root       = root;
                UITexture headDisplay   = UITools.InitTexture("HeadDisplay", root);
                UISprite markSprite     = UITools.InitSprite("MarkSprite", root);

                _head                   = new     UITextureDisplay(headDisplay);
                _mark                   = new     UISpriteDisplay (markSprite);
            }
            public void Dispose()
            {
                if (_head != null)
                {
                    _head.DisposeEx();
                }
                if (_mark != null)
                {
                    _mark.DisposeEx();
                }

            }
            /// <summary>
            /// An empty head path marks an empty slot: the slot is hidden and its displays are left
            /// as they were. Otherwise the slot is shown, the head texture is loaded with the
            /// quality and the mark sprite name is set.
            /// </summary>
            public void Update(string head,int quality, string mark)
            {
                if ( head == string.Empty)
                {
                    _root.SetActiveEx(false);
                }
                else
                {
                    _root.SetActiveEx(true);
                    _head.LoadEx(head, quality, false);
                    _mark.SetSpriteName(mark);

                }
            }
        }
        /// <summary>
        /// Pairs two pet slots under one team root: Pet1 holds the master pet and Pet2 the slave
        /// pet.
        /// </summary>
        private class UILadderPetTeam
        {
            private Transform               _root;
            private UILadderPetSingle       _pet1;
            private UILadderPetSingle       _pet2;
            private UILabel                 _teamName;

            public UILadderPetTeam()
            {

            }

            public void Init(Transform root)
            {
                _root                       = root;
                Transform trans1            = UITools.InitTransform("Pet1", root);
                Transform trans2            = UITools.InitTransform("Pet2", root);
                _pet1                       = new UILadderPetSingle();
                _pet1.Init(trans1);
                _pet2                       = new UILadderPetSingle();
                _pet2.Init(trans2);
            }
            /// <summary>
            /// Both slots are created in Init, so this must not run before Init.
            /// </summary>
            public void Dispose()
            {
                _pet1.Dispose();
                _pet2.Dispose();
            }
            /// <summary>
            /// The team root is hidden only when both pets are null. If just one is null, the team
            /// stays visible and the missing slot gets an empty path, which hides that slot alone.
            /// </summary>
            public void Update(SinglePetInfo master,SinglePetInfo slave,int teamNum)
            {
                if (master != null || slave != null )
                {
                    _root.SetActiveEx(true);
                    if (master != null)
                    {
                        // The head texture path comes from the pet's resource template, and the
                        // mark sprite name from its pet_career cast to PetCareerEnum.
                        _pet1.Update(master.resourceTemplate.icon_texture_path, master.quality, UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)master.Template.pet_career));
                    }
                    else
                    {
                        _pet1.Update(string.Empty, 0, string.Empty);
                    }
                    if (slave != null)
                    {
                        _pet2.Update(slave.resourceTemplate.icon_texture_path, slave.quality, UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)slave.Template.pet_career));
                    }
                    else
                    {
                        _pet2.Update(string.Empty, 0, string.Empty);
                    }
                }
                else 
                {
                    _root.SetActiveEx(false);
                }
            }
        }
        /// <summary>
        /// One side's pet panel with up to three teams, filled from a PlayerPetsInfo in pet-index
        /// order.
        /// </summary>
        public class UILadderPetInfoWidget
        {
            private List<UILadderPetTeam>   _teamList;
            
            private GameObject              _root;
            public UILadderPetInfoWidget()
            {
                _teamList                   = new List<UILadderPetTeam>();
            }
            /// <summary>
            /// Builds exactly three teams from children team1, team2 and team3. With a null root
            /// the list stays empty, so Update and Dispose then do nothing.
            /// </summary>
            public void Init(Transform root)
            {
                if (root != null)
                {
                    Transform trans1        = UITools.InitTransform("team1", root);
                    Transform trans2        = UITools.InitTransform("team2", root);
                    Transform trans3        = UITools.InitTransform("team3", root);
                    UILadderPetTeam team1   = new UILadderPetTeam();            team1.Init(trans1);
                    UILadderPetTeam team2   = new UILadderPetTeam();            team2.Init(trans2);
                    UILadderPetTeam team3   = new UILadderPetTeam();            team3.Init(trans3);
                    _teamList.Add(team1);
                    _teamList.Add(team2);
                    _teamList.Add(team3);
                    _root                   = root.gameObject;
                }
            }
            public void Show(bool show)
            {
                if (_root != null)
                {
                    _root.SetActiveEx(show);
                }
            }
            public void Dispose()
            {
                for (int i = 0; i < _teamList.Count; ++ i)
                {
                    _teamList[i].Dispose();
                }
            }
            /// <summary>
            /// Walks pet indexes from PetCfg.PetIndexBeginId to PetIndexEndId in steps of two,
            /// pairing index i (master) with i + 1 (slave). For example, if the first pair is empty
            /// and the next two hold pets, team1 and team2 show those two pairs and team3 is
            /// hidden, so teams always fill from the front.
            /// </summary>
            public void Update(PlayerPetsInfo info)
            {
                List<List<int>> petList             = new List<List<int>>();
                for (int i = PetCfg.PetIndexBeginId; i <= PetCfg.PetIndexEndId; i += 2)
                {
                    int petId1                      = info.GetPetIdByPetIndex(i);
                    int petId2                      = info.GetPetIdByPetIndex(i + 1);
                    // An id of zero or less counts as empty; a pair is kept when either id is
                    // positive.
                    if (petId1 > 0 || petId2 > 0 )
                    {
                        petList.Add(new List<int> { petId1, petId2 });
                    }
                }
                // Teams past the number of kept pairs get null, null and hide themselves. Pairs
                // past the three teams are ignored.
                for (int i = 0; i < _teamList.Count ;++ i)
                {
                    if (i <petList.Count)
                    {
                        SinglePetInfo master   = info.GetSinglePetInfo(petList[i][0]);
                        SinglePetInfo slave    = info.GetSinglePetInfo(petList[i][1]);
                        _teamList[i].Update(master, slave, i);
                    }
                    else
                    {
                        _teamList[i].Update(null, null, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Open or Close while an intro is in progress, NoIntro otherwise; _TriggerTweenHandler and
        /// _OnHideImpl read it to report to the controller and then reset it.
        /// </summary>
        private IntroType                       _currentState;
        private UILabel                         _tipTextLabel;
        private UILabel                         _progressLabel;
        private UIPanel                         _progressPanel;
        private UISlider                        _progressBar;
        private UITextureDisplay                _bgTextureDispaly;

        /// <summary>
        /// Last progress text shown, such as "42%".
        /// </summary>
        private string                          _progressString;
        private string                          _tipTextString;
        /// <summary>
        /// Tweeners started by the current PlayTweener run that have not yet finished; _OnTweenOver
        /// removes each one and fires the handler when the set empties.
        /// </summary>
        private HashSet<UITweener>              _tweenerWaitList;
        /// <summary>
        /// Every tweener group registered by _AddAnimationTweener during init; PlayTweener runs
        /// them and IsClosed checks them.
        /// </summary>
        private List<UITweener>                 _closeTweeners;

        /// <summary>
        /// Tips that pass the level and tag filters and have not yet been shown in this cycle; each
        /// pick removes one, and the pool is rebuilt once it runs out.
        /// </summary>
        private List<LoadingTipsConfig.LoadingTipsData> _unshowedTipsList;
        /// <summary>
        /// Tag filter for tips; null or empty lets every level-eligible tip through.
        /// </summary>
        private string[]                        _normalTipTags;
        /// <summary>
        /// Set while a stage template supplies the tip text, so that clearing the template restores
        /// a normal tip only once.
        /// </summary>
        private bool                            _forBattle;
        
        /// <summary>
        /// Data for one player card, passed to UpdateArenaInfo. rank is used only for arena loads
        /// and ladderScore only otherwise; a negative rank shows the no-rank text.
        /// </summary>
        public struct ArenaRoleInfo
        {
            public string       name;
            public GenderType   gender;
            public CareerType   career;
            public int          level;
            public int          rank;
            public int          ladderScore;
            public long         power;
            public int          skintype; 

        }
        private UILoadingWindow.UIArenaPlayerInfoWidget _arenaPlayerLeft;
        private UILoadingWindow.UIArenaPlayerInfoWidget _arenaPlayerRight;

        private Transform                               _arenaRoot;
        private Transform                               _ladderRoot;

        public void ShowArenaPanel(bool show)
        {
            _arenaRoot.SetActiveEx(show);
        }
        public void UpdateArenaInfo(bool infoAtLeft, ArenaRoleInfo info, bool isArena)
        {
            // infoAtLeft picks the left card and false picks the right. isArena shows the rank and
            // hides the ladder group; otherwise the ladder score is shown and the rank hidden.
            UILoadingWindow.UIArenaPlayerInfoWidget widget = _arenaPlayerLeft;
            if (!infoAtLeft)
            {
                widget = _arenaPlayerRight;
            }
            widget.SetLevel(info.level);
            widget.SetName(info.name);
            widget.SetPower(info.power);
            if (isArena)
            {
                widget.ShowRank(true);
                widget.ShowLadderScore(false);
                widget.SetRank(info.rank);
            }
            else
            {
                widget.ShowRank(false);
                widget.ShowLadderScore(true);
                widget.SetLadderScore(info.ladderScore);
            }
            widget.SetAppearance(info.career, info.gender, info.skintype);
        }
        private UILoadingWindow.UILadderPetInfoWidget _ladderPetLeft;
        private UILoadingWindow.UILadderPetInfoWidget _ladderPetRight;

        public void ShowLadderPanel(bool show)
        {
            _ladderRoot.SetActiveEx(show);
        }
        public void UpdateLadderPetInfo(bool infoAtLeft,PlayerPetsInfo info)
        {
            // Same side choice as UpdateArenaInfo, applied to the pet panels.
            UILoadingWindow.UILadderPetInfoWidget widget = _ladderPetLeft;
            if ( !infoAtLeft)
            {
                widget = _ladderPetRight;
            }
            widget.Update(info);
        }
        /// <summary>
        /// Creates the collections and widget objects up front, so later calls can reach them
        /// before or after binding; the widgets are bound to controls in _InitialiseImpl.
        /// </summary>
        public UILoadingWindow()
        {
            _ladderPetLeft      = new UILadderPetInfoWidget();
            _ladderPetRight     = new UILadderPetInfoWidget();
            _tweenerWaitList    = new HashSet<UITweener>();
            _closeTweeners      = new List<UITweener>();
            _unshowedTipsList   = new List<LoadingTipsConfig.LoadingTipsData>();
            _arenaPlayerLeft    = new UIArenaPlayerInfoWidget();
            _arenaPlayerRight   = new UIArenaPlayerInfoWidget();
        }

        ///////////////////////////////////////////////////UIEngine接口//////////////////////////////////////////////////
        protected override void _InitialiseImpl()
        {
            //进度
            _progressLabel              = _GetControlByResourceID<UILabel>("UIView.DungeonLoadingWindow.Labels.Label");
            //背景
            UITexture bgTexture         = _GetControlByResourceID<UITexture>("UIView.DungeonLoadingWindow.Textures.BackgroundTexture");
            // Background wrapper: SetBGImage loads into it and _OnHideImpl clears it.
            _bgTextureDispaly           = new UITextureDisplay(bgTexture);
            //进度条
            UITweener barTweenerGroup   = _GetControlByResourceID<UITweener>("UIView.DungeonLoadingWindow.VerticalBarTweenGroup.BarTweenGroup");
            // A found tweener group is registered for intro animation and the progress bar is
            // looked up beneath it. If the group is missing, _progressBar stays null.
            if (barTweenerGroup != null)
            {
                _AddAnimationTweener(barTweenerGroup);
                _progressBar            = _GetControlByResourceID<UISlider>("UIView.DungeonLoadingWindow.VerticalBarTweenGroup.BackgroundSprite", barTweenerGroup.transform);
            }
            //提示
            UITweener textTweenerGroup  = _GetControlByResourceID<UITweener>("UIView.DungeonLoadingWindow.TextTweenGroup.TipsTweenGroup");
            // The tip label is bound only when its tweener group exists, and that group is
            // registered with the close tweeners as well.
            if (textTweenerGroup != null)
            {
                _AddAnimationTweener(textTweenerGroup);
                _tipTextLabel           =  _GetControlByResourceID<UILabel>("UIView.DungeonLoadingWindow.TextTweenGroup.Label", textTweenerGroup.transform);
                _tipTextLabel.SetActiveEx(true); // 有可能在拿TipText时被设置成隐藏了。打开迷雾之境的loading会拿因打开mainui而设置的隐藏的coreui的TipsTextWithCopyTime
            }

            _arenaPlayerLeft.Init(_GetControlByResourceID<Transform>("UIView.DungeonLoadingWindow.LeftPanelTrans"));
            _arenaPlayerRight.Init(_GetControlByResourceID<Transform>("UIView.DungeonLoadingWindow.RightPanelTrans"));
            _arenaRoot                  = _GetControlByResourceID<Transform>("UIView.DungeonLoadingWindow.ChallengerPanelTrans");
            _ladderRoot                 = _GetControlByResourceID<Transform>("UIView.DungeonLoadingWindow.LadderRootTrans");
            Transform ladderRightTran   = UITools.InitTransform("UIView.DungeonLoadingWindow.LadderRightInfo",  _transform);
            Transform ladderLeftTran    = UITools.InitTransform("UIView.DungeonLoadingWindow.LadderLeftInfo",   _transform);
            // The pet panels are found by path under the window transform with UITools, not
            // through _GetControlByResourceID.
            _ladderPetLeft.Init(ladderRightTran);
            _ladderPetRight.Init(ladderLeftTran);

            // The pool has to be filled before refreshLoadingTipNormal picks from it. Since
            // _forBattle is still false here, SetClientStageTemplate(null) changes nothing, and
            // the intro state starts idle.
            _RefreshUnshowedTipsList();
            refreshLoadingTipNormal();
            SetClientStageTemplate(null);
            _currentState           = IntroType.NoIntro;

        }

        /// <summary>
        /// After base disposal, this releases the icon on both cards and the pet textures on both
        /// sides; the null checks cover widgets that were never created.
        /// </summary>
        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
            if (_arenaPlayerLeft != null)
            {
                _arenaPlayerLeft.Clear();
            }
            if (_arenaPlayerRight != null)
            {
                _arenaPlayerRight.Clear();
            }
            if (_ladderPetLeft != null)
            {
                _ladderPetLeft.Dispose();
            }
            if (_ladderPetRight != null)
            {
                _ladderPetRight.Dispose();
            }
        }

        protected override void _OnShowImpl()
        {
            if (_forBattle)
            {
            }
        }

        //资源卸载
        protected override void                 _OnHideImpl()
        {
            // Hiding releases the background texture. If an intro is still in progress, the state
            // is reset before the controller is told, so a second hide cannot report it again; the
            // controller gets the intro-over call even when the tweens never finished.
            _bgTextureDispaly.Clear();

            if ( _currentState !=IntroType.NoIntro )
            {
                IntroType type          = _currentState;
                _currentState           = IntroType.NoIntro;

                Console.WriteLine("跳过动画...");
                _controller.OnIntroAnimationOver(type == IntroType.Open);
            }            
        }

        /// <summary>
        /// Picks a uniform random index in [0, length) from the configured loading textures; with
        /// an empty array the range check fails and an empty string is returned.
        /// </summary>
        private string                          _GetBGName()
        {
            URI[] backgrounds           = MetadataManager.Instance.GetConfig<ClientConfig>().loadingTexture;
            int length                  = backgrounds.Length;
            int random                  = UnityEngine.Random.Range(0, length);
            if (random >= 0 && random < length)
            {
                return (string)(backgrounds[random]);
            }
            return string.Empty;
        }

        public void SetBGImage(string uri)
        {
            // A null or empty URI keeps the texture already loaded.
            if (!uri.IsNullOrEmptyEx() && _bgTextureDispaly != null)
            {
                _bgTextureDispaly.Load(uri);
            }
        }

        public void OnProgressing(float value)
        {
            // value runs from 0 to 1 and is truncated, not rounded: 0.427 gives 42 and "42%",
            // while the bar gets the raw 0.427.
            int percent                 = (int)(value * 100);
            _progressString             = percent.ToString() + "%";
            if (_progressLabel != null)
            {
                _progressLabel.SetTextEx(_progressString);
            }
            _progressBar.SetValueEx(value);
        }

        public IntroType                        GetIntroType()
        {
            return _currentState;
        }

        /// <summary>
        /// True only when every registered tweener's factor is above 0.99, the forward end that
        /// PlayTweener(false) plays toward; with no registered tweeners it is true at once.
        /// </summary>
        public bool                             IsClosed()
        {
            bool result                 = true;
            for (int i = 0; i < _closeTweeners.Count; ++i)
            {
                result                  = result && (_closeTweeners[i].tweenFactor > 0.99);
            }
            return result;
        }

        private void                            DummyTweenerCallback()
        {
            //NOTE: AnimationController调用Tween播放animation时，由于整个加载系统处于一个tick中，
            //      如果animation属性一致，可能会播放失败。
            //      BUG: BUG-23370
        }

        /// <summary>
        /// Records the intro direction. With no tweeners the controller is told straight away;
        /// otherwise each tweener runs in reverse to open or forward to close, and the handler
        /// fires when the last one finishes.
        /// </summary>
        public void                             PlayTweener(bool open)
        {
            if (open)
            {
                _currentState           = IntroType.Open;
            }
            else
            {
                _currentState           = IntroType.Close;
            }

            if (_closeTweeners.Count == 0)
            {
                _TriggerTweenHandler();
            }
            else
            {
                // Clearing first keeps entries left from an earlier unfinished run from holding
                // back this run's completion.
                _tweenerWaitList.Clear();
                foreach (var t in _closeTweeners)
                {
                    // The temporary callback is set before Play and replaced by _OnTweenOver
                    // afterwards, so only the run started here reports to the wait set.
                    t.SetOnFinished(new EventDelegate.Callback(DummyTweenerCallback));
                    if (open)
                    {
                        t.PlayReverse();
                    }
                    else
                    {
                        t.PlayForward();
                    }
                    t.SetOnFinished(new EventDelegate.Callback(_OnTweenOver));
                    // Rewinds the tweener to the start of the direction just chosen and enables it
                    // so it drives from there.
                    t.ResetToBeginning();
                    t.enabled   = true;
                }

                // Tweeners join the wait set only after all have been started, and as a HashSet it
                // counts each tweener once, which matches the one removal per tweener in
                // _OnTweenOver.
                foreach (var t in _closeTweeners)
                {
                    _tweenerWaitList.Add(t);
                }
            }

        }
        /// <summary>
        /// 提示文字部分
        /// </summary>
        public void                             refreshLoadingTipNormal()
        {
            // Weighted random pick over the remaining pool. If the weights sum to zero or less,
            // nothing changes and the current tip stays. Example: ratios 2, 3, 5 give a total of
            // 10; a draw of 4 passes 2, stops at 5 and picks the second tip.
            int ratioAll            = 0;
            for (int i = 0; i < _unshowedTipsList.Count; ++i)
            {
                ratioAll            += _unshowedTipsList[i].ratio;
            }
            if (ratioAll <= 0)
            {
                return;
            }

            System.Random random    = new System.Random();
            // Next(1, ratioAll + 1) returns a value from 1 through ratioAll.
            int randomNum           = random.Next(1, ratioAll + 1);
            int startNum            = 0;
            for (int i = 0; i < _unshowedTipsList.Count ;++ i)
            {
                startNum            += _unshowedTipsList[i].ratio;
                if (randomNum <= startNum)
                {
                    _tipTextString  = _unshowedTipsList[i].text;
                    // Removing the chosen tip stops it from coming up again until the pool is
                    // rebuilt.
                    _unshowedTipsList.RemoveAt(i);
                    break;
                }
            }
            // Rebuilding when the last tip is taken keeps the next call from finding an empty
            // pool; the tip chosen this time is still shown below.
            if (_unshowedTipsList.EmptyEx())
            {
                _RefreshUnshowedTipsList();
            }
            _ShowTipText(_tipTextString);
        }
        public void                             SetTipText(string text)
        {
            _tipTextLabel.SetTextEx(text);
        }
        private void                            _ShowTipText(string s)
        {
            // 在CS端设置提示文本
            if (_controller.CSTips)
            {
                // With CSTips set, the text comes from the Lua function GetCSLoadingTips and the
                // local text s is not shown.
                LuaFunction func = LuaManager.Instance.GetLuaFunction("GetCSLoadingTips");
                // When CSTips is set, this calls the Lua function, reads the "tip" field of the
                // returned table into the label, and skips the local text.
                LuaTable data = func.CallFunc("shit").GetObject() as LuaTable;
                string tip = data["tip"] as string;
                _tipTextLabel.SetTextEx(tip);
                return;
            }
            // Until the audit type arrives from the game server, or while it is Original, tips
            // containing either marker text are shown as an empty label; under any other audit
            // type, every tip is shown as it is.
            if (!Unique.ConfigFileTools.Instance.auditTypeInitedFromGameServer || ConfigFileTools.Instance.ConfigFile.auditType == AuditType.Original)
            {
                if (s.Contains("jump_message") || s.Contains("enter_main_city"))
                {
                    _tipTextLabel.SetTextEx(string.Empty);
                }
                else
                {
                    _tipTextLabel.SetTextEx(s);
                }
            }
            else
            {
                _tipTextLabel.SetTextEx(s);
            }
        }

        /// <summary>
        /// 战斗关卡初始化调用，同时退出战斗也要调用本方法恢复默认。
        /// </summary>
        /// <param name="template"></param>
        public void                             SetClientStageTemplate(ClientStageTemplate template)
        {
            if (template != null)
            {
                // @"\n" is a verbatim string, so every "{0}" becomes the two characters backslash
                // and n, not a line break.
                _ShowTipText(template.description.text.Replace(@"{0}", @"\n"));
                _forBattle          = true;
            }
            else if (_forBattle)
            {
                _forBattle          = false;
                refreshLoadingTipNormal();
            }
        }

        public void                             SetTipFilter(string[] tips)
        {
            // && binds before ||, so the pool is rebuilt when both the new and the stored filter
            // are null, or when the array reference differs. A new array with the same contents
            // still counts as a change.
            if (tips==null && _normalTipTags == null || tips != _normalTipTags)
            {
                _normalTipTags      = tips;
                _RefreshUnshowedTipsList();
                refreshLoadingTipNormal();
            }
        }

        private void                            _RefreshUnshowedTipsList()
        {
            // The player level defaults to 1 when there is no host player info. The pool is
            // cleared before the config check, so a missing config leaves it empty and
            // refreshLoadingTipNormal then returns early.
            HostPlayerInfo hostInfo             = PlayerInfoManager.Instance.GetHostPlayerInfo();
            int playerLevel                     = 1;
            if (hostInfo != null)
            {
                playerLevel                     = hostInfo.Level;
            }
            _unshowedTipsList.Clear();
            LoadingTipsConfig tipsConfig        = MetadataManager.Instance.GetConfig<LoadingTipsConfig>();
            if ((tipsConfig == null) || (tipsConfig.tipsData == null))
            {
                Console.Error.WriteLine("LoadingTipsConfig in MetaData not found!!");
                return;
            }
            foreach (LoadingTipsConfig.LoadingTipsData tipsData in tipsConfig.tipsData)
            {
                if (tipsData == null)
                {
                    continue;
                }
                if (playerLevel >= tipsData.level)
                {
                    bool bShow                  = true;
                    // With a non-empty filter, a tip passes if its tags string contains any filter
                    // tag as a substring; tags "battle,pet" pass a filter of {"pet"}, while a tip
                    // with null tags never passes.
                    if (_normalTipTags != null && _normalTipTags.Length > 0)
                    {
                        bShow                   = false;
                        foreach (string tags in _normalTipTags)
                        {
                            string filterTags   = tipsData.tags;
                            if (filterTags != null && tipsData.tags.Contains(tags))
                            {
                                bShow           = true;
                                break;
                            }
                        }
                    }
                    if (bShow)
                    {
                        _unshowedTipsList.Add(tipsData);
                    }
                }
            }
        }

        private void                            _TriggerTweenHandler()
        {
            // The state is read and reset before the controller call, so the controller sees
            // NoIntro and a later hide does not report the same intro again.
            IntroType type              = _currentState;
            _currentState               = IntroType.NoIntro;
            _controller.OnIntroAnimationOver(type == IntroType.Open);
        }

        /// <summary>
        /// Open and Close mark the direction of an intro in progress; NoIntro means nothing is
        /// pending.
        /// </summary>
        public enum                             IntroType
        {
            Open,
            Close,
            NoIntro
        }


        private void                            _OnTweenOver()
        {
            // UITweener.current is the tweener whose finish is firing. Removing one not in the set
            // does nothing, and only the removal that empties the set triggers the handler.
            _tweenerWaitList.Remove(UITweener.current);

            if (_tweenerWaitList.Count == 0)
            {
                _TriggerTweenHandler();
            }
        }

        private void                            _AddAnimationTweener(UITweener t)
        {
            // Tweeners registered here are the ones PlayTweener runs and IsClosed checks.
            _closeTweeners.Add(t);
        }
    }
}
