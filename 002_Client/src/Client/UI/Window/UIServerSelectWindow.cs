/*
 * Server selection window: a left grid lists server groups and a right grid lists the servers of
 * the chosen group. Showing the window or a server update calls _Reset, which filters the server
 * list, builds and orders the groups, fills the left grid, chooses group 0, fills the right grid
 * from that group's show ids and chooses server 0; the order matters because the right grid is
 * sized from the list the left choice sets. Cell displays call back through ClickLeftGridButton
 * and ClickRightGridButton, and the enter button turns the chosen show id into a server id,
 * applies and saves it, then hides the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Metadata;
using Client.Account;

namespace Client.UI.Window
{
	public class UIServerSelectWindow : UIWindow<UIServerSelectWindow, Controller.UIServerSelectController>
	{
		public UILoginLocaleConfig LocaleConfig;

		// 事件注册
		public readonly UIEventRegister Register;

		// 左边组列表
		private UIWrapGrid _leftWrapGrid;
		// 右边服务器按钮列表
		private UIWrapGrid _rightWrapGrid;

		private ServerConfig _serverConfig;
		/// <summary>
		/// Servers per common group, read from ServerConfig; the config is fetched lazily and
		/// retried on each read while absent, with 10 as the fallback.
		/// </summary>
		private int AreaServerNum
		{
			get
			{
				if (_serverConfig == null)
				{
					_serverConfig = MetadataManager.Instance.GetConfig<ServerConfig>();
				}
				if (_serverConfig != null)
				{
					return _serverConfig.area_server_num;
				}
				return 10;
			}
		}

		// 服务器数据
		private readonly List<ServerInfo> _serverInfoLists;
		// 服务器组数据
		private readonly List<ServerGroupBase> _groupInfoLists;

		// 当前展示的服务器列表
		private List<int> _curShowIdList;
		// 当前选中的服务器ID
		private int __curShowId;

		public UIServerSelectWindow()
		{
			Register = new UIEventRegister();

			_serverInfoLists = new List<ServerInfo>();
			_groupInfoLists = new List<ServerGroupBase>();
			_curShowIdList = new List<int>();
			__curShowId = -1;
		}

		protected override void _InitialiseImpl()
		{
			LocaleConfig = MetadataManager.Instance.GetConfig<UILoginLocaleConfig>();

			// Grid roots are found by protected name strings under the window's transform.
			var tf1 = _transform.DeepFindEx(Utility.Utility.StaticProtectString(110520));
			var tf2 = tf1.DeepFindEx(Utility.Utility.StaticProtectString(110540));
			_leftWrapGrid = new UIWrapGrid(tf2.gameObject);
			_leftWrapGrid.OnRefreshCell += _HandleOnRefreshLeftGridCell;

			var tf3 = _transform.DeepFindEx(Utility.Utility.StaticProtectString(110564));
			var tf4 = tf3.DeepFindEx(Utility.Utility.StaticProtectString(110598));
			_rightWrapGrid = new UIWrapGrid(tf4.gameObject);
			_rightWrapGrid.OnRefreshCell += _HandleOnRefreshRightGridCell;

			Register.onClick(_transform, Utility.Utility.StaticProtectString(106166), _OnClickExit);
			Register.onClick(_transform, Utility.Utility.StaticProtectString(110628), _OnClickEnter);
			// Static event; _DisposeImpl removes this handler so the event no longer holds a
			// reference to the window.
			GameServerUpdater.OnServerUpdated += _HandleOnServerUpdated;
		}

		protected override void _OnShowImpl()
		{
			_Reset();
		}

		protected override void _OnHideImpl()
		{
		}

		protected override void _DisposeImpl()
		{
			_leftWrapGrid.OnRefreshCell -= _HandleOnRefreshLeftGridCell;
			_rightWrapGrid.OnRefreshCell -= _HandleOnRefreshRightGridCell;
			GameServerUpdater.OnServerUpdated -= _HandleOnServerUpdated;
		}

		public void Tick(float deltaTime)
		{
			// Forwards the tick to every cell display of the expected type in both grids, skipping
			// any other.
			for (int i = 0; i < _leftWrapGrid.Cells.Length; ++i)
			{
				var uiServerGroup = _leftWrapGrid.Cells[i].DisplayObject as UIServerGroupDisplay;
				if (uiServerGroup != null)
				{
					uiServerGroup.OnTick(deltaTime);
				}
			}

			for (int i = 0; i < _rightWrapGrid.Cells.Length; ++i)
			{
				var uiServerBtn = _rightWrapGrid.Cells[i].DisplayObject as UIServerDisplay;
				if (uiServerBtn != null)
				{
					uiServerBtn.OnTick(deltaTime);
				}
			}
		}

		// 点击左边组按钮
		public void ClickLeftGridButton(int groupIndex)
		{
			// A new group replaces _curShowIdList, so the right grid is rebuilt before its first
			// server is chosen.
			_ChooseLeftGridButton(groupIndex);
			_ResetRightWrapGrid();
			_ChooseRightGridButton(0);
		}

		// 点击右边服务器按钮
		public void ClickRightGridButton(int serverIndex)
		{
			_ChooseRightGridButton(serverIndex);
		}

		private void _Reset()
		{
			_ResetServerInfos();
			_ResetServerGroup();
			_ResetLeftWrapGrid();
			_ChooseLeftGridButton(0);
			_ResetRightWrapGrid();
			_ChooseRightGridButton(0);
		}

		private void _OnClickEnter(GameObject go)
		{
			// If no list has ever had entries, the show id passed here is still -1.
			var server_id = GameServerSelector.GetServerIdByShowId(__curShowId);
			GameServerSelector.SetServerId(server_id);
			GameServerLoader.SaveServerId(server_id);

			_controller.setVisible(false);
		}

		private void _OnClickExit(GameObject go)
		{

			_controller.setVisible(false);
		}

		private void _HandleOnServerUpdated()
		{
			_Reset();
		}

		private void _ResetLeftWrapGrid()
		{
			_AddLeftWrapGrid();
			_leftWrapGrid.ResetPosition();
			_leftWrapGrid.Refresh();
		}

		private void _AddLeftWrapGrid()
		{
			// Sets the size first, then gives a display only to cells lacking one, so displays are
			// reused across resets.
			_leftWrapGrid.GridSize = _groupInfoLists.Count;
			foreach (var cell in _leftWrapGrid.Cells)
			{
				if (cell.DisplayObject == null)
				{
					var gridTf = cell.GetTransform();
					cell.DisplayObject = new UIServerGroupDisplay(gridTf, this);
				}
			}
		}

		private void _HandleOnRefreshLeftGridCell(UIWrapGrid grid, UIWrapGridCell cell)
		{
			var groupBtn = cell.DisplayObject as UIServerGroupDisplay;
			if (groupBtn != null)
			{
				// The grid index is the data index; an index past the group list yields null for
				// Refresh.
				var gridIndex = cell.GetGridIndex();
				var groupInfo = _GetGroupInfo(gridIndex);
				groupBtn.Refresh(gridIndex, groupInfo);
			}
		}

		private void _ResetRightWrapGrid()
		{
			_AddRightWrapGrid();
			_rightWrapGrid.ResetPosition();
			_rightWrapGrid.Refresh();
		}

		private void _AddRightWrapGrid()
		{
			_rightWrapGrid.GridSize = _curShowIdList.Count;
			foreach (var cell in _rightWrapGrid.Cells)
			{
				if (cell.DisplayObject == null)
				{
					var gridTf = cell.GetTransform();
					cell.DisplayObject = new UIServerDisplay(gridTf, this);
				}
			}
		}

		private void _HandleOnRefreshRightGridCell(UIWrapGrid grid, UIWrapGridCell cell)
		{
			var serverBtn = cell.DisplayObject as UIServerDisplay;
			if (serverBtn != null)
			{
				var gridIndex = cell.GetGridIndex();
				var serverInfo = _GetServerInfo(gridIndex);
				serverBtn.Refresh(gridIndex, serverInfo);
			}
		}

		private void _ResetServerInfos()
		{
			// The list is cleared first, so a missing server list file leaves the window with no
			// servers.
			_serverInfoLists.Clear();
			var serverListFile = ServerListFileTools.Instance.ServerListFile;
			if (serverListFile == null)
			{
				return;
			}

            var servers = serverListFile.servers;

			if (servers != null)
			{
				for (int i = 0; i < servers.Count; i++)
				{
					var serverInfo = servers[i];
					// Servers not flagged is_show are kept only while ShowHideServer is on.
					if (GameServerShower.ShowHideServer ||
						serverInfo.is_show)
					{
						_serverInfoLists.Add(serverInfo);
					}
				}

	            // Logs the flag, the file's server count and the kept count.
	            Console.WriteLine(Utility.Utility.StaticProtectString(110660) + GameServerShower.ShowHideServer.ToString() + Utility.Utility.StaticProtectString(110772) + servers.Count.ToString() + Utility.Utility.StaticProtectString(110810) + _serverInfoLists.Count.ToString() + Utility.Utility.StaticProtectString(110866));
			}
		}

		private void _ResetServerGroup()
		{
			// After clearing, the group lookups below find nothing until a group is created, so
			// each special group appears only once it gets its first server.
			_groupInfoLists.Clear();
			var serverIds = GameServerLoader.LoadServerIds();
			var myGroup = _GetMyGroup();
			// Saved ids are walked in saved order; an id with no visible server adds nothing.
			for (int i = 0; i < serverIds.Count; i++)
			{
				for (int j = 0; j < _serverInfoLists.Count; j++)
				{
					if (serverIds[i] == _serverInfoLists[j].server_id)
					{
						if (myGroup == null)
						{
							myGroup = new MyGroup();
							_groupInfoLists.Add(myGroup);
						}
						myGroup.AddServerId(_serverInfoLists[j].show_id, _serverInfoLists[j].server_id);
					}
				}
			}

			var recommendGroup = _GetRecommendGroup();
			for (int i = 0; i < _serverInfoLists.Count; i++)
			{
				if (_serverInfoLists[i].is_recommend)
				{
					if (recommendGroup == null)
					{
						recommendGroup = new RecommendGroup();
						_groupInfoLists.Add(recommendGroup);
					}
					recommendGroup.AddServerId(_serverInfoLists[i].show_id, _serverInfoLists[i].server_id);
				}
			}

			// Every visible server also lands in a common group keyed by the first show id of its
			// range.
			for (int i = 0; i < _serverInfoLists.Count; i++)
			{
				var minShowId = _CalcMinShowId(_serverInfoLists[i].show_id);
				var commonGroup = _GetCommonGroup(minShowId);
				if (commonGroup == null)
				{
					commonGroup = new CommonGroup(minShowId);
					_groupInfoLists.Add(commonGroup);
				}
				commonGroup.AddServerId(_serverInfoLists[i].show_id, _serverInfoLists[i].server_id);
			}

			// Orders groups by ServerGroupEnum value, then common groups by MinShowId from highest
			// to lowest.
			_groupInfoLists.Sort((left, right) =>
			{
				var cp = left.ServerGroupEnum.CompareTo(right.ServerGroupEnum);
				if (cp != 0)
				{
					return cp;
				}
				else
				{
					if (left.ServerGroupEnum == ServerGroupEnum.CommonServer)
					{
						var leftCommon = left as CommonGroup;
						var rightCommon = right as CommonGroup;
						cp = rightCommon.MinShowId.CompareTo(leftCommon.MinShowId);
					}
					return cp;
				}
			});

			// Each group's own Reverse runs after sorting.
			_groupInfoLists.ForEach(item =>
			{
				item.Reverse();
			});
		}

		private void _ChooseLeftGridButton(int groupIndex)
		{
			// An out-of-range index is logged and replaced by 0.
			if (groupIndex >= _groupInfoLists.Count || groupIndex < 0)
			{
				Console.Error.WriteLine(Utility.Utility.StaticProtectString(110946));
				groupIndex = 0;
			}

			// With no groups, _curShowIdList keeps its previous contents.
			if (_groupInfoLists.Count > 0)
			{
				_curShowIdList = _groupInfoLists[groupIndex].GetShowIdList();
			}

			// Every cell's display is cast and used without a null check, so _AddLeftWrapGrid must
			// have filled the grid first, as _Reset does.
			for (int i = 0; i < _leftWrapGrid.Cells.Length; ++i)
			{
				var uiServerGroup = _leftWrapGrid.Cells[i].DisplayObject as UIServerGroupDisplay;
				uiServerGroup.Chosen(groupIndex);
			}
		}

		private void _ChooseRightGridButton(int serverIndex)
		{
			if (serverIndex >= _curShowIdList.Count || serverIndex < 0)
			{
				Console.Error.WriteLine(Utility.Utility.StaticProtectString(111064));
				serverIndex = 0;
			}

			// With an empty list the previous __curShowId stays chosen.
			if (_curShowIdList.Count > 0)
			{
				__curShowId = _curShowIdList[serverIndex];
			}

			for (int i = 0; i < _rightWrapGrid.Cells.Length; ++i)
			{
				var uiServerBtn = _rightWrapGrid.Cells[i].DisplayObject as UIServerDisplay;
				uiServerBtn.Chosen(serverIndex);
			}
		}

		/// <summary>
		/// Maps a show id to the first id of its block of AreaServerNum ids. With 10: 23 gives 2·10
		/// + 1 = 21, while 20 is a multiple and gives (2 - 1)·10 + 1 = 11, so ranges run 1–10,
		/// 11–20. An area_server_num of 0 throws DivideByZeroException.
		/// </summary>
		private int _CalcMinShowId(int showId)
		{
			var areaServerNum = AreaServerNum;
			if (showId % areaServerNum == 0)
			{
				return (showId / areaServerNum - 1) * areaServerNum + 1;
			}
			else
			{
				return showId / areaServerNum * areaServerNum + 1;
			}
		}

		/// <summary>
		/// Resolves a grid index through the current show id list, then searches the visible
		/// servers linearly; returns null when either step misses.
		/// </summary>
		private ServerInfo _GetServerInfo(int serverIndex)
		{
			if (serverIndex >= 0 && serverIndex < _curShowIdList.Count)
			{
				var show_id = _curShowIdList[serverIndex];
				for (int i = 0; i < _serverInfoLists.Count; i++)
				{
					if (_serverInfoLists[i].show_id == show_id)
					{
						return _serverInfoLists[i];
					}
				}
			}
			return null;
		}

		private ServerGroupBase _GetGroupInfo(int groupIndex)
		{
			if (groupIndex >= 0 && groupIndex < _groupInfoLists.Count)
			{
				return _groupInfoLists[groupIndex];
			}
			return null;
		}

		private MyGroup _GetMyGroup()
		{
			for (int i = 0; i < _groupInfoLists.Count; i++)
			{
				if (_groupInfoLists[i].ServerGroupEnum == ServerGroupEnum.MyServer)
				{
					return _groupInfoLists[i] as MyGroup;
				}
			}
			return null;
		}

		private RecommendGroup _GetRecommendGroup()
		{
			for (int i = 0; i < _groupInfoLists.Count; i++)
			{
				if (_groupInfoLists[i].ServerGroupEnum == ServerGroupEnum.RecommendServer)
				{
					return _groupInfoLists[i] as RecommendGroup;
				}
			}
			return null;
		}

		/// <summary>
		/// Only common groups are compared, matched by MinShowId.
		/// </summary>
		private CommonGroup _GetCommonGroup(int minShowId)
		{
			for (int i = 0; i < _groupInfoLists.Count; i++)
			{
				if (_groupInfoLists[i].ServerGroupEnum == ServerGroupEnum.CommonServer)
				{
					var commonGroup = _groupInfoLists[i] as CommonGroup;
					if (commonGroup.MinShowId == minShowId)
					{
						return commonGroup;
					}
				}
			}
			return null;
		}
	}
}
