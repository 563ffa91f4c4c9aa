/*
 * Drives the bottom bar of the vice star window: it lists the items needed to upgrade, checks them
 * against the player bag and shows or greys the upgrade button accordingly. Refresh reads level
 * stat 0 from the window, decides whether every required item is held, grows the item grid by
 * cloning its first cell when there are more cost items than cells, and then updates the button
 * visuals. GetCostItem exposes the cost list by position. Upgrade and exchange clicks are handed
 * to the window and to the Lua constellation layer.
 */
using UnityEngine;
using System.Collections.Generic;
using Client.Stock;
using Unique;
using Unique.UIEngine;

using Metadata;

namespace Client.UI.Window
{
    public class UIConstellationViceStarBottom
    {
        private bool _couldUpgradeViceStar;
        private bool _isItemsEnough;
        private UISprite _spriteUpgrade = null;
        private UIButton _buttonUpgrade = null; 

        private Transform _transform;
        private List<CostItem> _costItems;
        private ViceStarLevelStat _viceStarLevelStat;
        private UIPetConstellationViceStarWindow _window;
        /// <summary>
        /// Seeded from the grid's existing children and extended by clones; it is cleared only on
        /// dispose.
        /// </summary>
        private List<UIConstellationViceItem> _uiConstellationItems;
        private UIGrid _grid;
        /// <summary>
        /// Set when a clone is added so the grid lays out once after all clones, then cleared.
        /// </summary>
        private bool _needReposition;

        public UIConstellationViceStarBottom(Transform transform, UIPetConstellationViceStarWindow window)
        {
            _costItems = new List<CostItem>();
            _uiConstellationItems = new List<UIConstellationViceItem>(3);

            _window = window;
            _transform = transform;

            UIEventRegister register = _window.Register;

            var buttonUpgradeTransform = _transform.DeepFindEx("buttonUpgrade");
            _spriteUpgrade = UITools.InitSprite("sprite", buttonUpgradeTransform, true);
            _buttonUpgrade = UITools.InitButton("button", buttonUpgradeTransform, true);
            register.onClick(buttonUpgradeTransform, "button", _OnClickButtonUpgrade);

            Transform buttonExchangeTransform = _transform.DeepFindEx("checkStarPosTimes");
            register.onClick(buttonExchangeTransform, "buttonExchange", _OnClickButtonExchange);

            _InitWrapGrid();
        }

        private void _InitWrapGrid()
        {
            // Wraps every child already under the grid, so prebuilt cells are reused before any
            // cloning.
            _grid = _transform.DeepFindEx("Grid").GetComponentEx<UIGrid>();
            List<Transform> children = _grid.GetChildList();

            for (int i = 0; i < children.Count; i++)
            {
                _uiConstellationItems.Add(new UIConstellationViceItem(children[i], this));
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
                _uiConstellationItems[i].OnDispose();
            }
            _uiConstellationItems.Clear();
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

        public CostItem GetCostItem(int position)
        {
            // Past the end of the list this returns null, e.g. with 3 cost items, position 3 gives
            // null.
            if (_costItems != null && _costItems.Count > position)
            {
                return _costItems[position];
            }

            return null;
        }

        private void _Refresh()
        {
            // The bar works on the level stat at index 0.
            _viceStarLevelStat = _window.GetViceStarLevelStat(0);
            _Analyse(_viceStarLevelStat);
            _SetGridItem();
            _SetUpgradeSprite();
            _SetUpgradeButton();
        }

        /// <summary>
        /// 分析是否满足升级条件
        /// </summary>
        private void _Analyse(ViceStarLevelStat viceStarLevelStat)
        {
            // Items with an id of 0 or less are not checked; the first item missing from the bag
            // or held below the required number clears the flag and stops the scan, e.g. 3 held
            // against 5 required gives false.
            _isItemsEnough = true;
            // _costItems now refers to the level stat's own list.
            _costItems = viceStarLevelStat.costItems;
            for (int i = 0; i < _costItems.Count; i++)
            {
                if (_costItems[i].item_id > 0)
                {
                    StockItem stockItem = BagManager.Instance.GetPlayerBag().GetItem(_costItems[i].item_id);
                    if ((stockItem == null) || (stockItem.GetCount() < _costItems[i].item_num))
                    {
                        _isItemsEnough = false;
                        break;
                    }
                }
            }

            _couldUpgradeViceStar = _isItemsEnough;
        }

        private void _SetGridItem()
        {
            // Zero or negative when there are enough cells, so nothing is cloned; e.g. 4 cost
            // items and 2 cells clone 2. Surplus cells stay and are still refreshed with their
            // index.
            int cloneNum = _costItems.Count - _uiConstellationItems.Count;
            for (int i = 0; i < cloneNum; i++)
            {
                _CloneCell();
            }

            for (int i = 0; i < _uiConstellationItems.Count; i++)
            {
                _uiConstellationItems[i].Refresh(i);
            }

            if (_needReposition)
            {
                _grid.Reposition();
                _needReposition = false;
            }
        }

        private void _CloneCell()
        {
            // The first grid child is the template, so the grid must keep at least one child.
            Transform tfCell = _grid.GetChild(0);
            GameObject goCell = GameObjectCreator.Instantiate<GameObject>(tfCell.gameObject,"clone");
            Transform tfGoCell = goCell.transform;
            // The clone copies parent, position and scale from the template before joining the
            // grid and marking a reposition.
            tfGoCell.parent = tfCell.parent;
            tfGoCell.localPosition = tfCell.localPosition;
            tfGoCell.localScale = tfCell.localScale;
            _grid.AddChild(tfGoCell);
            _uiConstellationItems.Add(new UIConstellationViceItem(tfGoCell, this));
            _needReposition = true;
        }

        private void _SetUpgradeSprite()
        {
            if (_spriteUpgrade != null)
            {
                _spriteUpgrade.SetActiveEx(_couldUpgradeViceStar);
            }
        }

        private void _SetUpgradeButton()
        {
            if (_couldUpgradeViceStar)
            {
                _buttonUpgrade.SetButtonWhite();
            }
            else
            {
                _buttonUpgrade.SetButtonGray();
            }
        }

        public void _OnClickItemTips(int itemId)
        {
            _window._OnClickItemTips(itemId);
        }

        private void _OnClickButtonUpgrade(GameObject go)
        {
            // Clicks are ignored while the window reports ResultCounterIsNotExceed.
            if (ResultCounterIsNotExceed)
            {
                return;
            }

            // Both flags are set together in _Analyse, so a click shows either the hint or the
            // upgrade request, not both.
            if (!_isItemsEnough)
            {
                MessageHint.Show(_window.LocaleConfig.pet_constellation_vice_star_item_not_enough);
            }

            if (_couldUpgradeViceStar)
            {
                _window._OnClickButtonUpgradeViceStar();
            }
        }

        private void _OnClickButtonExchange(GameObject go)
        {
            // Stores the window's career and position in UIPetConstellationCS before switching the
            // Lua side into exchange mode.
            UIPetConstellationCS.ExchangeMainStarPetCareer = (int)_window.MainStarPetCareer;
            UIPetConstellationCS.ExchangeViceStarPosition = _window.ViceStarPosition;
            UIPetConstellationLua.SetExchangeMode(true);
        }

        public bool ResultCounterIsNotExceed
        {
            get { return _window.ResultCounterIsNotExceed; }
        }
    }
}
