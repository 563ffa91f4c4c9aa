/*
 * Builds the pet constellation main-star screen from four parts that all reach back to the owning
 * window. UIConstellationMainStar shows one star panel (sprite, level, combat power and stat
 * lists), where index 0 is the current level and index 1 the next, both read through the window's
 * GetMainStarLevelStat. UIConstellationMainStarBottom reads level 0's requirements, checks the
 * host player's level and bag counts, fills a grid of UIConstellationItem cells and whitens or
 * greys the upgrade button. Each cell pulls its cost item back from the bottom by position and
 * forwards clicks to the bottom or the window. UIConstellationMainStarTop creates a Lua top bar
 * and lets it close the window.
 */
using System.Collections.Generic;
using Unique;
using Unique.UIEngine;
using Client.Stock;
using Metadata;

namespace Client
{
    namespace UI
    {
        namespace Window
        {
            /// <summary>
            /// One cost-material cell in the bottom grid; it holds no list of its own and on each
            /// refresh asks the bottom for the cost item at its index.
            /// </summary>
            public class UIConstellationItem : ITransformOwner<UIConstellationItem>
            {
                /// <summary>
                /// Looks up the icon texture, collider and count label under the cell; a click on
                /// the icon opens item tips, and a click on the BtnAirTicket child of the count
                /// label goes to the acquisition jump.
                /// </summary>
                public UIConstellationItem(UnityEngine.Transform transform, UIConstellationMainStarBottom bottom)
                {
                    _register = new UIEventRegister();
                    _transform = transform;
					_bottom = bottom;

					UnityEngine.Transform _mItemIcon = _transform.DeepFindEx ("ItemIcon");
					UITexture _mItemTexutre = UITools.InitWidget<UITexture>("Texture", _mItemIcon);
					_textureDisplayItem = new UITextureDisplay (_mItemTexutre);

					UnityEngine.BoxCollider _mItemBoxCollider = 
						_mItemIcon.GetComponent (typeof(UnityEngine.BoxCollider)) as UnityEngine.BoxCollider;

					_register.onClick (_mItemBoxCollider, _OnClickButtonBagItem);

					UnityEngine.Transform _mLabelItemNumTransform = _transform.DeepFindEx ("LabelItemNum");
					_labelItemNum = UITools.InitLabel ("Label", _mLabelItemNumTransform);

					_register.onClick (_mLabelItemNumTransform, "BtnAirTicket", _OnClickButtonAirTicket);
                }

                public void OnDispose()
                {
                }

                public UnityEngine.Transform GetTransform()
                {
					return _transform;
                }

                /// <summary>
                /// The index is a position in the bottom's current cost list, so cell i always
                /// shows cost item i.
                /// </summary>
                public void Refresh(int index)
                {
					_index = index;
					_Refresh ();
                }

				private void _Refresh()
				{
					_costItem = _bottom.GetCostItem (_index);

					// A missing entry or a non-positive item id hides the cell, which is how
					// surplus cells stay hidden when the cost list is shorter than the grid.
					if (_costItem == null || _costItem.item_id <= 0) {
						_transform.SetActiveEx (false);
						return;
					}

					StockItem _mItem = BagManager.Instance.GetPlayerBag().GetItem(_costItem.item_id);
					// An item absent from the bag counts as 0 owned.
					_currentItemNum = _mItem == null ? 0 : _mItem.GetCount();

					int _mItemNum = _costItem.item_num;
					_isItemNumEnough = _currentItemNum >= _mItemNum;

					// White when the owned count meets the requirement, red otherwise; owning 3 of
					// 5 gives the text "[FF0000]3[-]/5".
					string _mItemNumStr = _isItemNumEnough ? "[FFFFFF]" : "[FF0000]";

					_labelItemNum.SetTextEx(_mItemNumStr + _currentItemNum + "[-]/" + _mItemNum);

					// The flag passed is the shortage, the inverse of _isItemNumEnough.
					_textureDisplayItem.LoadEx (_costItem.item_id, !_isItemNumEnough);

					_transform.SetActiveEx (true);
				}

				private void _OnClickButtonBagItem(UnityEngine.GameObject go)
				{
					// Clicks do nothing while the window's ResultCounterIsNotExceed is true.
					if (_bottom.ResultCounterIsNotExceed) {
						return;
					}

					_bottom._OnClickItemTips (_costItem.item_id);
				}

