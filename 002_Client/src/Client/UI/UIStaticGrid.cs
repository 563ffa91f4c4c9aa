/*
 * Item grids that are loaded on first use and reused through static instances. The bag and spell
 * grids each name a prefab, and the bag grid passes 39 as its creation count. Load builds a
 * UIWrapGrid from the prefab's cell template on first use, or after the grid reports itself
 * unusable, and then runs the callback; later loads run the callback at once. Callers attach the
 * grid to a panel, detach it, and move one selection highlight between cells.
 */
using Unique;
using Unique.UIEngine;
using UnityEngine;
using System;

namespace Client.UI
{
    [Lua.WrappableAttribute]
    public class UIBagItemStaticGrid : UIStaticGrid
    {
        public static UIBagItemStaticGrid Instance = new UIBagItemStaticGrid();
        protected override string prefabPath
        {
            get { return UIPrefabPath.GridUIPrefab; }
        }
        protected override int createCount
        {
            get { return 39; }
        }
    }

    [Lua.WrappableAttribute]
    public class UISpellItemStaticGrid : UIStaticGrid
    {
        public static UISpellItemStaticGrid Instance = new UISpellItemStaticGrid();
        protected override string prefabPath
        {
            get { return UIPrefabPath.UISpellGridUIPrefab; }
        }
    }

    [Lua.WrappableAttribute]
    public abstract class UIStaticGrid
    {
        protected abstract string prefabPath { get; }
        /// <summary>
        /// This value is passed to the UIWrapGrid constructor; subclasses that do not override it
        /// pass 0.
        /// </summary>
        protected virtual int createCount { get { return 0; } }
        private UIWrapGrid _uiwrapGrid;

        public Unique.Web.IWebNode Load(System.Action<UIStaticGrid> loadDoneAction)
        {
            // A grid that reports itself unusable is cleared and dropped, so the prefab is loaded
            // again and a fresh grid is built below.
            if (WrapGrid != null && !WrapGrid.isUsable())
            {
                WrapGrid.Clear();
                WrapGrid = null;
            }

            if (WrapGrid == null)
            {
                // The grid is built only after the asynchronous prefab load completes. WrapGrid
                // stays null until then, so the attach and detach methods must not be called
                // before the callback has run.
                return Unique.Web.WebManager.LoadWebPrefab(prefabPath, webPrefab =>
                {

                    GameObject UIPrefab = GameObjectCreator.Instantiate<GameObject>(webPrefab.mainAsset, "UI");
                    UIPrefab.name = webPrefab.mainAsset.name;

                    // The cell template is the first child of DataGrid/Item_1 in the instantiated
                    // prefab. The highlight is a transform named selected in the same prefab.
                    CellPrefab = UIPrefab.transform.DeepFindEx("DataGrid/Item_1").GetChild(0);
                    WrapGrid = new UIWrapGrid(CellPrefab, createCount);

                    selectedTrans = UIPrefab.transform.DeepFindEx("selected");
                    UnselectItem();
                    if (loadDoneAction != null)
                    {
                        loadDoneAction(this);
                    }
                });
            }
            else
            {
                if (loadDoneAction != null)
                {
                    loadDoneAction(this);
                }
                // An empty web node is returned because no load is pending.
                return Unique.Web.EmptyWebNode.Instance;
            }
        }

        public void AttachToPanel(UIPanel gridPanel, int minCellCount = 0)
        {
            // This overload leaves the selection as it is; the offset overload below clears it.
            WrapGrid.AttachToPanel(gridPanel, minCellCount, 0, 0);
        }

        public void AttachToPanel(UIPanel gridPanel, int minCellCount, int offsetX, int offsetY)
        {
            WrapGrid.AttachToPanel(gridPanel, minCellCount, offsetX, offsetY);
            UnselectItem();
        }

        public void DetachFromPanel()
        {
            WrapGrid.DetachFromPanel();
        }

        private Transform selectedTrans;
        private Transform _curChoose;
        public void SelectItem(Transform choose)
        {
            if (choose != null)
            {
                if (selectedTrans != null)
                {
                    // The highlight moves to the chosen cell's position and is shown. If no
                    // highlight was found, only the choice is recorded.
                    selectedTrans.position = choose.position;
                    selectedTrans.SetActiveEx(true);
                }

                _curChoose = choose;
            }
            else
            {
                if (selectedTrans != null)
                {
                    selectedTrans.SetActiveEx(false);
                }
            }
        }

        public void UnselectItem()
        {
            SelectItem(null);
        }

        public void UnselectItem(Transform unChoose)
        {
            // Hides the highlight only if unChoose is the cell last passed to SelectItem, so
            // releasing a different cell leaves the current highlight shown.
            if (_curChoose == unChoose)
            {
                SelectItem(null);
            }
        }

        public UIWrapGrid WrapGrid
        {
            get
            {
                return _uiwrapGrid;
            }
            set
            {
                _uiwrapGrid = value;
            }
        }
        public Transform CellPrefab { get; private set; }
    }

}
