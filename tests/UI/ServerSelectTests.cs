using System.Collections.Generic;
using System.Text;
using Client;
using Client.UI;
using Client.UI.Controller;
using Client.UI.Window;
using Unique;
using Unique.UIEngine;
using Xunit;
using GameObject = UnityEngine.GameObject;
using Transform = UnityEngine.Transform;
using static Tests.UI.MessageWindowTests;
using static Utility.Utility;

namespace Tests.UI
{
	[Collection("EngineCore.Frames")]
	public class ServerSelectTests
	{
		/// <summary>
		/// The server-select window lists the server list's groups (recommended, then the show-id
		/// ranges newest first) and a group's servers; a picked server becomes the selected one.
		/// </summary>
		[Fact]
		public void ServerSelectWindowListsTheServerListAndSelectsTheChosenServer()
		{
			var savedTools = ServerListFileTools.Instance;
			var savedIds = new List<int>();
			for (int i = 0; i < GameServerLoader.ServerMax; i++)
				savedIds.Add(GameServerLoader.LoadServerId(i));
			ServerListFileTools.Instance = new ServerListFileTools();
			try
			{
				InputHintTests._WithMetadata(() => _WithUI(() =>
				{
					// s3 opens the second area of the shipped server config; fields a server leaves
					// out keep ServerInfo's defaults (recommended, new), as the list file has them all.
					var config = global::Metadata.MetadataManager.Instance.GetConfig<global::Metadata.ServerConfig>();
					int area = config.area_server_num;
					ServerListFileTools.Instance.CreateServerListFile(Encoding.UTF8.GetBytes("{\"servers\":[" +
						"{\"show_id\":1,\"server_id\":90001,\"name\":\"s1\",\"is_show\":true,\"is_open\":true,\"is_recommend\":false}," +
						"{\"show_id\":2,\"server_id\":90002,\"name\":\"s2\",\"is_show\":true,\"is_open\":true,\"is_recommend\":true}," +
						"{\"show_id\":" + (area + 1) + ",\"server_id\":90003,\"name\":\"s3\",\"is_show\":true,\"is_open\":true,\"is_recommend\":false}," +
						"{\"show_id\":" + (area + 2) + ",\"server_id\":90004,\"name\":\"hidden\",\"is_show\":false,\"is_recommend\":false}]}"));

					// The art is not in the build: the blank prefab gets the panels, grids and cells
					// its code looks up, under the names the code asks for.
					GameObject prefab = _Prefab(ResourcesPath.UIServerSelectWindow);
					GameObject left = _Cell(prefab, 110520, 110540);
					_Child(left, "UnSelect").AddComponent<UISprite>();
					_Child(left, "Select").AddComponent<UISprite>();
					GameObject right = _Cell(prefab, 110564, 110598);
					_Child(right, "Status").AddComponent<UILabel>();
					_Child(right, "SpriteNew");
					_Child(prefab, StaticProtectString(106166)).AddComponent<UIButton>();
					_Child(prefab, StaticProtectString(110628)).AddComponent<UIButton>();

					// Loaded hidden with the login window; its server button shows it.
					UIServerSelectController controller = null;
					UIControllerManager.Instance.LoadUI<UIServerSelectController>(c => { controller = c; c.VisibleOnly = false; });
					_StepUntil(() => controller != null);
					controller.Visible = true;
					var window = UIWindowManager.Instance.GetUIWindow<UIServerSelectWindow>();
					Transform groups = window.transform.Find(StaticProtectString(110520) + "/grid");
					Transform servers = window.transform.Find(StaticProtectString(110564) + "/grid");

					Assert.Equal(new[] { config.server_recommend.text, string.Format(config.server_area.text, area + 1, 2 * area), string.Format(config.server_area.text, 1, area) }, _Labels(groups));
					Assert.Equal(new[] { "2 s2" }, _Labels(servers));
					groups.GetChild(2).gameObject.SendMessage("OnClick");
					Assert.Equal(new[] { "2 s2", "1 s1" }, _Labels(servers));

					servers.GetChild(1).gameObject.SendMessage("OnClick");
					window.transform.Find(StaticProtectString(110628)).gameObject.SendMessage("OnClick");
					Assert.Equal(90001, GameServerSelector.GetServerId());
					Assert.Equal(90001, GameServerLoader.LoadServerId(0));
					Assert.False(controller.Visible);
				}));
			}
			finally
			{
				ServerListFileTools.Instance = savedTools;
				for (int i = 0; i < savedIds.Count; i++)
					Client.UserConfig.GameUserConfigManager.Instance.SaveValue(Client.UserConfig.UserConfigs.GetServerId(i), savedIds[i]);
			}
		}

		/// <summary>A clipped panel holding a one-column grid whose first cell is the list's template.</summary>
		static GameObject _Cell(GameObject prefab, int panelId, int cellId)
		{
			GameObject panel = _Child(prefab, StaticProtectString(panelId));
			panel.AddComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
			panel.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(0f, 0f, 300f, 400f);
			GameObject grid = _Child(panel, "grid");
			UIGrid uiGrid = grid.AddComponent<UIGrid>();
			uiGrid.arrangement = UIGrid.Arrangement.Vertical;
			uiGrid.maxPerLine = 1;
			uiGrid.cellHeight = 100f;
			GameObject cell = _Child(grid, StaticProtectString(cellId));
			cell.AddComponent<UIButton>();
			_Child(cell, "LabelServer").AddComponent<UILabel>();
			return cell;
		}

		static string[] _Labels(Transform grid)
		{
			var labels = new List<string>();
			foreach (Transform cell in grid)
				if (cell.gameObject.activeSelf)
					labels.Add(cell.Find("LabelServer").GetComponent<UILabel>().text);
			return labels.ToArray();
		}
	}
}