				private void _OnClickButtonAirTicket(UnityEngine.GameObject go)
				{
					if (_bottom.ResultCounterIsNotExceed) {
						return;
					}

					int _mItemNum = _costItem.item_num;
					// The missing count is passed as computed, so it is zero or negative when
					// enough are owned: needing 5 and owning 7 gives -2.
					int _mMissingItemNum = _mItemNum - _currentItemNum;

					UIPetJumpLuaTools.JumptoAirTicket (_costItem.item_id, _currentItemNum, _mMissingItemNum, _mItemNum);
				}

                private int _index;
                private UnityEngine.Transform _transform;

				private UIConstellationMainStarBottom _bottom;

				private CostItem _costItem;

				private int _currentItemNum;
				private bool _isItemNumEnough;

				private UITextureDisplay _textureDisplayItem;
				private UILabel _labelItemNum;

				private UIEventRegister _register;
            }

            /// <summary>
            /// One star panel; _index selects which MainStarLevelStat the window supplies and
            /// changes the caption and stat colours.
            /// </summary>
            public class UIConstellationMainStar
            {
                public UIConstellationMainStar(int index, UnityEngine.Transform transform, UIPetConstellationMainStarWindow window)
                {
                    _index = index;
                    _window = window;
                    _transform = transform;

					_labelCombatPower = UITools.InitLabel ("CombatPower", _transform);

                    UnityEngine.Transform _mSpriteMainStarTransform = _transform.DeepFindEx("MainStar");

					_gfxMainStar = _mSpriteMainStarTransform.DeepFindEx ("Gfx_MainStar_fazhiguang");
                    _spriteMainStar = UITools.InitSprite("Sprite", _mSpriteMainStarTransform);

					_labelMainStarLevel = UITools.InitLabel ("Label", _mSpriteMainStarTransform);

                    UnityEngine.Transform _mLabelPlayerStatsTransform = _transform.DeepFindEx("LabelPlayerStats");
                    _labelPlayerStats = UITools.InitLabel("Label", _mLabelPlayerStatsTransform);

                    UnityEngine.Transform _mLabelPetStatsTransform = _transform.DeepFindEx("LabelPetStats");
                    _labelPetStats = UITools.InitLabel("Label", _mLabelPetStatsTransform);

                    UnityEngine.Transform _mPreviewTransform = _transform.DeepFindEx("BtnPreview");
                    // The preview button is optional; a panel without a BtnPreview child gets no
                    // handler.
                    if (_mPreviewTransform != null)
                    {
                        _window.Register.onClick(_mPreviewTransform, "BtnPreview", this._OnClickButtonPreview);
                    }
                }

                public void SetActive(bool active)
                {
                    _transform.SetActiveEx(active);
                }

                /// <summary>
                /// Labels are filled before the panel is shown.
                /// </summary>
                public void Refresh()
                {
                    _Refresh();
                    SetActive(true);
                }

                private void _Refresh()
                {
					MainStarLevelStat _mMainStarLevelStat = _window.GetMainStarLevelStat(_index);
					PetCareerEnum _mCareerEnum = _window.MainStarPetCareer;

					// The effect object is hidden on every refresh and stays hidden until a later
					// call passes true.
					_SetGfxUpdateActive (false);

					_SetSpriteMainStar (_mCareerEnum);
					_SetLabelMainStarLevel (_mMainStarLevelStat);

					_SetLabelGamePower (_mCareerEnum, _mMainStarLevelStat.player_stats, _mMainStarLevelStat.pet_stats);
                    _SetLabelStats(_labelPlayerStats, _mMainStarLevelStat.player_stats);
                    _SetLabelStats(_labelPetStats, _mMainStarLevelStat.pet_stats);
                }

                /// <summary>
                /// Always deactivates first and reactivates only when active is true, so a call
                /// with true switches the object off and on again.
                /// </summary>
                public void _SetGfxUpdateActive(bool active)
                {
                    _gfxMainStar.SetActiveEx(false);
                    if (active)
                    {
                        _gfxMainStar.SetActiveEx(active);
                    }
                }
				private void _SetLabelGamePower (PetCareerEnum petCareer, List<StatUp> playerStatUps, List<StatUp> petStatUps)
				{
					UIPetLocaleConfig _mLocale = _window.LocaleConfig;

					string _mLocaleText = string.Empty;

					// Only indexes 0 and 1 get a caption; any other index formats an empty string,
					// so the label ends up blank.
					if (_index == 0) {
						_mLocaleText = _mLocale.pet_constellation_combat_power_current;
					} else if (_index == 1) {
						_mLocaleText = _mLocale.pet_constellation_combat_power_next;
					}

					float _mPlayerHighStatCP = CombatPowerUtility.GetFinalCombatPower (CharacterType.Player, playerStatUps);

					float _mPetTotalStatCP = PetConstellationHelper.GetHostPlayerPetsConstellationCP(petCareer,petStatUps);

					// The shown power is the player's combat power from the player stats plus the
					// pets' constellation power from the pet stats, e.g. 1200 + 350 shown as 1550
					// in yellow.
					string _mCPStr =  string.Format("[F9ED7A]{0}[-]",_mPlayerHighStatCP + _mPetTotalStatCP);
					string _mLabelStr = string.Format (_mLocaleText, _mCPStr);
					_labelCombatPower.SetTextEx (_mLabelStr);
				}

