/*
 * Drives the left side of the pet window, which has career tabs, a recycled scrolling grid of pet
 * cells, a floating tip about a summonable pet, and a bottom bar of shortcut buttons with a
 * decompose flow. The constructor wires every UI part once. OnShow subscribes to pet, bag and
 * equip-piece events, and OnHide removes the same handlers. Most events only set a dirty flag
 * through Refresh, so OnTick rebuilds the grid and bottom bar at most once per tick. The shared
 * list _petIds is refilled from the host pet info by the filter methods, the grid is sized to its
 * count, and each cell reads its pet id from it by grid index.
 */
using System.Collections.Generic;
using Client.Stock;
using LanraRel;
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetsMainLeft
    {
        private Transform _tip;
        /// <summary>
        /// Last state actually applied to _tip, so _SetTipActive only touches the transform when
        /// the wanted state differs from it.
        /// </summary>
        private bool _tipActive;
        /// <summary>
        /// Wanted tip state. _ShowTip recomputes it, and _TickTip can only clear it.
        /// </summary>
        private bool _setTipActive;
        private Transform _transform;
        private UIPetsMainWindow _window;
        private UIToggle _toggle_none;
        private UIToggle _toggle_element;
        private UIToggle _toggle_survive;
        private UIToggle _toggle_wild;
        private List<int> _petIds;
        private UIWrapGrid _wrapGrid;
        private UIScrollView _scrollView;
        /// <summary>
        /// Dirty flag consumed by OnTick, so several Refresh calls in one tick collapse into one
        /// grid and bottom-bar rebuild.
        /// </summary>
        private bool _refreshGrid;
        private bool _refreshGridValue;
        /// <summary>
        /// Career filter of the selected tab, reapplied whenever pet data changes.
        /// </summary>
        private PetCareerEnum _petCareerNow;
        private Transform _equip_arrow;
        private Transform[] _hint;
        private Transform _tipPetMall;
        private Transform _tipPetConstellation;
        private UILabel _hintEquipLabel;
        private UIPlayTween[] _expandTweens;
        private UIPlayTween[] _shrinkTweens;
        private Transform _trigger1;
        private Transform _trigger2;
        private UILabel _genPieceLabel;
        /// <summary>
        /// Piece total for the current decompose selection, recomputed by _RefreshBottom.
        /// </summary>
        private long _commonPetPieceNum;
        /// <summary>
        /// Snapshot of _commonPetPieceNum taken when the decompose request is sent, shown as the
        /// award when the reply arrives and then reset to 0.
        /// </summary>
        private long _commonPetPieceNumOk;

        public UIPetsMainLeft(Transform transform, UIPetsMainWindow window)
        {
            // The three hint slots are filled by _InitBottom in the order equipment, spellbook,
            // store.
            _petIds = new List<int>(32);
            _hint = new Transform[3];
            _transform = transform;
            _window = window;

            // None of these init steps fills _petIds, so the list stays empty until OnShow selects
            // a tab.
            _InitTop();
            _InitBottom();
            _InitWrapGrid();
            _InitTip();
        }
        public void AfterInit()
        {
            // Casts each cell's DisplayObject to UIPetTofu, which holds because _InitWrapGrid
            // gives every cell one. For that reason this must run after the constructor.
            _wrapGrid.Cells.ForEachEx(cell => ((UIPetTofu)cell.DisplayObject).AfterInit());
        }
        public void OnDispose()
        {
            _DisposeWrapGrid();
        }
        public void OnShow()
        {
            // Each pet-data event reapplies the current tab filter, since a change can add, remove
            // or reorder pets or change their ownership and pieces. The decompose reply has its
            // own handler so it can show the award.
            _window.hostPlayerPetsInfo.OnSyncPetInfo += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnChangePetRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnEatFish += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnSyncPetExp += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeLevelRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnGetNewPetRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeStarRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUsePiecesRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnSyncRolePetCombatPower += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnRebirthPetRe += _HandleOnRefresh;   
            _window.hostPlayerPetsInfo.OnDecomposePetRe += _HandleOnDecomposePetRe;
            _window.PlayerBag.OnItemChanged += _HandleOnItemChanged;
            _window.PlayerBag.OnItemRemoved += _HandleOnItemChanged;
            _window.petChangeHelper.OnChangePet += _HandleOnChangePet;
            _window.petChangeHelper.OnExchangePet += _HandleOnChangePet;
            UIPetsMainCS.OnEquipPieceBagItemChanged += _HandleOnEquipPieceBagItemChanged;
            UIPetsMainCS.OnEquipPieceBagItemRemoved += _HandleOnEquipPieceBagItemChanged;
 
            // Each show starts on the all-careers tab. This refills _petIds for the window's
            // current decompose mode, resizes the grid and scrolls it back to the start.
            _OnClickButtonPetTab(PetCareerEnum.None);
            // Adds the cell refresh handler and then refreshes the grid, so the first pass already
            // binds pets to cells.
            _ShowWrapGrid();

            // A window still in decompose mode on show is taken out of it. This swaps the bottom
            // triggers back, turns the mode off and clears the selection.
            bool decompose = _window.GetDecomposeMode();
            if (decompose)
            {
                _OnClickButtonPetDiscomposeCancel(null);
            }
            // Runs after the grid is filled because _ShowTip scans _petIds.
            _ShowTip();
        }
        public void OnHide()
        {

            // Removes exactly the handlers added in OnShow. If one were left attached, this panel
            // would keep reacting while hidden, and the next OnShow would subscribe it twice.
            _window.hostPlayerPetsInfo.OnSyncPetInfo -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnChangePetRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnEatFish -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnSyncPetExp -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeLevelRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnGetNewPetRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeStarRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUsePiecesRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnSyncRolePetCombatPower -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnRebirthPetRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnDecomposePetRe -= _HandleOnDecomposePetRe;
            _window.PlayerBag.OnItemChanged -= _HandleOnItemChanged;
            _window.PlayerBag.OnItemRemoved -= _HandleOnItemChanged;
            _window.petChangeHelper.OnChangePet -= _HandleOnChangePet;
            _window.petChangeHelper.OnExchangePet -= _HandleOnChangePet;
            UIPetsMainCS.OnEquipPieceBagItemChanged -= _HandleOnEquipPieceBagItemChanged;
            UIPetsMainCS.OnEquipPieceBagItemRemoved -= _HandleOnEquipPieceBagItemChanged;
 
            _HideWrapGrid();
        }
        public void OnTick(float deltaTime)
        {
            // Cells tick every frame whether or not the grid is dirty.
            _TickWrapGrid(deltaTime);
            if (_refreshGrid)
            {
                _RefreshImmediately();
                // The flag is cleared after the rebuild, so a Refresh raised during the rebuild
                // itself is folded into this pass.
                _refreshGrid = false;
            }

            _TickTip();
        }

        public void Refresh()
        {
            _refreshGrid = true;
        }
        /// <summary>
        /// Updates only the bottom-bar hints right away and leaves the grid alone.
        /// </summary>
        public void RefreshHint()
        {
            _RefreshBottom();
        }
        private void _RefreshImmediately()
        {
            _RefreshWrapGrid();
            _RefreshBottom();
        }
        private void _HandleOnRefresh(HostPlayerPetsInfo obj, IBean arg)
        {
            // Reapplying the current tab also resets the scroll position, because the filter
            // methods call ResetPosition.
            _OnClickButtonPetTab(_petCareerNow);
            Refresh();
        }
        private void _HandleOnItemChanged(PlayerBag arg1, Client.Stock.StockItem arg2)
        {
            Refresh();
        }
        private void _HandleOnChangePet()
        {
            Refresh();
        }
        private void _HandleOnDecomposePetRe(HostPlayerPetsInfo obj, IBean arg)
        {
            // The award shown uses the count snapshotted when the request was sent, not a value
            // from the reply. Afterwards the list is refiltered for the current mode, so pets that
            // no longer qualify drop out.
            List<Money> moneys = new List<Money>(1);
            Money money = new Money(MoneyType.CommonPetPiece, _commonPetPieceNumOk);
            moneys.Add(money);
            UIPetJumpLuaTools.JumptoAward(null, moneys);
            _commonPetPieceNumOk = 0;

            bool decompose = _window.GetDecomposeMode();
            SetDecomposeMode(decompose);
            Refresh();
        }
        private void _HandleOnEquipPieceBagItemChanged()
        {
            Refresh();
        }

        #region TopState

        private void _InitTop()
        {
            // The tab order differs from the enum order: Tab2 maps to Wild and Tab3 to Element.
            Transform trans = _transform.DeepFindEx("Top/Tab");
            if (trans != null)
            {
                _window.Register.onClick(trans, "Tab1", _OnClickButtonPetTab1);
                _window.Register.onClick(trans, "Tab2", _OnClickButtonPetTab2);
                _window.Register.onClick(trans, "Tab3", _OnClickButtonPetTab3);
                _window.Register.onClick(trans, "Tab4", _OnClickButtonPetTab4);
                _toggle_none = trans.DeepFindEx("Tab1").GetComponent<UIToggle>();
                _toggle_wild = trans.DeepFindEx("Tab2").GetComponent<UIToggle>();
                _toggle_element = trans.DeepFindEx("Tab3").GetComponent<UIToggle>();
                _toggle_survive = trans.DeepFindEx("Tab4").GetComponent<UIToggle>();
            }
        }
        private void _OnClickButtonPetTab1(UnityEngine.GameObject go)
        {
            _OnClickButtonPetTab(PetCareerEnum.None);
        }
        private void _OnClickButtonPetTab2(UnityEngine.GameObject go)
        {
            _OnClickButtonPetTab(PetCareerEnum.Wild);
        }
        private void _OnClickButtonPetTab3(UnityEngine.GameObject go)
        {
            _OnClickButtonPetTab(PetCareerEnum.Element);
        }
        private void _OnClickButtonPetTab4(UnityEngine.GameObject go)
        {
            _OnClickButtonPetTab(PetCareerEnum.Survive);
        }
        /// <summary>
        /// Selecting a tab updates the toggle, stores the career and then refilters through
        /// SetDecomposeMode. The stored career must be set before SetDecomposeMode reads
        /// _petCareerNow.
        /// </summary>
        private void _OnClickButtonPetTab(PetCareerEnum petcareer)
        {
            _SetToggle(petcareer);

            _petCareerNow = petcareer;
            bool decompose = _window.GetDecomposeMode();
            SetDecomposeMode(decompose);
            _refreshGrid = true;
        }
        /// <summary>
        /// Picks the filter by mode and resizes the grid to the result. The two modes also sort
        /// differently (First or Second). For example, with 10 pets of which 3 are Wild, the Wild
        /// tab in normal mode gives GridSize 3 and scrolls back to the top.
        /// </summary>
        public void SetDecomposeMode(bool active)
        {
            if (active)
            {
                _MatchPetDecompose(ref _petIds, _petCareerNow);
            }
            else
            {
                _MatchPetCareer(ref _petIds, _petCareerNow);
            }

            _wrapGrid.GridSize = _petIds.Count;
            _wrapGrid.ResetPosition();

            _refreshGrid = true;
        }

        /// <summary>
        /// Returns false for an index outside the list instead of throwing, so callers may pass any
        /// index.
        /// </summary>
        public bool IsPetInGrid(int petId, int gridIdx)
        {
            if (gridIdx < 0 || gridIdx >= _petIds.Count)
            {
                return false;
            }
            return _petIds[gridIdx] == petId;
        }
        /// <summary>
        /// Same as SetDecomposeMode, but also forwards the pet id and target index to GetPetIds
        /// along with the filter. It always returns true.
        /// </summary>
        public bool MatchPetGuideIdToGrid(int petId, int gridIdx)
        {
            bool decompose = _window.GetDecomposeMode();
            if (decompose)
            {
                _MatchPetDecompose(ref _petIds, _petCareerNow, petId, gridIdx);
            }
            else
            {
                _MatchPetCareer(ref _petIds, _petCareerNow, petId, gridIdx);
            }

            _wrapGrid.GridSize = _petIds.Count;
            _wrapGrid.ResetPosition();

            _refreshGrid = true;
            return true;
        }

        /// <summary>
        /// Only the toggle for the given career is set on. A value outside these four cases leaves
        /// every toggle unchanged.
        /// </summary>
        private void _SetToggle(PetCareerEnum petcareer)
        {
            switch (petcareer)
            {
                case PetCareerEnum.None:
                    _toggle_none.SetValueEx(true);
                    break;
                case PetCareerEnum.Element:
                    _toggle_element.SetValueEx(true);
                    break;
                case PetCareerEnum.Survive:
                    _toggle_survive.SetValueEx(true);
                    break;
                case PetCareerEnum.Wild:
                    _toggle_wild.SetValueEx(true);
                    break;
            }
        }
        /// <summary>
        /// The parameter shadows the field. Callers pass the field by ref, so GetPetIds refills the
        /// same list that the grid reads. The None career accepts every pet, and any other career
        /// compares the template's pet_career with the enum's integer value. Both optional
        /// arguments default to -1 when no guide target is given.
        /// </summary>
        private void _MatchPetCareer(ref List<int> _petIds, PetCareerEnum petcareer, int petId = -1, int toGrid = -1)
        {
            _window.hostPlayerPetsInfo.GetPetIds(ref _petIds, (SinglePetInfo singlepetinfo) =>
            {
                if (petcareer == PetCareerEnum.None) return true;
                if (singlepetinfo.Template.pet_career == (int)petcareer) return true;
                return false;
            }, PetSortEnum.First, petId, toGrid);
        }
        /// <summary>
        /// A pet that is not owned and has zero pieces is rejected before the career check. For
        /// example, an unowned pet with 5 pieces passes and an unowned pet with 0 pieces does not.
        /// </summary>
        private void _MatchPetDecompose(ref List<int> _petIds, PetCareerEnum petcareer, int petId = -1, int toGrid = -1)
        {
            _window.hostPlayerPetsInfo.GetPetIds(ref _petIds, (SinglePetInfo singlepetinfo) =>
            {
                if (!singlepetinfo.Owned && singlepetinfo.PiecesNum == 0) return false;
                if (petcareer == PetCareerEnum.None) return true;
                if (singlepetinfo.Template.pet_career == (int)petcareer) return true;
                return false;
            }, PetSortEnum.Second, petId, toGrid);
        }
        #endregion

        #region WrapGrid
        /// <summary>
        /// Does nothing if the scroll view was not found during init.
        /// </summary>
        public void SetGridScroll(bool enable)
        {
            if (_scrollView != null)
            {
                _scrollView.SetEnabledEx(enable);
            }
        }
        /// <summary>
        /// Cells are recycled and cover only the visible range. If no cell is currently bound to
        /// gridIndex, no tofu changes, but a refresh is still queued.
        /// </summary>
        public void SetPositive(int gridIndex, bool positive)
        {
            _wrapGrid.Cells.ForEachEx((cell) =>
            {
                int idx = cell.GetGridIndex();
                if (idx == gridIndex)
                {
                    UIPetTofu tofu = (UIPetTofu)cell.DisplayObject;
                    tofu.SetPositive(positive);
                }
            });
            Refresh();
        }
        public void SetAllPositive(bool positive)
        {
            _wrapGrid.Cells.ForEachEx((cell) =>
            {
                UIPetTofu tofu = (UIPetTofu)cell.DisplayObject;
                tofu.SetPositive(positive);
            });
            Refresh();
        }
        private void _InitWrapGrid()
        {
            Transform gridRoot = _transform.DeepFindEx("MiddlePart/Scroll View/Pet_Grid");
            if (gridRoot != null)
            {
                GameObject objGrid = gridRoot.DeepFindEx("Grid").gameObject;
                // The starting size is the total number of pet infos. It is replaced as soon as a
                // tab filter runs.
                int gridSize = _window.hostPlayerPetsInfo.SinglePetInfoList.Count;
                _wrapGrid = new UIWrapGrid(objGrid, 0, 0, false);
                _wrapGrid.GridSize = gridSize;
                foreach (UIWrapGridCell cell in _wrapGrid.Cells)
                {
                    Transform trans = cell.GetTransform();
                    // Each cell keeps one UIPetTofu for its lifetime. Scrolling rebinds it to
                    // other pets through _HandleOnRefreshCell instead of creating new ones.
                    cell.DisplayObject = new UIPetTofu(trans, _window);
                }

                _scrollView = UITools.InitWidget<UIScrollView>("ScrollView", gridRoot, true);
            }
        }
        private void _DisposeWrapGrid()
        {
            _wrapGrid.Cells.ForEachEx((cell) => ((UIPetTofu)cell.DisplayObject).OnDispose());
        }
        private void _ShowWrapGrid()
        {
            _wrapGrid.OnRefreshCell += _HandleOnRefreshCell;
            _wrapGrid.Refresh();

            _wrapGrid.Cells.ForEachEx((cell) => ((UIPetTofu)cell.DisplayObject).OnShow());
        }
        private void _HideWrapGrid()
        {
            _wrapGrid.OnRefreshCell -= _HandleOnRefreshCell;
            _wrapGrid.Cells.ForEachEx((cell) => ((UIPetTofu)cell.DisplayObject).OnHide());
        }
        private void _TickWrapGrid(float deltaTime)
        {
            for (int i = 0; i < _wrapGrid.Cells.Length; i++)
            {
                ((UIPetTofu)_wrapGrid.Cells[i].DisplayObject).OnTick(deltaTime);
            }
        }
        private void _RefreshWrapGrid()
        {
            _wrapGrid.Refresh();
        }
        /// <summary>
        /// Binds a recycled cell to the pet at its grid index. An index past the list end gets pet
        /// id 0. For example, with 3 pets a cell at index 3 is refreshed with 0. Cells without a
        /// UIPetTofu are skipped.
        /// </summary>
        private void _HandleOnRefreshCell(UIWrapGrid grid, UIWrapGridCell cell)
        {

            UIPetTofu tofu = cell.DisplayObject as UIPetTofu;
            if (tofu != null)
            {
                int index = cell.GetGridIndex();
                if (index < _petIds.Count)
                {
                    tofu.Refresh(index, _petIds[index]);
                }
                else
                {
                    tofu.Refresh(index, 0);
                }
            }
        }

        #endregion

        #region Tip
        private void _InitTip()
        {
            _tip = _transform.DeepFindEx("Tip");
        }
        /// <summary>
        /// Requests the tip when any listed pet can be summoned, using the first such pet in list
        /// order. A match beyond index 0 is then checked against the cells: if the cell bound to
        /// that index lies inside the scroll view, the request is dropped. For example, with
        /// _petIds [12, 40, 7] and only pet 40 summonable, index 1 is checked. A match at index 0
        /// keeps the tip requested.
        /// </summary>
        private void _ShowTip()
        {
            _setTipActive = false;
            int index = -1;
            for(int i = 0; i < _petIds.Count; i++)
            {
                SinglePetInfo petinfo = _window.hostPlayerPetsInfo.GetSinglePetInfo(_petIds[i]);
                if (petinfo.CanSummon)
                {
                    _setTipActive = true;
                    index = i;
                    break;
                }
            }

            if (index > 0)
            {
                for (int i = 0; i < _wrapGrid.Cells.Length; i++)
                {
                    int gridindex = _wrapGrid.Cells[i].GetGridIndex();
                    if (index == gridindex)
                    {
                        bool inside = _wrapGrid.InsideScrollView(_wrapGrid.Cells[i].GetTransform().localPosition);
                        if (inside)
                        {
                            _setTipActive = false;
                        }
                    }
                }
            }

            _SetTipActive(_setTipActive);
        }
        /// <summary>
        /// Runs each tick while the tip is wanted. Once any summonable cell scrolls into view, the
        /// flag clears and the tip stays off until the next _ShowTip, which only OnShow calls.
        /// </summary>
        private void _TickTip()
        {
            //出战的宠物在列表有显示区域，就没有必要看到Tip了
            if (_setTipActive)
            {
                for (int i = 0; i < _wrapGrid.Cells.Length; i++)
                {
                    UIPetTofu cell = (UIPetTofu)_wrapGrid.Cells[i].DisplayObject;
                    if (cell.CanSummon)
                    {
                        bool inside = _wrapGrid.InsideScrollView(cell.LocalPosition);
                        if (inside)
                        {
                            _setTipActive = false;
                            break;
                        }
                    }
                }
            }

            _SetTipActive(_setTipActive);
        }
        /// <summary>
        /// Writing only on change avoids calling SetActiveEx every tick from _TickTip.
        /// </summary>
        private void _SetTipActive(bool active)
        {
            if (_tipActive != active)
            {
                _tip.SetActiveEx(active);
                _tipActive = active;
            }
        }
        #endregion

        #region bottom
        /// <summary>
        /// Each shortcut button under Trigger1 has a child named "Tip" that serves as its hint. The
        /// store hint is hidden here, and its visibility afterwards comes from _tipPetMall in
        /// _RefreshMallHint.
        /// </summary>
        private void _InitBottom()
        {
            Transform bottomPart = _transform.DeepFindEx("BottomPart");
            if (bottomPart != null)
            {
                _trigger1 = bottomPart.DeepFindEx("Trigger1");

                string sign = "Tip";
                string equiparrow = "Arrow_Icon";
                string equiptip = "Tip_Lab";

                //装备
                Transform btnEquip = _trigger1.DeepFindEx("Button_Equipment");
                _window.Register.onClick(btnEquip.gameObject, _OnClickButtonPetEquipmenmt);
                _equip_arrow = btnEquip.DeepFindEx(equiparrow);
                _hint[0] = btnEquip.DeepFindEx(sign);
                _hintEquipLabel = UITools.InitLabel(equiptip, btnEquip.transform, true, false, "Label");

                //技能
                Transform btnSpell = _trigger1.DeepFindEx("Button_Spellbook");
                _window.Register.onClick(btnSpell.gameObject, _OnClickButtonPetSpellbook);
                _hint[1] = btnSpell.DeepFindEx(sign);
            
                //商店
                Transform btnStore = _trigger1.DeepFindEx("Button_Store");
                _window.Register.onClick(btnStore.gameObject, _OnClickButtonPetStore);
                _hint[2] = btnStore.DeepFindEx(sign);
                _hint[2].SetActiveEx(false);
                _tipPetMall = _trigger1.DeepFindEx("Button_Store/Tip");

                //星座
                Transform btnConstellation = _trigger1.DeepFindEx("Button_Constellation");
                _window.Register.onClick(btnConstellation.gameObject, _OnClickButtonPetConstellation);
                _tipPetConstellation = btnConstellation.DeepFindEx("Tip");

                //分解
                Transform btnDiscompose = _trigger1.DeepFindEx("Button_Discompose");
                _window.Register.onClick(btnDiscompose.gameObject, _OnClickButtonPetDiscompose);
                // The expand and shrink tweens are disabled so they do not fire on their own,
                // leaving _PlayTweens to start them.
                _expandTweens = btnDiscompose.GetComponents<UIPlayTween>();
                _expandTweens.ForEachEx((tween) => tween.SetEnabledEx(false));

                // Trigger2 holds the OK and Cancel buttons, which are visible only while decompose
                // mode is active.
                _trigger2 = bottomPart.DeepFindEx("Trigger2");

                _window.Register.onClick(_trigger2, "Button_OK", _OnClickButtonPetDiscomposeOK);
                _window.Register.onClick(_trigger2, "Button_Cancel", _OnClickButtonPetDiscomposeCancel);
                Transform cancel = _trigger2.DeepFindEx("Button_Cancel");
                _shrinkTweens = cancel.GetComponents<UIPlayTween>();
   
                _shrinkTweens.ForEachEx((tween) => tween.SetEnabledEx(false));

                _genPieceLabel = UITools.InitLabel("GenerateLabel", bottomPart, true, false);
            }
        }
        /// <summary>
        /// Sums the piece yield of every chosen pet into the localized label. For example, two
        /// chosen pets yielding 10 and 25 show 35. An empty selection shows 0.
        /// </summary>
        private void _RefreshBottom()
        {
            //普通宠物碎片
            _commonPetPieceNum = 0;
            List<int> chosenPetids = _window.GetChosenDecomposePetIds();
            for (int i = 0; i < chosenPetids.Count; ++i)
            {
                Money money = PetDecomposeHelper.GetMoneyGenPiece(chosenPetids[i]);
                _commonPetPieceNum += money.moneyValue;
            }
            string floatString = string.Format((string)_window.LocaleConfig.pet_may_get_common_pieces_num, _commonPetPieceNum.ToString());
            _genPieceLabel.SetTextEx(floatString);

            _RefreshPetEquipHint();
            _RefreshPetSpellHint();
            _RefreshMallHint();
            _RefreshConstellationHint();
        }
        /// <summary>
        /// Reads the total as bit flags. The 4 bit controls the arrow. Both 1 and 2 set gives the
        /// "StrengthTalent" text, and 1 alone gives "Label". Otherwise the text is cleared and the
        /// hint hidden. For example, 5 shows the arrow with "Label", while 2 alone hides the hint
        /// because bit 1 is unset.
        /// </summary>
        private void _RefreshPetEquipHint()
        {
            int totalhint = PetHintHelper.ShowTotalEquipHint();
            _equip_arrow.SetActiveEx((totalhint & 4) == 4);

            if ((totalhint & 3) == 3)
            {
                _hintEquipLabel.SetTextEx("StrengthTalent");
                _hint[0].SetActiveEx(true);
            }
            else if ((totalhint & 1) == 1)
            {
                _hintEquipLabel.SetTextEx("Label");
                _hint[0].SetActiveEx(true);
            }
            else
            {
                _hintEquipLabel.SetTextEx(string.Empty);
                _hint[0].SetActiveEx(false);
            }
        }
        private void _RefreshPetSpellHint()
        {
            bool spellhint = PetHintHelper.ShowSpellHint();
            _hint[1].SetActiveEx(spellhint);
        }
        /// <summary>
        /// The mall tip shows only while the player's level is below the configured level and stage
        /// 1 of the configured stage type is completed. For example, with a configured level of 30,
        /// a level-25 player with the stage done sees it, and a level-30 player does not.
        /// </summary>
        private void _RefreshMallHint()
        {
            bool stop = false;
            HostPlayerInfo playerinfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerinfo.Level < _window.SystemConfig.stop_ui_pet_mall_hint_level)
            {
                stop = true;
            }
            int stagetypeid = _window.SystemConfig.start_ui_pet_mall_hint_stage;
            int stageid = 1;
            bool completed = GameStageUtility.IsCompleted(stagetypeid, stageid);
            _tipPetMall.SetActiveEx(stop && completed);
        }
        private void _RefreshConstellationHint()
        {
            bool constellationhint = PetHintHelper.ShowUpConstellationHint();
            _tipPetConstellation.SetActiveEx(constellationhint);
        }
        private void _OnClickButtonPetEquipmenmt(GameObject go)
        {
            UIPetJumpLuaTools.JumptoPetEquipment();
        }
        private void _OnClickButtonPetSpellbook(GameObject go)
        {
            UIPetJumpLuaTools.JumptoPetSpellbook();
        }
        private void _OnClickButtonPetStore(GameObject go)
        {
            UIPetJumpLuaTools.JumptoPetShop();
        }
        private void _OnClickButtonPetConstellation(GameObject go)
        {
            UIPetJumpLuaTools.JumptoPetConstellation();
        }
        /// <summary>
        /// Entering decompose mode swaps Trigger1 for Trigger2 and plays the expand tweens before
        /// the window switches mode.
        /// </summary>
        private void _OnClickButtonPetDiscompose(GameObject go)
        {
            _PlayTweens(true);
            _window.SetDecomposeMode(true);
        }
        /// <summary>
        /// An empty selection only shows a message. If any chosen pet has quality 4 or higher, a
        /// confirm box appears and only its Left button sends the request. Otherwise the request
        /// goes out directly.
        /// </summary>
        private void _OnClickButtonPetDiscomposeOK(GameObject go)
        {
            List<int> chosenPetids = _window.GetChosenDecomposePetIds();
            if (chosenPetids.Count <= 0)
            {
                MessageHint.Show((string)_window.LocaleConfig.pet_cant_decompose_hint4);
                return;
            }
            bool haveHighColorPet = false;

            for (int i = 0; i < chosenPetids.Count; ++i)
            {
                SinglePetInfo singlePetInfo = _window.hostPlayerPetsInfo.GetSinglePetInfo(chosenPetids[i]);
                if (singlePetInfo.quality >= 4)
                {
                    haveHighColorPet = true;
                    break;
                }
            }
            if (haveHighColorPet)
            {
                UIPetLocaleConfig locale = _window.LocaleConfig;
                MessageBox.Show((string)locale.common_hint, (string)locale.pet_decompose_msgbox_hint, (string)locale.common_ok, (string)locale.common_cancer, (UIMessageBoxButton btn) =>
                {
                    if (btn == UIMessageBoxButton.Left)
                    {
                        _RequestDecomposePet();
                    }
                }, null);
            }
            else
            {
                _RequestDecomposePet();
            }
        }

        private void _RequestDecomposePet()
        {
            // The selection is read again because the confirm box may have waited. The piece total
            // is snapshotted before the selection is cleared, since the next _RefreshBottom
            // recomputes _commonPetPieceNum from the current selection.
            List<int> chosenPetids = _window.GetChosenDecomposePetIds();
            if (chosenPetids.Count > 0)
            {
                _commonPetPieceNumOk = _commonPetPieceNum;
                PlayerPetsInfoManager.Instance.RequestDecomposePet(chosenPetids);
                _PlayTweens(false);
                _window.SetDecomposeMode(false);
                _window.ClearDecomposePets();
            }
        }
        /// <summary>
        /// Leaves decompose mode without sending a request. OnShow also calls it, passing null.
        /// </summary>
        private void _OnClickButtonPetDiscomposeCancel(GameObject go)
        {
            _PlayTweens(false);
            _window.SetDecomposeMode(false);
            _window.ClearDecomposePets();
        }
        /// <summary>
        /// Both branches call Play(true). Direction comes from which tween set is played, the
        /// expand set on the decompose button or the shrink set on Cancel. Trigger1 and Trigger2
        /// are always left in opposite states.
        /// </summary>
        private void _PlayTweens(bool forward)
        {
            if (forward)
            {
                _expandTweens.ForEachEx((tween) => tween.Play(true));
            }
            else
            {
                _shrinkTweens.ForEachEx((tween) => tween.Play(true));
            }

            if (_trigger1 != null)
            {
                _trigger1.SetActiveEx(!forward);

            }
            if (_trigger2 != null)
            {
                _trigger2.SetActiveEx(forward);
            }
        }
        #endregion
    }
}
