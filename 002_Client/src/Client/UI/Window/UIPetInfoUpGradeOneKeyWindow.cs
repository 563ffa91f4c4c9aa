/*
 * Shows the one-key upgrade offer for the focused pet. On each show it asks PetUpGradationHelper
 * for fish item ids, counts and a money cost, and fills a nine-cell grid and the cost label from
 * them. Confirming sends a PetOneKeyUpgrade request built from those lists, stores the pet as the
 * manager's temporary pet info, switches the result window on and hides this panel. A counter
 * built with 0.5F is then advanced in Tick, and once it reports exceeded the result window is told
 * it may open and this window is switched off through UIPetDetailLua.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Client.UI.Controller;
using Client.Stock;
using LanraRel;
using LanraRel.Bean;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
	public class UIPetInfoUpGradeOneKeyWindow : UIWindow<UIPetInfoUpGradeOneKeyWindow, UIPetInfoUpGradeOneKeyController>
	{
		#region 变量

		/// <summary>
		/// Set only in _InitialiseImpl from the manager's focused pet, so every later show works on
		/// that same pet.
		/// </summary>
		private SinglePetInfo _singlePetInfo;
		private UIEventRegister _register;

		private int _petId;
		/// <summary>
		/// Parallel lists where index i of _itemIds pairs with index i of _itemNums; both are
		/// refilled in _SetData and put into the request in _SendBean.
		/// </summary>
		private List<int> _itemIds;
		private List<int> _itemNums;
		private MoneyType _moneyType;
		private long _moneyValue;

		private UILabel _moneyLabel;

		private UICloneGrid _cloneGrid;

		private bool _refreshGrid;

		private Counter _resultCounter;
		private bool _resultCounterEnding;

		#endregion


		public UIPetInfoUpGradeOneKeyWindow()
		{
			
			_register = new UIEventRegister();
			_itemIds = new List<int>();
			_itemNums = new List<int>();
			_resultCounter = new Counter(0.5F);
		}
		
		#region UI

		protected override void _InitialiseImpl()
		{
			base._InitialiseImpl();
			
			_singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;
			
			_InitGrid();
			
			UISprite buttonBackGround = UITools.InitSprite( "FullScreen", _transform, true );
			UIButton buttonExercise = UITools.InitButton( "ButtonExercise", _transform, true );
			UIButton buttonCancel = UITools.InitButton( "ButtonCancel", _transform, true );
			
			_register.onClick( buttonBackGround.gameObject, _OnClickButtonBackground);
			_register.onClick( buttonExercise.gameObject, _OnClickButtonUpGradation);
			_register.onClick( buttonCancel.gameObject, _OnClickButtonCancel);
			
			_moneyLabel = UITools.InitLabel( "LabelCost", _transform, true, false );

		}
		
		private void _InitGrid( )
		{
			Transform gridTrans = _transform.DeepFindEx("Grid");
			if (gridTrans != null)
			{
				GameObject Cell = gridTrans.DeepFindEx("Cell").gameObject;
				// Nine clone cells are created, and each gets a UIOneKeyFishDisplay that Tick and
				// the grid callbacks cast back to.
				_cloneGrid = new UICloneGrid(Cell, 9);
				
				foreach (UICloneGridCell cell in _cloneGrid.Cells)
				{
					Transform transform = cell.GetTransform();
					cell.DisplayObject = new UIOneKeyFishDisplay(transform);
				}
			}
		}

		protected override void _DisposeImpl()
		{
			base._DisposeImpl();
		}

		protected override void _OnShowImpl()
		{
			base._OnShowImpl();
			// Marking the counter exceeded on show keeps Tick from counting down, so a fresh show
			// does not close itself.
			_resultCounter.Exceed();
			// _SetData must run before _ShowGrid so the refresh callback reads the newly filled
			// item lists.
			_SetData();
			_ShowGrid();
			_transform.SetActiveEx(true);
		}

		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
			_HideGrid();
			_transform.SetActiveEx(false);
		}

		public void Tick(float deltaTime)
		{
			for (int i = 0; i < _cloneGrid.Cells.Length; i++)
			{
				((UIOneKeyFishDisplay)_cloneGrid.Cells[i].DisplayObject).OnTick(deltaTime);
			}			
			if (_refreshGrid)
			{
				_refreshGrid = false;
				_cloneGrid.Refresh();
			}

			// While the counter runs it is advanced and the ending flag is armed. The first tick
			// after it is exceeded fires the handoff to the result window exactly once and clears
			// the flag.
			if (_resultCounter.IsNotExceed())
			{
				_resultCounter.Increase(deltaTime);
				_resultCounterEnding = true;
			}
			else
			{
				if (_resultCounterEnding)
				{
					_resultCounterEnding = false;
					UIPetDetailLua.CouldOpenUpGradeResult();
					UIPetDetailLua.SwitchUIPetInfoUpGradeOneKey(false);
				}
			}
		}
		
		#endregion

		#region Private
		
		private void _HidePanel( )
		{
			_transform.SetActiveEx(false);
		}

		private void _SetData()
		{
			_petId = _singlePetInfo.PetId;
			_itemIds.Clear();
			_itemNums.Clear();
			_moneyType = MoneyType.None;
			_moneyValue = 0L;
			// Lists and money are reset first, so nothing from a previous show survives if the
			// helper adds no entries.
			PetUpGradationHelper.CanOneKeyUpgrade( _petId , ref _itemIds, ref _itemNums, ref _moneyType, ref _moneyValue );
			
			string moneyString = EquipStatTools.CommonValueToString( _moneyValue );
			_moneyLabel.SetTextEx( moneyString );
		}
		
		
		
		#endregion

		#region Grid

		private void _ShowGrid()
		{
			// The handler is added on show and removed in _HideGrid. The two must stay paired, or
			// repeated shows would add it more than once.
			_cloneGrid.OnRefreshCell += _OnRefreshGridCell;
			_cloneGrid.Refresh();
			_cloneGrid.Cells.ForEachEx((cell) =>
			{
				((UIOneKeyFishDisplay)cell.DisplayObject).OnShow();
			});
		}
		
		private void _HideGrid()
		{
			_cloneGrid.OnRefreshCell -= _OnRefreshGridCell;
			_cloneGrid.Cells.ForEachEx((cell) =>
			{
				((UIOneKeyFishDisplay)cell.DisplayObject).OnHide();
			});
		}
		
		private void _OnRefreshGridCell(UICloneGrid grid, UICloneGridCell cell)
		{
			UIOneKeyFishDisplay templeteObject = cell.DisplayObject as UIOneKeyFishDisplay;
			if (templeteObject != null)
			{
				int gridIndex = cell.GetGridIndex();
				// Cells past the end of the lists are cleared with (0, 0); for example, with three
				// fish types, cells 3 to 8 of the nine are blank.
				if (gridIndex < _itemIds.Count && gridIndex < _itemNums.Count)
				{
					templeteObject.Refresh(_itemIds[gridIndex], _itemNums[gridIndex]);
				}
				else
				{
					templeteObject.Refresh(0, 0);
				}
			}
		}

		#endregion
		
		#region Beacn

		private void _SendBean()
		{
			// The result window reads this stored pet back in _SetBottom as the after state and
			// clears it when it is disposed.
			PlayerPetsInfoManager.Instance.SetTempSinglePetInfo( _singlePetInfo );
			
			PetOneKeyUpgrade bean = PetOneKeyUpgrade.create();
			bean.petId = _petId;
			bean.fishIds = _itemIds;
			bean.fishNums = _itemNums;
			Game.Instance.NetSend.Send_PetOneKeyUpgrade(bean);
		}
		
		#endregion
		
		#region Button

		private void _OnClickButtonBackground(GameObject gameobject)
		{
			
		}
		
		/// <summary>
		/// The upgrade panel is switched off and the result panel on before the request goes out.
		/// This panel is only hidden here, and resetting the counter starts the countdown after
		/// which Tick switches it off.
		/// </summary>
		private void _OnClickButtonUpGradation(GameObject gameobject)
		{
			UIPetDetailLua.SwitchUIPetInfoUpGrade( false );
			UIPetDetailLua.SwitchUIPetInfoUpGradeResult( true );
			UIPetDetailLua.PlayPetUpEffect();

			_SendBean();
			_HidePanel();
			_resultCounter.Reset();
		}

		private void _OnClickButtonCancel(GameObject gameobject)
		{
			UIPetDetailLua.SwitchUIPetInfoUpGradeOneKey( false );
		}

		#endregion
	}
}
