/*
 * Overview window that lists the combine-skill description rows in a wrap grid. Initialisation
 * sets the grid size to the table's row count and gives each cell a UIPetPeerSkillDisplay. Showing
 * subscribes the refresh handler and refreshes the grid; the handler maps each cell's grid index
 * to a row id. Hiding unsubscribes the handler. Tick forwards to every cell's display and carries
 * out a refresh when _refreshGrid is set.
 */
using Client.UI.Controller;
using Unique.UIEngine;
using System;
using Unique;
using UnityEngine;
using Metadata;

namespace Client.UI.Window
{
    /// <summary>
    /// 【UIPetsPeerSkillOverviewController】UIPetsPeerSkillOverviewWindow 
    /// </summary>
    public partial class UIPetsPeerSkillOverviewWindow : UIWindow<UIPetsPeerSkillOverviewWindow, UIPetsPeerSkillOverviewController>
    {
        private UIWrapGrid _wrapGrid;
        /// <summary>
        /// When true, the next Tick refreshes the grid once and clears the flag.
        /// </summary>
        private bool _refreshGrid;
        private UIEventRegister _register;
        
        public UIPetsPeerSkillOverviewWindow()
        {
            _register = new UIEventRegister();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();
            
            UISprite spriteBackground = UITools.InitSprite("TouchGround", _transform);
            if (spriteBackground != null)
            {
                _register.onClick(spriteBackground, _OnClickBackground);
            }
            var table = MetadataManager.Instance.GetTemplateTable<UIPetCombineSkillDescTemplate>();
            Transform viewRoot = _transform.DeepFindEx("Scroll View/PeerSkillsBg");
            // If the table or the view root is missing, the method logs and returns before
            // _wrapGrid is created. Show, hide and Tick all use _wrapGrid, so they depend on this
            // setup having completed.
            if (table == null)
            {
                Console.Error.WriteLine("Can not find table : UIPetCombineSkillDescTemplate, owner = " + _transform.name);
                return;
            }
            if (viewRoot == null)
            {
                Console.Error.WriteLine("Can not find wrapper grid in this window, view root is null : " + _transform.name);
                return;
            }
            // The "PetPeerSkillsBg1" cell is the prefab the grid is built from. GridSize is the
            // row count, so a table of 6 rows gives 6 grid positions.
            GameObject prefabCell = viewRoot.DeepFindEx("PetPeerSkillsBg1").gameObject;
            _wrapGrid = new UIWrapGrid(prefabCell);
            _wrapGrid.GridSize = table.Count;
            // Each cell gets its own display object once, here. Later refreshes reuse it and
            // change only the row it shows.
            foreach (var cell in _wrapGrid.Cells)
            {
                Transform transform = cell.GetTransform();
                UIPetPeerSkillDisplay petDisplay = new UIPetPeerSkillDisplay(transform);
                cell.DisplayObject = petDisplay;
            }
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
            _ShowWrapGrid();
            _transform.SetActiveEx(true);
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
            _HideWrapGrid();
            _transform.SetActiveEx(false);
        }
        
        public void Tick(float deltaTime)
        {
            for (int i = 0; i < _wrapGrid.Cells.Length; ++i)
            {
                UIPetPeerSkillDisplay display = _wrapGrid.Cells[i].DisplayObject as UIPetPeerSkillDisplay;
                display.OnTick(deltaTime);
            }

            if (_refreshGrid)
            {
                _wrapGrid.Refresh();
                _refreshGrid = false;
            }
        }

        private void _ShowWrapGrid()
        {
            // The handler is attached before Refresh so that this refresh can reach
            // _HandleOnRefreshCell and fill the cells.
            _wrapGrid.OnRefreshCell += _HandleOnRefreshCell;
            _wrapGrid.Refresh();
            _wrapGrid.Cells.ForEachEx(cell =>
            {
                UIPetPeerSkillDisplay display = cell.DisplayObject as UIPetPeerSkillDisplay;
                display.OnShow();
            });
        }

        private void _HideWrapGrid()
        {
            // Removing the handler on hide pairs with adding it on show, so repeated show and hide
            // cycles never leave it attached more than once.
            _wrapGrid.OnRefreshCell -= _HandleOnRefreshCell;
            _wrapGrid.Cells.ForEachEx(cell =>
            {
                UIPetPeerSkillDisplay display = cell.DisplayObject as UIPetPeerSkillDisplay;
                display.OnHide();
            });
        }
        
        private void _HandleOnRefreshCell(UIWrapGrid grid, UIWrapGridCell cell)
        {
            UIPetPeerSkillDisplay display = cell.DisplayObject as UIPetPeerSkillDisplay;
            if (display != null)
            {
                int gridIndex = cell.GetGridIndex();
                // The +1 turns the zero-based grid index into a row id: index 0 shows row 1 and
                // index 4 shows row 5.
                display.Refresh(gridIndex + 1);
            }
        }

        #region event

        private void _OnClickBackground(GameObject go)
        {
            UIPetsMainLua.SwitchUIPetsPeerSkillOverview(false);
        }

        #endregion event
    }
}
