using System.Collections.Generic;
using System.IO;
using Client;
using Client.Account;
using Client.UI;
using Client.UI.Controller;
using Client.UI.Window;
using Client.UserConfig;
using LanraRel;
using Lua;
using Metadata;
using Tests.Network;
using Unique;
using Unique.UIEngine;
using Xunit;
using static Tests.UI.MessageWindowTests;
using static Utility.Utility;
using Application = UnityEngine.Application;
using GameObject = UnityEngine.GameObject;
using Transform = UnityEngine.Transform;

namespace Tests.UI
{
	/// <summary>
	/// The login window on the shipped files, loaded as the account-login states load it, over the
	/// shipped Lua bundle and the shipped server list.
	/// </summary>
	[Collection("EngineCore.Frames")]
	public class LoginWindowTests
	{
		[Fact]
		public void AnEmptyPasswordIsHintedAndTheStandInsAccountLogsIn()
		{
			var savedList = ServerListFileTools.Instance;
			var savedIds = new List<int>();
			for (int i = 0; i < GameServerLoader.ServerMax; i++)
				savedIds.Add(GameServerLoader.LoadServerId(i));
			string savedAccount = GameUserConfigManager.Instance.LoadValue(UserConfigs.Account, null);
			using (StandInServer server = new StandInServer())
			{
				// The server list as Preloading takes it in, its one server on the port the stand-in bound.
				ServerListFileTools.Instance = new ServerListFileTools();
				ServerListFileTools.Instance.CreateServerListFile(File.ReadAllBytes(Path.Combine(Application.dataPath, "Http", "serverlist.txt")));
				ServerListFileTools.Instance.ServerListFile.servers[0].port = server.Port;
				try
				{
					_WithUI(() =>
					{
						// The Lua state as the loading state leaves it: bound, the shipped bundle run.
						Game._InitLua();
						_StepUntil(() => LuaManager.Instance.IsInited());
						LuaManager.Instance.LoadRawHeader(new MemoryStream(File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, "lua_stream_bundle_cs"))));
						LuaManager.Instance.OnBundleLoaded("luaResult");

						// Loaded hidden with the hint window, then shown as AccountLoginState shows it.
						_Prefab("UI/MessageHint/MsgtextTemp");
						UIMessageHintController hint = null;
						UIControllerManager.Instance.LoadUI<UIMessageHintController>(c => { hint = c; c.Visible = false; });
						UIUserLoginController login = null;
						UIControllerManager.Instance.LoadUI<UIUserLoginController>(c => { login = c; c.VisibleOnly = false; });
						_StepUntil(() => login != null && hint != null);
						UIControllerManager.Instance.GetController<UIUserLoginController>().VisibleOnly = true;

						var window = UIWindowManager.Instance.GetUIWindow<UIUserLoginWindow>();
						Transform panel = window.transform.Find("bottom/LoginForXiaomiOnce");
						UIInput user = panel.Find(StaticProtectString(111184)).GetComponent<UIInput>();
						UIInput password = panel.Find(StaticProtectString(111214)).GetComponent<UIInput>();
						GameObject start = window.transform.Find("bottom/button_start").gameObject;

						// The start button takes an attempt 1.2 s after the window opens or the last attempt.
						_Frames(13);
						user.value = StandInServer.User;
						password.value = "";
						start.SendMessage("OnClick");
						UIControllerManager.Instance.Tick(0.02f);
						var hints = new List<string>();
						foreach (Transform popup in UIWindowManager.Instance.GetUIWindow<UIMessageHintWindow>().MsgtextRoot)
							if (popup.gameObject.activeSelf)
								hints.Add(popup.Find(((int)ResId.UILABEL).ToString()).GetComponent<UILabel>().text);
						Assert.Equal(new[] { MetadataManager.Instance.GetConfig<UILoginLocaleConfig>().input_password_hint_text.text }, hints);
						Assert.Equal(0, server.Count("connected"));

						_Frames(13);
						password.value = StandInServer.Password;
						start.SendMessage("OnClick");
						StandInServer.Pump(() => server.Count("logged in") == 1 && StandInServer.Client.GetSession().LoginState == NetLoginState.UserLogin);
						Assert.Equal(StandInServer.User, AccountManager.Instance.CurrentAccount.CurrentUsername);
						Assert.Equal(ServerListFileTools.Instance.ServerListFile.servers[0].server_id, GameServerLoader.LoadServerId(0));
					});
				}
				finally
				{
					LuaManager.Instance.Dispose();
					ServerListFileTools.Instance = savedList;
					for (int i = 0; i < savedIds.Count; i++)
						GameUserConfigManager.Instance.SaveValue(UserConfigs.GetServerId(i), savedIds[i]);
					if (savedAccount != null)
						GameUserConfigManager.Instance.SaveValue(UserConfigs.Account, savedAccount);
				}
			}
		}

		/// <summary>Frames of 0.1 s, each ticking the windows as the game does.</summary>
		static void _Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				UnityEngine.PlayerLoop.Step(0.1f);
				UIControllerManager.Instance.Tick(0.1f);
			}
		}
	}
}