				private void _SetSpriteMainStar(PetCareerEnum petCareer)
				{
					string _mSpriteName = UIPetUtility.GetPetCareerConstellationMainStarSpriteName (petCareer);
					_spriteMainStar.SetSpriteNameEx (_mSpriteName);
				}

				private void _SetLabelMainStarLevel (MainStarLevelStat mainStarLevelStat)
				{
					_labelMainStarLevel.SetTextEx (string.Format (_window.LocaleConfig.pet_constellation_main_star_lvText, mainStarLevelStat.main_star_level));
				}

                private void _SetLabelStats(UILabel _labelStats, List<StatUp> statUps)
                {
                    // Index 0, the current level, colours stat values green; other indexes use
                    // white.
                    string _mRealUPTags = _index == 0 ? "[77ff00]" : "[FFFFFF]";

                    string _mStatStrings = UIPetUtility.GetStatStrings(statUps, _mRealUPTags);

                    _labelStats.SetTextEx(_mStatStrings);
                }

                private void _OnClickButtonPreview(UnityEngine.GameObject go)
                {
                    UIPetConstellationLua.SwitchUIPetConstellationMainStarPreview(true, _window.MainStarPetCareer);
                }

                private int _index;

				private UISprite _spriteMainStar;
				private UILabel _labelMainStarLevel;
                private UnityEngine.Transform _gfxMainStar;

                private UnityEngine.Transform _transform;
                private UIPetConstellationMainStarWindow _window;

				private UILabel _labelPlayerStats;
				private UILabel _labelPetStats;

				private UILabel _labelCombatPower;
            }

            /// <summary>
            /// Upgrade area: decides whether the main star at level 0 can be upgraded and keeps the
            /// cost grid, upgrade marker, button state and level hint in step with that decision.
            /// </summary>
            public class UIConstellationMainStarBottom
            {
                public UIConstellationMainStarBottom(UnityEngine.Transform transform, UIPetConstellationMainStarWindow window)
                {
                    _costItems = new List<CostItem>();
					// The capacity of 3 is only a starting size; cells are added by cloning in
					// _SetGridItem.
					_uiConstellationItems = new List<UIConstellationItem>(3);

                    _window = window;
                    _transform = transform;

                    var _mRegister = _window.Register;

                    UnityEngine.Transform _mButtonUpgradeTransform = _transform.DeepFindEx("ButtonUpgrade");
                    _spriteUpgrade = UITools.InitSprite("Sprite", _mButtonUpgradeTransform);

                    _buttonUpgrade = UITools.InitButton("Button", _mButtonUpgradeTransform);
                    _mRegister.onClick(_mButtonUpgradeTransform, "Button", this._OnClickButtonUpgrade);

                    _labelRequiredLevel = UITools.InitLabel("LabelRequiredLevel", _transform);
					// Cells already in the prefab grid become the first items, and _CloneCell
					// copies child 0, so the grid needs at least one child before cloning.
					_InitWrapGrid ();
                }

				private void _InitWrapGrid()
				{
					_grid = _transform.DeepFindEx ("Grid").GetComponentEx <UIGrid>();

					List<UnityEngine.Transform> _mChildList =  _grid.GetChildList ();
					for (int i = 0; i < _mChildList.Count; i++)
					{
						_uiConstellationItems.Add(new UIConstellationItem(_mChildList[i], this));
					}
				}

                public void OnShow()
                {
                }

                public void OnHide()
                {
                }

                public void OnDispose()
                {
					for (int i = 0; i < _uiConstellationItems.Count; i++)
					{
						_uiConstellationItems [i].OnDispose ();
					}

					_uiConstellationItems.Clear ();
                }

