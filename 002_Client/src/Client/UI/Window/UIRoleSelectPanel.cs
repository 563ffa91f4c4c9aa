/*
 * Builds and drives the scrollable list of roles on the selection screen. Refresh copies the
 * account's role dictionary into a sorted list and sizes the wrap grid, adding one extra slot for
 * a create button while below the configured maximum. It then creates a UIRoleSelectDisplay for
 * each cell, refreshes them all and updates the manage button. InitSelect should follow Refresh,
 * since it searches the rebuilt list for the last used role id. Selection is clamped, pushed to
 * every cell display through OnChosen and reported to the owning window.
 */
using System.Collections.Generic;
using UnityEngine;
using LanraRel.Bean;
using Client.Account;
using Client.UserConfig;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
	public class UIRoleSelectPanel
	{
		#region Variables
		private Transform _transform;
		private UIRoleSelectWindow _window;

		private UIWrapGrid _wrapGrid;
		private UIButton _buttonManage;
		private TweenPosition _tweenposRight;
		private Transform _hint;
		#endregion

		#region Properties
		/// <summary>
		/// Sorted by level descending, then creation time ascending. Grid index i shows element i,
		/// and the index equal to Count is the create slot.
		/// </summary>
		private List<RoleShowInfo> _roleShowInfoList = new List<RoleShowInfo>();
		/// <summary>
		/// Stays -1 until _OnSelect runs with at least one role. After that it is a valid index
		/// into the list as it stood at selection time.
		/// </summary>
		private int _selectIndex = -1;
		#endregion

		#region Func
		public UIRoleSelectPanel(Transform transform, UIRoleSelectWindow window)
		{
			_transform = transform;
			_window    = window;

			_hint          = _transform.DeepFindEx("uiobj.roleprefab/objname.gobj.hint");
			_buttonManage  = UITools.InitButton     ("uiobj.buttonmanage"    , _transform, true);
			_tweenposRight = UITools.InitWidget<TweenPosition>   ("uiobj.component/uiobj.tweenpos.right", _transform, true);

			var transformWrapGrid = _transform.DeepFindEx("uiobj.wrapgrid");
			// Without the grid node the constructor stops here, leaving _wrapGrid null and no
			// refresh handler attached.
			if (null == transformWrapGrid)
			{
				Console.Error.WriteLine("uiobj.wrapgrid is null");
				return;
			}

			var objWrapGrid = transformWrapGrid.gameObject;
			_wrapGrid = new UIWrapGrid(objWrapGrid);
			_wrapGrid.OnRefreshCell += _HandleOnRefreshCell;
		}

		public void OnShow()
		{
			var dic = AccountManager.Instance.CurrentRole.RoleShowInfoDic;
			// The hint shows only when there are more than four roles. _HandleOnRefreshCell hides
			// it again once the last grid slot is refreshed.
			_SetHintActive(dic.Count > 4);
		}

		public void OnHide()
		{
			_PlayTweeners(_tweenposRight, false);
		}

		public void OnDispose()
		{
			// Each cell's display is released before the refresh handler is detached, and cells
			// with no display are skipped.
			_wrapGrid.Cells.ForEachEx(delegate(UIWrapGridCell cell)
			{
				var display = (UIRoleSelectDisplay)cell.DisplayObject;
				if (display != null)
					display.OnDispose();
			});

			_wrapGrid.OnRefreshCell -= _HandleOnRefreshCell;
		}

		public void Tick(float deltaTime)
		{
		}

		public void Refresh()
		{
			_RefreshRoleList();
			_RefreshWrapGrid();
			_RefreshOthers();
		}

		public void InitSelect()
		{
			int chosenIndex = 0;
			// The id is stored as a string, with "0" as the default. A parse failure, zero, or an
			// id no longer in the list all fall back to index 0.
			var strSelectedRoleId = GameUserConfigManager.Instance.LoadValue(UserConfigs.LastUsedRole, "0");
			long selectedRoleId;
			if (long.TryParse(strSelectedRoleId, out selectedRoleId) && selectedRoleId != 0)
			{
				for (int i = 0; i < _roleShowInfoList.Count; ++i)
				{
					if (_roleShowInfoList[i].rid == selectedRoleId)
					{
						chosenIndex = i;
						break;
					}
				}
			}

			_OnSelect(chosenIndex);
		}

		private void _SetHintActive(bool active)
		{
			if (_hint.GetActiveEx() != active)
				_hint.SetActiveEx(active);
		}

		public RoleShowInfo GetRoleShowInfo(int index)
		{
			if (_roleShowInfoList.Count > index)
				return _roleShowInfoList[index];
			return null;
		}

		public bool IsShowCreateButton(int index)
		{
			var maxRole = _window.LocaleConfig.role_max_count;
			// Example: with 3 roles and role_max_count 5, only index 3 shows the create button.
			// With 5 roles, no index does.
			if (index < maxRole && index == _roleShowInfoList.Count)
				return true;
			return false;
		}

		public void _OnSelect(int index)
		{
			var roleCount = _roleShowInfoList.Count;
			if (roleCount == 0)
			{
				Console.Warning.WriteLine(string.Format("OnSelect in roleSelectWindow , index:{0}, no role!", index));
				return;
			}

			// Out-of-range indexes are clamped. With 3 roles, index 7 selects index 2 and index -1
			// selects 0.
			if (index >= roleCount)
				index = roleCount - 1;
			else if (index < 0)
				index = 0;

			_selectIndex = index;

			// Every cell receives the new index, so each display can update its own chosen state.
			_wrapGrid.Cells.ForEachEx(delegate(UIWrapGridCell cell)
			{
				((UIRoleSelectDisplay)cell.DisplayObject).OnChosen(_selectIndex);
			});

			_window.OnSelectRole(_selectIndex, _roleShowInfoList[_selectIndex]);
		}

		public int GetRoleCount()
		{
			return _roleShowInfoList.Count;
		}

		private void _PlayTweeners(TweenPosition tween, bool beginEnd)
		{
			if (null != tween)
				tween.Play(beginEnd);
		}

		private void _HandleOnRefreshCell(UIWrapGrid grid, UIWrapGridCell cell)
		{
			var display = cell.DisplayObject as UIRoleSelectDisplay;
			if (display != null)
			{
				int index = cell.GetGridIndex();
				display.Refresh(index);

				// Refreshing the last grid slot means the end of the list is in view, so the
				// more-roles hint is hidden.
				if (index == _wrapGrid.GridSize - 1)
				{
					_SetHintActive(false);
				}
			}
		}

		private void _RefreshRoleList()
		{
			var dic = AccountManager.Instance.CurrentRole.RoleShowInfoDic;
			_roleShowInfoList.Clear();
			foreach (var iter in dic)
			{
				var rid      = iter.Key;
				var roleInfo = iter.Value;
				// The dictionary key wins: a mismatching rid inside the info is logged and then
				// overwritten with the key.
				if (roleInfo.rid != rid)
				{
					Console.Error.WriteLine("[roleInfo.rid:%s] != [rid:%s]", roleInfo.rid.ToString(), rid.ToString());
					roleInfo.rid = rid;
				}
				_roleShowInfoList.Add(roleInfo);
			}

			// The higher level comes first, and roles with equal levels are ordered by earlier
			// createMS.
			_roleShowInfoList.Sort(delegate(RoleShowInfo left, RoleShowInfo right)
			{
				var compareValue = 0;

				compareValue   = right.level.CompareTo(left.level);
				if (0 != compareValue)
					return compareValue;

				compareValue   = left.createMS.CompareTo(right.createMS);

				return compareValue;
			});
		}

		private void _RefreshWrapGrid()
		{
			var count = _roleShowInfoList.Count;
			// Adds one slot for the create button while below role_max_count. For example, 3 roles
			// with a max of 5 give GridSize 4, while 5 roles give 5.
			if (count < _window.LocaleConfig.role_max_count)
				count++;

			_wrapGrid.GridSize = count;

			foreach (UIWrapGridCell cell in _wrapGrid.Cells)
			{
				// Displays are created only for cells that have none, so existing displays are
				// reused on later refreshes.
				if (cell.DisplayObject == null)
				{
					Transform transform = cell.GetTransform();
					cell.DisplayObject = new UIRoleSelectDisplay(transform, _window, this);
				}
			}
			// The displays are filled after ResetPosition, using the grid indexes the cells hold
			// after the reset.
			_wrapGrid.ResetPosition();

			foreach (UIWrapGridCell cell in _wrapGrid.Cells)
			{
				var display = cell.DisplayObject as UIRoleSelectDisplay;
				if (display != null)
				{
					int index = cell.GetGridIndex();
					display.Refresh(index);
				}
			}
		}

		private void _RefreshOthers()
		{
		    // With no roles, the manage button is disabled and the right-side tween is played with
		    // false (reverse in the tween API).
		    _buttonManage.SetButtonEnabledEx(_roleShowInfoList.Count > 0);
			if (_roleShowInfoList.Count == 0)
				_PlayTweeners(_tweenposRight , false);
		}

		private void _SetHint(bool active)
		{
            _hint.SetActiveEx(active);
		}
		#endregion
	}
}
