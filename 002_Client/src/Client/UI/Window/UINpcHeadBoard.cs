/*
 * Drives the overhead board pooled per unit: it follows a bound unit on screen, shows HP bars that
 * can hide after a delay, and shows interaction and guild war buttons with a cooldown readout.
 * SetOwner binds the target, then UpdateInformation is called each frame to place the board and
 * run timers. Each widget is cloned from a prefab on the parent UINpcHeadboardWindow the first
 * time it is needed. Each clone registers a fixed slot in _layout, which _Arrange stacks from the
 * bottom up. OnPreRecycle hides everything and clears the target so the pool can rebind the board.
 */
using System;
using System.Text;
using LuaInterface;
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UINpcHeadboard : UIWindowBase, IDisposable, IPoolItem
    {
        /// <summary>
        /// Identity of the bound unit; every lookup re-resolves the live unit from it, and while it
        /// is null UpdateInformation does nothing.
        /// </summary>
        private ObjectData _targetObjectData = null;

        private UISpriteDisplay _titleSprite;

        private UIProgressBar _smallHpBar;
        private UIProgressBar _largeHpBar;
        private UIProgressBar _petHpBar;

        /// <summary>
        /// The one bar among the small, large and pet bars that HpProgress and the visibility timer
        /// act on; it is chosen by _SetActiveHpBar.
        /// </summary>
        private UIProgressBar _activeHpBar;

        private UISprite _smallHpBarSprite;
        private UISprite _largeHpBarSprite;
        private UISprite _petHpBarSprite;
        private UISprite _activeHpBarSprite;

        private UISpriteDisplay _petCareerSprite;

        private UIButton _triggerButton;
        /// <summary>
        /// One flag gates the content refresh in the triggerButton, GuildWarFSNameTrans and
        /// triggerGuildWarButton getters; once a refresh sets it, none of those getters refreshes
        /// again until OnPreRecycle clears it.
        /// </summary>
        private bool _triggerButtonContentRefreshed = false;

        private UIButton _triggerGuildWarButton;
        private UISprite _guildWarCdSprite;
        private UILabel _guildWarCdLabel;
        private UILabel _guildWarNameLabel;
        private Transform _guildWarFSNameTrans;
        private UILabel _guildWarFSNameLabel;

        private Transform _grid;
        private HpBarVisibleStyle _visibleStyle = HpBarVisibleStyle.Duration;
        /// <summary>
        /// Fixed slots in stacking order: 0 interact button, 1 small bar, 2 large bar, 3 pet bar, 4
        /// guild war button, 5 foot-stone name. A slot stays null until its widget is cloned.
        /// </summary>
        private LayoutArrange[] _layout;
        /// <summary>
        /// Seconds left before a bar that is not always visible hides itself; HpProgress resets it
        /// and UpdateInformation counts it down.
        /// </summary>
        private float _hpBarVisibleLeftTime = 0f;
        /// <summary>
        /// realtimeSinceStartup of the last guild war cooldown refresh, used to refresh at most
        /// about once per second.
        /// </summary>
        private float _guildWarCdTickTime = 0f;
        /// <summary>
        /// Height above the unit's position that the board is projected from, set by SetOwner as
        /// the unit's TitleHeight plus 0.5.
        /// </summary>
        private float _titleHeight = 0f;
        private float _footHeight = 0f;

        // Names of the children looked up below the cloned trigger button, guild war widgets and pet bar.
        private const string LogicTBSprite = "LogicTBSprite";
        private const string LogicTBLabel = "LogicTBLabel";
        private const string LogicGuildWarCdSprite = "LogicGuildWarCdSprite";
        private const string LogicGuildWarCdLabel = "LogicGuildWarCdLabel";
        private const string LogicGuildWarNameLabel = "LogicGuildWarNameLabel";
        private const string LogicPetSprite = "LogicPetSprite";

        /// <summary>
        /// Pairs a widget, whose height and active state drive stacking, with a callback that moves
        /// the clone's root to the computed local position.
        /// </summary>
        private class LayoutArrange
        {
            public UIWidget widget;
            public Action<Vector3> reposition;

            public LayoutArrange(UIWidget widget, Action<Vector3> action)
            {
                this.widget = widget;
                this.reposition = action;
            }
        }

        /// <summary>
        /// Cloned widgets are created later by the lazy getters, so only the grid parent, the 3
        /// second default hide delay and the six layout slots are set here.
        /// </summary>
        protected override void _InitialiseImpl()
        {
            this._grid = this._GetControlByResourceID<Transform>((int)GUIWidgetID.CommonHeadBoardGrid);

            this.HpBarVisibleDuration = 3.0f;
            this._layout = new LayoutArrange[6];
        }

        protected override void _DisposeImpl()
        {
            //赋空防止被缓存，SetOwner后产生逻辑相关的污染
            this._layout = null;

            this._targetObjectData = null;
            if (this._titleSprite != null)
            { 
                this._titleSprite.Dispose();
            }
            this._titleSprite = null;
            if (this._petCareerSprite != null)
            {
                this._petCareerSprite.Dispose();
            }
            this._visibleStyle = HpBarVisibleStyle.Duration;
            this._petCareerSprite = null;

            base._DisposeImpl();

            //double dispose
            UnityEngine.Object.Destroy(this.gameObject);
        }

        /// <summary>
        /// Called before the board goes back to the pool. It hides each widget that has been cloned
        /// and keeps the clones for reuse. Clearing _activeHpBar makes the next owner pick and
        /// style its bar again through _InitActiveHpBar.
        /// </summary>
        public void OnPreRecycle()
        {
            this._targetObjectData = null;
            this._activeHpBar = null;
            if (this._smallHpBar != null)
            {
                this._smallHpBar.gameObject.SetActive(false);
            }
            if (this._largeHpBar != null)
            {
                this._largeHpBar.gameObject.SetActive(false);
            }
            if (this._petHpBar != null)
            {
                this._petHpBar.gameObject.SetActive(false);
            }

            if (this._triggerButton != null)
            {
                this._triggerButton.gameObject.SetActive(false);
            }

            if (this._triggerGuildWarButton != null)
            {
                this._triggerGuildWarButton.gameObject.SetActive(false);
            }
            if (this._guildWarFSNameTrans != null)
            {
                this._guildWarFSNameTrans.gameObject.SetActive(false);
            }
            this._visibleStyle = HpBarVisibleStyle.Duration;

            //下个对象需要刷新触发按钮
            this._triggerButtonContentRefreshed = false;
            this._activeHpBarSprite = null;
        }

        /// <summary>
        /// Binds only when the unit has a ClientCharacter; otherwise the previous target and title
        /// height stay as they were.
        /// </summary>
        public void SetOwner(StageUnits.BattleStageUnit unit)
        {
            if (unit != null && unit.ClientCharacter != null)
            {
                this._targetObjectData = unit.ObjectData;
                this._titleHeight = unit.TitleHeight + 0.5f;
            }
        }

        /// <summary>
        /// Per-frame update that places the board and runs the HP bar and cooldown timers.
        /// </summary>
        public void UpdateInformation(float deltaTime)
        { 
            if (!this.gameObject.activeSelf)
            {
                return;
            }

            if (this._targetObjectData == null)
            {
                return;
            }

            // The unit is looked up again each frame, so once it leaves the stage manager the
            // board deactivates itself and the activeSelf check above skips later frames.
            var targetUnit = StageUnits.ClientStageUnitManager.Instance.GetStageUnit(this._targetObjectData);
            if (targetUnit == null)
            {
                this.gameObject.SetActive(false);
                return;
            }

            if (Camera.main != null)
            {
                // Default anchor: the unit's position raised by the title height.
                var position = Client.StageUnits.AIHelper.GetPositionEx(targetUnit) + Vector3.up * (this._titleHeight);
                //占位石的逻辑
                if (InGameFSM.GuildWarStateUtility.Instance.IsFootStone(targetUnit.ID))
                {
                    ///占位石的对象信息特殊，其所属玩家要走下面的逻辑
                    var footPlayer = InGameFSM.GuildWarStateUtility.Instance.GetPlayer(targetUnit.ID);
                    if (footPlayer != null)
                    {
                        // The anchor moves only when the owning player and that player's stage
                        // unit both resolve; otherwise the foot stone keeps its own anchor.
                        var footPlayerUnit = StageUnits.ClientStageUnitManager.Instance.GetStageUnitByCharacterID(footPlayer.ID) as StageUnits.PlayerUnit;
                        if (footPlayerUnit != null)
                        {
                            //显示在人物身上
                            var titleHeightScale = InGameFSM.GuildWarStateUtility.Instance.GetTitleHeightScale(targetUnit.ID);
                            // The player's title height plus 0.5 is multiplied by a scale for this
                            // stone. For example, with a title height of 2 and a scale of 1.5 the
                            // board sits 3.75 units above the player.
                            position = footPlayer.GetPosition(Space.World) + Vector3.up * (footPlayerUnit.TitleHeight + 0.5f) * titleHeightScale;
                        }
                    }
                }
                else if (InGameFSM.GuildWarStateUtility.Instance.IsChest(targetUnit.ID))
                {
                    // For a chest, only the interact button is hidden here; the HP bar is left as
                    // it is.
                    if (!InGameFSM.GuildWarStateUtility.Instance.ShowChest(targetUnit.ID))
                    {
                        ///如果是宝箱且此时不是可显示HP条的时候，则强制隐藏
                        this.ShowInteractHint(false);
                    }
                }

                // The world point goes to the screen through the main camera, then back into world
                // space through the UI camera for this board's layer. z is set to 0 so the board
                // stays on the UI plane.
                position = Camera.main.WorldToScreenPoint(position);
                //这里应该返回的是UI相机
                Camera cam = UICameraManager.Instance.GetUICamera((UILayer)gameObject.layer);
                transform.position = cam.ScreenToWorldPoint(new Vector3(position.x, position.y, 0));

                if (this._guildWarFSNameTrans != null && this._guildWarFSNameTrans.gameObject.activeInHierarchy)
                {
                    // The foot-stone name is placed on its own from the unit's position raised by
                    // _footHeight, instead of through _Arrange's stacking.
                    var footNamePosition = Client.StageUnits.AIHelper.GetPositionEx(targetUnit) + Vector3.up * this._footHeight;
                    footNamePosition = Camera.main.WorldToScreenPoint(footNamePosition);
                    this._guildWarFSNameTrans.position = cam.ScreenToWorldPoint(new Vector3(footNamePosition.x, footNamePosition.y, 0));
                }
            }

            // Always-visible bars skip the countdown; for other styles the timer runs only after
            // HpProgress has shown the bar.
            if (this._hpBarVisibleLeftTime > 0.0f && this._visibleStyle != HpBarVisibleStyle.Visible)
            {
                // With the 3 second default and 60 frames per second, deltaTime is about 0.0167,
                // so the bar hides after about 180 frames. The timer is clamped to 0 so it stops
                // until the next HP update.
                if ((this._hpBarVisibleLeftTime -= deltaTime) <= 0.0f)
                {
                    this._hpBarVisibleLeftTime = 0.0f;
                    if (this.activeHpBar.gameObject.activeSelf)
                    {
                        this.activeHpBar.gameObject.SetActive(false);
                    }
                }
            }

            //氏族战头顶按钮cd刷新
            this.UpdateTriggerGuildWarButton();
        }

        /// <summary>
        /// Setting this shows or updates the active bar.
        /// </summary>
        public float HpProgress
        {
            set
            {
                // Reading activeHpBar first can create and style the bar through _InitActiveHpBar.
                // The Hide check below then sees the style that set up.
                var active = this.activeHpBar.gameObject.activeSelf;
                if (this._visibleStyle == HpBarVisibleStyle.Hide)
                {
                    return;
                }

                // A value near 0 hides the bar and leaves its last fill unchanged; any other value
                // sets the fill and restarts the hide timer.
                var showHpBar = !Mathf.Approximately(value, 0.0f);
                if (showHpBar)
                {
                    this._hpBarVisibleLeftTime = this.HpBarVisibleDuration;
                    this.activeHpBar.value = value;
                }
                // The layout is rebuilt only when visibility actually flips, not on every HP
                // change.
                if (active != showHpBar)
                {
                    this.activeHpBar.gameObject.SetActive(showHpBar);
                    this._Arrange();
                }
            }
        }

        /// <summary>
        /// Hiding checks the field, so it never clones a button that does not exist yet.
        /// </summary>
        public void ShowInteractHint(bool show)
        {
            if (!show)
            {
                if (this._triggerButton != null)
                {
                    this._triggerButton.gameObject.SetActive(false);
                }
            }
            else
            {
                // Showing goes through the getter, which clones the button if needed and refreshes
                // its text and icon while the shared flag is clear.
                if (!this.triggerButton.gameObject.activeSelf)
                {
                    this.triggerButton.gameObject.SetActive(true);
                    this._Arrange();
                }
            }
        }

        /// <summary>
        /// When showGuildWarName is true only the foot-stone name is turned on and the cooldown
        /// button stays as it was. Hiding affects only the cooldown button.
        /// </summary>
        public void ShowGuildWarInteractHint(bool show, bool showGuildWarName = false)
        {
            if (!show)
            {
                if (this._triggerGuildWarButton != null)
                {
                    this._triggerGuildWarButton.gameObject.SetActive(false);
                }
            }
            else
            { 
                if (!showGuildWarName && !this.triggerGuildWarButton.gameObject.activeSelf)
                {
                    this.triggerGuildWarButton.gameObject.SetActive(true);
                }
                if (!this.GuildWarFSNameTrans.gameObject.activeSelf)
                {
                    this.GuildWarFSNameTrans.gameObject.SetActive(true);
                }
                // Unlike ShowInteractHint, this re-arranges on every show call, even when nothing
                // changed.
                this._Arrange();
            }
        }

        /// <summary>
        /// _SetActiveHpBar first activates the chosen bar. The check below then turns it off again
        /// unless the style is Visible, so Duration and Hide bars start hidden until HpProgress
        /// shows them.
        /// </summary>
        public void SetHpStyle(HpBarVisibleStyle visibleStyle, HpBarStyle uiStyle, bool ally)
        {
            this._SetActiveHpBar(uiStyle, ally);
            this._visibleStyle = visibleStyle;

            var visibleAlways = this._visibleStyle == HpBarVisibleStyle.Visible;
            if (visibleAlways != this.activeHpBar.gameObject.activeSelf)
            {
                this.activeHpBar.gameObject.SetActive(visibleAlways);
                this._Arrange();
            }
        }

        /// <summary>
        /// Seconds a Duration bar stays up after each nonzero HpProgress; _InitialiseImpl sets it
        /// to 3.
        /// </summary>
        public float HpBarVisibleDuration { get; set; }
        
        /// <summary>
        /// The clone takes the prefab's name and local scale, position and rotation under the new
        /// parent, so it keeps the prefab's local layout.
        /// </summary>
        private GameObject _Clone(GameObject src, Transform parent)
        {
            var _inst = GameObjectCreator.Instantiate<GameObject>(src, CommonGU.BikiniContext);
            _inst.name = src.name;
            _inst.transform.parent = parent;
            _inst.transform.localScale = src.transform.localScale;
            _inst.transform.localPosition = src.transform.localPosition;
            _inst.transform.localRotation = src.transform.localRotation;

            return _inst;
        }
        
        /// <summary>
        /// When no bar has been chosen yet, the getter runs _InitActiveHpBar, which picks, styles
        /// and creates a bar from the bound unit.
        /// </summary>
        private UIProgressBar activeHpBar
        {
            get
            {
                return this._activeHpBar ?? this._InitActiveHpBar();
            }
        }

        private UIButton triggerButton
        {
            get
            {
                if (this._triggerButton == null)
                {
                    this._InitTriggerButton();
                }

                if (!this._triggerButtonContentRefreshed)
                {
                    this._RefreshTriggerButton();
                }

                return this._triggerButton;
            }
        }

        /// <summary>
        /// Clones the foot-stone name on first use and sets its label text while the shared refresh
        /// flag is clear.
        /// </summary>
        private Transform GuildWarFSNameTrans
        {
            get
            {
                if (this._guildWarFSNameTrans == null)
                {
                    this._InitGuildWarFSName();
                }

                if (!this._triggerButtonContentRefreshed)
                {
                    this._RefreshGuildWarFSNameLabel();
                }

                return this._guildWarFSNameTrans;
            }
        }
        private UIButton triggerGuildWarButton
        {
            get
            {
                if (this._triggerGuildWarButton == null)
                {
                    this._InitGuildWarButton();
                }

                if (!this._triggerButtonContentRefreshed)
                {
                    this._RefreshTriggerGuildWarButton();
                }

                return this._triggerGuildWarButton;
            }
        }

        private UIProgressBar smallHpBar
        {
            get
            {
                return this._smallHpBar ?? this._InitSmallHpBar();
            }
        }

        private UIProgressBar largeHpBar
        {
            get
            {
                return this._largeHpBar ?? this._InitLargeHpBar();
            }
        }

        private UIProgressBar petHpBar
        {
            get
            {
                return this._petHpBar ?? this._InitPetHpBar();
            }
        }

        /// <summary>
        /// Starts from a small bar that stays hidden. Monsters that pass _IsMonsterShowHpBar use
        /// Duration instead, and pet units use the pet bar with Duration.
        /// </summary>
        private UIProgressBar _InitActiveHpBar()
        {
            var unit = Unique.StageUnits.StageUnitManager.Instance.GetStageUnit(this._targetObjectData) as StageUnits.BattleStageUnit;
            var style = HpBarStyle.Small;
            var visibleStyle = HpBarVisibleStyle.Hide;

            var hostPlayer = Character.PlayerManager.Instance.GetHostPlayer();
            // The ally flag compares the host player's camp with the unit's camp. When the unit or
            // its ClientCharacter is missing, Blue is used as the unit's camp.
            var ally = Unique.Skill.EffectData.IsPartner(hostPlayer.Camp, unit == null || unit.ClientCharacter == null ? Unique.Skill.EffectCampType.Blue : unit.ClientCharacter.Camp);

            if (this._IsMonsterShowHpBar(unit as StageUnits.Monster))
            {
                visibleStyle = HpBarVisibleStyle.Duration;
            }
            if (unit is StageUnits.PetUnit)
            {
                style = HpBarStyle.Pet;
                visibleStyle = HpBarVisibleStyle.Duration;
            }
            // SetHpStyle sets _activeHpBar, which the lines below rely on.
            this.SetHpStyle(visibleStyle, style, ally);

            if (style == HpBarStyle.Pet)
            {
                var spriteName = UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)(unit as StageUnits.PetUnit).pet.singlePetInfo.Template.pet_career);
                _petCareerSprite.Load(CommonGU.LOGIC_COMMON_PATH, spriteName, null);
            }
            // A new bar starts full.
            _activeHpBar.value = 1.0f;
            return _activeHpBar;
        }

        /// <summary>
        /// Clones the interact button into slot 0. The title sprite's height drives stacking, while
        /// the whole button is moved.
        /// </summary>
        private UIButton _InitTriggerButton()
        {
            var parent = this.transform.parent.GetComponent(typeof(UINpcHeadboardWindow)) as UINpcHeadboardWindow;
            var _inst = _Clone(parent.triggerPrefab.gameObject, this._grid);

            this._triggerButton = _inst.GetComponent(typeof(UIButton)) as UIButton;
            _RegisterButtonClick(this._triggerButton.gameObject, _onButtonClicked);

            var titleSprite = this._triggerButton.transform.Find(LogicTBSprite).GetComponent(typeof(UISprite)) as UISprite;
            this._titleSprite = new UISpriteDisplay(titleSprite);

            // The lambda reads the field rather than capturing the local, so it moves whichever
            // button is stored when _Arrange runs.
            this._layout[0] = new LayoutArrange(titleSprite, (localPosition) =>
            {
                this._triggerButton.transform.localPosition = localPosition;
            });

            return this._triggerButton;
        }

        /// <summary>
        /// Clones the cooldown button into slot 4 and caches its cooldown sprite and labels for
        /// _RefreshTriggerGuildWarButton. It stacks by the cooldown sprite's height.
        /// </summary>
        private UIButton _InitGuildWarButton()
        {
            var parent = this.transform.parent.GetComponent(typeof(UINpcHeadboardWindow)) as UINpcHeadboardWindow;
            var _inst = _Clone(parent.guildWarPrefab.gameObject, this._grid);

            this._triggerGuildWarButton = _inst.GetComponent(typeof(UIButton)) as UIButton;
            _RegisterButtonClick(this._triggerGuildWarButton.gameObject, _onButtonClicked);

            this._guildWarCdSprite = this._triggerGuildWarButton.transform.Find(LogicGuildWarCdSprite).GetComponent(typeof(UISprite)) as UISprite;
            this._guildWarCdLabel = this._triggerGuildWarButton.transform.Find(LogicGuildWarCdLabel).GetComponent(typeof(UILabel)) as UILabel;
            this._guildWarNameLabel = this._triggerGuildWarButton.transform.Find(LogicGuildWarNameLabel).GetComponent(typeof(UILabel)) as UILabel;

            this._layout[4] = new LayoutArrange(this._guildWarCdSprite, (localPosition) =>
            {
                this._triggerGuildWarButton.transform.localPosition = localPosition;
            });

            return this._triggerGuildWarButton;
        }

        /// <summary>
        /// Clones the foot-stone name into slot 5 and activates it right away, so a later
        /// activeSelf check in ShowGuildWarInteractHint finds it already on.
        /// </summary>
        private Transform _InitGuildWarFSName()
        {
            var parent = this.transform.parent.GetComponent(typeof(UINpcHeadboardWindow)) as UINpcHeadboardWindow;
            var _inst = _Clone(parent.guildWarNamePrefab.gameObject, this._grid);
            
            this._guildWarFSNameTrans = _inst.GetComponent(typeof(Transform)) as Transform;
            this._guildWarFSNameTrans.gameObject.SetActiveEx(true);

            this._guildWarFSNameLabel = this._guildWarFSNameTrans.Find(LogicGuildWarNameLabel).GetComponent(typeof(UILabel)) as UILabel;

            this._layout[5] = new LayoutArrange(this._guildWarFSNameLabel, (localPosition) =>
            {
                this._guildWarFSNameTrans.localPosition = localPosition;
            });

            return this._guildWarFSNameTrans;
        }

        /// <summary>
        /// Public entry that refreshes the text and icon at any time, whatever the shared flag
        /// says.
        /// </summary>
        public void RefreshTriggerButton()
        {
            this._RefreshTriggerButton();
        }

        /// <summary>
        /// Applies only when the target resolves to a Monster with template data; otherwise nothing
        /// changes and the flag stays clear, so the getter retries on its next read.
        /// </summary>
        private void _RefreshTriggerButton()
        {
            var npc = Unique.StageUnits.StageUnitManager.Instance.GetStageUnit(this._targetObjectData) as StageUnits.Monster;

            if (npc != null && npc.npc != null && npc.npc.TemplateData != null)
            {
                var npcAttr = npc.npc.TemplateData.attribute;

                string hintText = string.Empty;
                // Template id 999203 takes its hint text from Lua; every other template uses the
                // hint text in its attributes.
                if (npc.npc.TemplateData.id == 999203)
                {
                    hintText = this._GetLevelWeekNpcText();
                }
                else
                {
                    hintText = npcAttr.interactHint;
                }
                // The label is found by name under the cloned button each time it refreshes.
                UILabel bubbleLabel = _triggerButton.transform.Find(LogicTBLabel).GetComponent(typeof(UILabel)) as UILabel;
                bubbleLabel.SetTextEx(hintText);
                this._titleSprite.Load(npcAttr.interactSpriteAtlas, npcAttr.interactSpriteName, null);
                this._triggerButtonContentRefreshed = true;
            }
        }

        /// <summary>
        /// Fetches hint text from the Lua side. It logs to stderr and returns empty when the
        /// returned table or its function is missing.
        /// </summary>
        private string _GetLevelWeekNpcText()
        {
            LuaFunction crossFunction = Lua.LuaManager.Instance.GetLuaFunction("CrossActivityController");
            // The returned object is expected to be a Lua table that holds GetCurNpcContent.
            var crossRet = crossFunction.CallFunc("GetLevelWeekStr");
            LuaTable crossStrObj = crossRet.GetObject() as LuaTable;
            if (crossStrObj == null)
            {
                Console.Error.WriteLine("levelWeek _GetLevelWeekNpcText LuaTable GetObject error");
                return string.Empty;
            }

            LuaFunction crossStrFun = crossStrObj.GetFunction("GetCurNpcContent");
            if (crossStrFun == null)
            {
                Console.Error.WriteLine("levelWeek _GetLevelWeekNpcText GetCurNpcContent GetObject error");
                return string.Empty;
            }

            // The table is passed as the first argument, so the Lua function receives it as self;
            // a missing string gives an empty result.
            var tmpRet = crossStrFun.CallFunc(crossStrObj);
            return tmpRet.GetString(string.Empty);
        }

        //氏族战头顶按钮cd刷新
        public void UpdateTriggerGuildWarButton()
        {
            // Refreshes only while the cooldown button exists and is visible, and then only when
            // more than one second has passed since the last refresh.
            if (this._triggerGuildWarButton != null && this._triggerGuildWarButton.gameObject.activeInHierarchy)
            {
                if (Time.realtimeSinceStartup - this._guildWarCdTickTime > 1)
                {
                    this._guildWarCdTickTime = Time.realtimeSinceStartup;
                    this._RefreshTriggerGuildWarButton();
                }
            }
        }

        /// <summary>
        /// Updates the name line and the cooldown sprite and label from guild war state.
        /// </summary>
        private void _RefreshTriggerGuildWarButton()
        {
            var npc = Unique.StageUnits.StageUnitManager.Instance.GetStageUnit(this._targetObjectData) as StageUnits.Monster;
            if (npc != null && npc.npc != null && npc.npc.TemplateData != null)
            {
                var npcAttr = npc.npc.TemplateData.attribute;

                var info = InGameFSM.GuildWarStateUtility.Instance.GetShowInfo(npc.ID);
                //氏族名 人名
                if (info != null && info.rid > 0)
                {
                    // A positive rid puts the guild name and role name on the line, separated by a
                    // space; otherwise the text comes from Lua.
                    this._guildWarNameLabel.SetTextEx(info.guildName + " " + info.rolename);
                }
                else
                {
                    LuaFunction crossFunction = Lua.LuaManager.Instance.GetLuaFunction("CrossActivityController");
                    var crossRet = crossFunction.CallFunc("LypBattleGetCommonStr");
                    var tab = crossRet.GetObject() as LuaTable;
                    var commonText = tab["1"] as string;//会显示common表里的1
                    this._guildWarNameLabel.SetTextEx(commonText);
                }

                // A finish time of 0 or less means no cooldown: the fill is cleared and the label
                // is emptied.
                var cdFinishDT = InGameFSM.GuildWarStateUtility.Instance.GetCD(npc.ID);
                if (cdFinishDT <= 0)
                { 
                    this._guildWarCdSprite.fillAmount = 0;
                    this._guildWarCdLabel.SetTextEx(string.Empty);
                }
                else
                {
                    // The seconds are truncated to an int.
                    var leftSeconds = (int)GameSyncTimeManager.Instance.GetTimeSpanToNow(cdFinishDT).TotalSeconds;
                    var reseizeCD = InGameFSM.GuildWarStateUtility.Instance.GetMaxReseizeCD();
                    // The fill is the fraction of the maximum cooldown still left; for example, 30
                    // seconds left of 60 gives 0.5. A count of 0 or less leaves the label empty.
                    this._guildWarCdSprite.fillAmount = leftSeconds / (float)reseizeCD;
                    this._guildWarCdLabel.SetTextEx(leftSeconds <= 0 ? string.Empty : leftSeconds.ToString());
                }
            }
        }

        /// <summary>
        /// Sets the foot-stone name text and marks the shared flag, so later reads of the three
        /// getters skip their refresh.
        /// </summary>
        private void _RefreshGuildWarFSNameLabel()
        {
            var npc = Unique.StageUnits.StageUnitManager.Instance.GetStageUnit(this._targetObjectData) as StageUnits.Monster;
            if (npc != null && npc.npc != null && npc.npc.TemplateData != null)
            {
                var npcAttr = npc.npc.TemplateData.attribute;
                //氏族名 人名
                this._guildWarFSNameLabel.SetTextEx(InGameFSM.GuildWarStateUtility.Instance.GetFsName(npc.ID));
                this._triggerButtonContentRefreshed = true;
            }
        }

        /// <summary>
        /// Clones the small bar into slot 1. The fill sprite is cached for recolouring, and
        /// stacking uses the background sprite's height.
        /// </summary>
        private UIProgressBar _InitSmallHpBar()
        {
            var parent = this.transform.parent.GetComponent(typeof(UINpcHeadboardWindow)) as UINpcHeadboardWindow;
            var _inst = _Clone(parent.smallHpPrefab.gameObject, _grid);

            this._smallHpBar = _inst.GetComponent(typeof(UIProgressBar)) as UIProgressBar;
            this._smallHpBarSprite = this._GetControlByResourceID<UISprite>((int)GUIWidgetID.CommonHeadBoardSmallHpBar, this._smallHpBar);
            // The widget ID lookups take the cloned bar as their root, so the same IDs give each
            // bar its own children.
            this._layout[1] = new LayoutArrange(
                this._GetControlByResourceID<UISprite>((int)GUIWidgetID.CommonHeadBoardSmallHpBackground, this._smallHpBar),
                (localPosition) =>
                {
                    this._smallHpBar.transform.localPosition = localPosition;
                }
            );

            return this._smallHpBar;
        }

        private UIProgressBar _InitLargeHpBar()
        {
            var parent = this.transform.parent.GetComponent(typeof(UINpcHeadboardWindow)) as UINpcHeadboardWindow;
            var _inst = _Clone(parent.largeHpBarPrefab.gameObject, _grid);

            this._largeHpBar = _inst.GetComponent(typeof(UIProgressBar)) as UIProgressBar;
            // This uses the small-bar widget IDs, but the lookup is rooted at the large bar clone.
            this._largeHpBarSprite = this._GetControlByResourceID<UISprite>((int)GUIWidgetID.CommonHeadBoardSmallHpBar, this._largeHpBar);

            this._layout[2] = new LayoutArrange(
                this._GetControlByResourceID<UISprite>((int)GUIWidgetID.CommonHeadBoardSmallHpBackground, this._largeHpBar),
                (localPosition) =>
                {
                    this._largeHpBar.transform.localPosition = localPosition;
                }
            );

            return this._largeHpBar;
        }

        /// <summary>
        /// Clones the pet bar into slot 3 and wraps its career icon for _InitActiveHpBar to load.
        /// </summary>
        private UIProgressBar _InitPetHpBar()
        {
            var parent = this.transform.parent.GetComponent(typeof(UINpcHeadboardWindow)) as UINpcHeadboardWindow;
            var _inst = _Clone(parent.petHpBarPrefab.gameObject, _grid);

            this._petHpBar = _inst.GetComponent(typeof(UIProgressBar)) as UIProgressBar;
            this._petHpBarSprite = this._GetControlByResourceID<UISprite>((int)GUIWidgetID.CommonHeadBoardSmallHpBar, this._petHpBar);

            var petSprite = this._petHpBar.transform.Find(LogicPetSprite).GetComponent(typeof(UISprite)) as UISprite;
            this._petCareerSprite = new UISpriteDisplay(petSprite);

            this._layout[3] = new LayoutArrange(
                this._GetControlByResourceID<UISprite>((int)GUIWidgetID.CommonHeadBoardSmallHpBackground, this._petHpBar),
                (localPosition) =>
                {
                    this._petHpBar.transform.localPosition = localPosition;
                }
            );

            return this._petHpBar;
        }

        /// <summary>
        /// Returns false for a missing, interactive or IsKurogo monster, for a BOSS, and for a
        /// MONSTER_NORMAL with one or more affixes. Every other monster gets a Duration bar.
        /// </summary>
        private bool _IsMonsterShowHpBar(StageUnits.Monster monster)
        {
            if (monster == null || monster.IsInteractive || monster.IsKurogo)
            {
                return false;
            }

            var monsterTemplateData = monster.npc.TemplateData;
            if (monsterTemplateData.attribute.MonsterType == MonsterType.BOSS)
            {
                return false;
            }
            if (monsterTemplateData.attribute.MonsterType == MonsterType.MONSTER_NORMAL && monsterTemplateData.attribute.AffixCount > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Chooses, creates and activates the bar for the style, and recolours its fill for ally or
        /// enemy. A style outside these three cases leaves the current bar in place.
        /// </summary>
        private void _SetActiveHpBar(HpBarStyle style, bool ally)
        {
            string spriteName = string.Empty;
            switch (style)
            {
                case HpBarStyle.Small:
                    this._activeHpBar = this.smallHpBar;
                    this._activeHpBarSprite = this._smallHpBarSprite;
                    spriteName = ally ? CommonGU.COMMON_HP_BAR_COLOUR.hpbar_frd : CommonGU.COMMON_HP_BAR_COLOUR.hpbar_enermy;
                    break;
                case HpBarStyle.Large:
                    this._activeHpBar = this.largeHpBar;
                    this._activeHpBarSprite = this._largeHpBarSprite;
                    spriteName = ally ? CommonGU.COMMON_HP_BAR_COLOUR.hpbar_frd_large : CommonGU.COMMON_HP_BAR_COLOUR.hpbar_enermy_large;
                    break;
                case HpBarStyle.Pet:
                    this._activeHpBar = this.petHpBar;
                    this._activeHpBarSprite = this._petHpBarSprite;
                    spriteName = ally ? CommonGU.COMMON_HP_BAR_COLOUR.hpbar_frd_pet : CommonGU.COMMON_HP_BAR_COLOUR.hpbar_enermy_pet;
                    break;
            }
            this._activeHpBar.gameObject.SetActive(true);
            // The fill sprite is recoloured only when a case above chose a name.
            if (!string.IsNullOrEmpty(spriteName))
            {
                this._activeHpBarSprite.spriteName = spriteName;
            }
        }

        ///与服务器通用Button点击的回调
        private void _onButtonClicked(GameObject go)
        {
            // Both the interact and guild war buttons route here, and the clicked object is not
            // used.
            StageUnits.ClientStageUnitManager.Instance.InteractWithCurrentObject();
        }
        
        /// <summary>
        /// Stacks the active widgets upward in slot order, starting at local y 0. Each widget is
        /// moved to the running height, and then its own height is added.
        /// </summary>
        private void _Arrange()
        {
            var position = Vector3.zero;
            var count = 0;
            for (var i = 0; i < this._layout.Length; ++i)
            {
                if (this._layout[i] == null)
                {
                    continue;
                }

                if (this._layout[i].widget.gameObject.activeInHierarchy)
                {
                    this._layout[i].reposition(position);
                    position.y += this._layout[i].widget.height;
                    // A 1 unit gap is added after the first active widget only. For example, with
                    // heights 20 and 10 the widgets are placed at 0 and 21, and the running total
                    // ends at 31.
                    if (count++ == 0)
                    {
                        position.y += 1;
                    }
                }
            }
        }
    }
}