                public void SetActive(bool active)
                {
                    _transform.SetActiveEx(active);
                }

                public void Refresh()
                {
                    _Refresh();

                    SetActive(true);
                }

				/// <summary>
				/// Returns null for a position past the end of the list, which makes the cell at
				/// that position hide itself.
				/// </summary>
				public CostItem GetCostItem(int position)
				{
					if (_costItems != null && _costItems.Count > position) {
						return _costItems [position];
					}
					return null;
				}

                private void _Refresh()
                {
                    //! 准备默认升级状态下的数据
                    _mainStarPetCareer = _window.MainStarPetCareer;
                    //! [0]主星是当前等级的属性
                    _mainStarLevelStat = _window.GetMainStarLevelStat(0);

					// Analysis must come before the grid and button setters, because they read
					// _costItems and the flags it sets.
					_Analyse (_mainStarLevelStat);

                   _SetGridItem ();

                    _SetUpgradeSprite();
                    _SetUpgradeButton();

                    _SetPlayerLevelHint();
                }

                //! @brief 分析数据
                private void _Analyse(MainStarLevelStat mainStarLevelStat)
                {
                    // Sets _isPlayerLevelEnough, _isItemsEnough and _couldUpgradeMainStar from the
                    // stat's required level and cost list.
                    var _mHostPlayer = PlayerInfoManager.Instance.GetHostPlayerInfo();

                    //! 玩家等级检查
                    _isPlayerLevelEnough = _mHostPlayer.Level >= mainStarLevelStat.require_player_level;

                    //! 材料检查
                    _isItemsEnough = true;
					// The cost list is taken from the stat, replacing the empty list made in the
					// constructor.
					_costItems = mainStarLevelStat.costItems;

                    for (int i = 0; i < _costItems.Count; ++i)
                    {
						// Entries with a non-positive id are skipped; the first missing or short
						// item ends the scan, e.g. needing 5 while owning 4 clears _isItemsEnough.
						if (_costItems [i].item_id > 0) {
							StockItem _m = BagManager.Instance.GetPlayerBag ().GetItem (_costItems [i].item_id);
							if (_m == null || _m.GetCount () < _costItems [i].item_num) {
								_isItemsEnough = false;
								break;
							}
						}
                    }

                    _couldUpgradeMainStar = _isPlayerLevelEnough && _isItemsEnough;
                }

				private void _SetGridItem()
				{
					// The grid only grows: with 5 cost items and 3 cells two cells are cloned,
					// while with fewer cost items the extra cells remain and hide themselves on
					// refresh.
					int _mItemNum = _costItems.Count - _uiConstellationItems.Count;

					for (int i = 0; i < _mItemNum; i++) 
					{
                        _CloneCell();
					}

					for (int i = 0; i < _uiConstellationItems.Count; i++)
					{
						_uiConstellationItems [i].Refresh (i);
					}

                    // Layout runs once after cloning so new cells are placed; a refresh that
                    // clones nothing leaves the layout alone.
                    if (_needReposition)
                    {
                        _grid.Reposition();
                        _needReposition = false;
                    }
				}

                private void _CloneCell()
                {
                    // Copies the first grid child under the same parent with its position and
                    // scale before handing it to the grid.
                    var _mChild = _grid.GetChild(0);
                    var _mObject = UnityEngine.GameObjectCreator.Instantiate<UnityEngine.GameObject>(_mChild.gameObject, "RequireItem");
                    var _mTransform = _mObject.transform;
                    _mTransform.parent = _mChild.parent;
                    _mTransform.localPosition = _mChild.localPosition;
                    _mTransform.localScale = _mChild.localScale;
                    _grid.AddChild(_mTransform);
                    _uiConstellationItems.Add(new UIConstellationItem(_mTransform, this));
                    _needReposition = true;
                }

                //! 升级标记显示与否
                private void _SetUpgradeSprite()
                {
                    _spriteUpgrade.SetActiveEx(_couldUpgradeMainStar);
                }
                //! 主星升级按钮的变灰逻辑
                private void _SetUpgradeButton()
                {
                    if (_couldUpgradeMainStar)
                    {
                        _buttonUpgrade.SetButtonWhite();
                    }
                    else
                    {
                        _buttonUpgrade.SetButtonGray();
                    }
                }

                //! 玩家等级不足时，给出提示
                private void _SetPlayerLevelHint()
                {
                    _requiredPlayerLevel = PetConstellationHelper.GetPlayerConstellationUpMainStarLevel(_mainStarPetCareer);
                    // The hint text uses the career's required level from PetConstellationHelper,
                    // while the label's visibility follows _isPlayerLevelEnough from the stat's
                    // require_player_level.
                    if (_window.hostPlayerInfo.Level < _requiredPlayerLevel)
                    {
                        string _mStr = string.Format(_window.LocaleConfig.pet_constellation_up_main_star_required_level, _requiredPlayerLevel);
                        _labelRequiredLevel.SetTextEx(_mStr);
                    }
                    _labelRequiredLevel.SetActiveEx(!_isPlayerLevelEnough);
                }

                public void _OnClickItemTips(int itemId)
                {
                    _window._OnClickItemTips(itemId);
                }

                private void _OnClickButtonUpgrade(UnityEngine.GameObject go)
                {
                    // The whole click is ignored while the window's counter flag is true.
                    if (ResultCounterIsNotExceed) {
                        return;
                    }

                    // Each failed check shows its own hint, so both may appear together; the
                    // window's upgrade runs only when both checks pass.
                    if (!_isPlayerLevelEnough)
                    {
                        MessageHint.Show(string.Format(_window.LocaleConfig.pet_constellation_level_not_enough, _requiredPlayerLevel));
                    }

                    if (!_isItemsEnough)
                    {
                        MessageHint.Show(_window.LocaleConfig.pet_constellation_main_star_item_not_enough);
                    }

                    if (_couldUpgradeMainStar)
                    {
                        _window._OnClickButtonUpgradeMainStar();
                    }
                }

                /// <summary>
                /// Cells read this through the bottom, so every click in the area shares the
                /// window's flag.
                /// </summary>
                public bool ResultCounterIsNotExceed{
                    get {
                        return _window.ResultCounterIsNotExceed;
                    }
                }

                private bool _couldUpgradeMainStar;
                private bool _isItemsEnough;
                private bool _isPlayerLevelEnough;
                private int _requiredPlayerLevel;

                private UISprite _spriteUpgrade;
                private UIButton _buttonUpgrade;
                private UILabel _labelRequiredLevel;

                private UnityEngine.Transform _transform;
                private List<CostItem> _costItems;
                private PetCareerEnum _mainStarPetCareer;
                private MainStarLevelStat _mainStarLevelStat;
                private UIPetConstellationMainStarWindow _window;
                private ConstellationInfo _constellationInfo;

				private List<UIConstellationItem> _uiConstellationItems;
				private UIGrid _grid;
                private bool _needReposition;
            }

            //! 星座-->主星-->顶部
            [Lua.WrappableAttribute]
            public class UIConstellationMainStarTop
            {
                /// <summary>
                /// Creates the Lua top bar: gets the UIPopupDisplayFactory function, calls it for
                /// the pet constellation detail top factory, then calls that factory's new with the
                /// window transform, and keeps the resulting table for attach and detach.
                /// </summary>
                public UIConstellationMainStarTop(UIPetConstellationMainStarWindow window)
                {
                    _window = window;

                    LuaInterface.LuaFunction _mLuaFunction = Lua.LuaManager.Instance.GetLuaFunction("UIPopupDisplayFactory");
                    LuaInterface.LuaTable _mLabFactory = _mLuaFunction.CallFunc("create_lua_pet_constellation_detail_top").GetObject() as LuaInterface.LuaTable;
                    LuaInterface.LuaFunction _mLuaFunc = _mLabFactory.GetFunction("new");
                    _luaPetDetailTop = _mLuaFunc.CallFunc(_window.transform).GetObject() as LuaInterface.LuaTable;
                }

                public void AttachTopDisplay()
                {
                    // The Lua table is passed as its own first argument, followed by this object.
                    _luaPetDetailTop.GetFunction("AttachTopDisplay").CallAction(_luaPetDetailTop, this);
                }

                public void DetachTopDisplay()
                {
                    _luaPetDetailTop.GetFunction("DetachTopDisplay").CallAction(_luaPetDetailTop);
                }

                public string getTopCommonKey()
                {
                    // The window's name serves as the common key.
                    return _window.name;
                }

                public void onAttachTopDisplay()
                {
                }

                public void onClickExitButton()
                {
                    // Exiting closes the whole window.
                    _window.CloseWindow();
                }

                private LuaInterface.LuaTable _luaPetDetailTop;
                private UIPetConstellationMainStarWindow _window;
            }
        }
    }
}
