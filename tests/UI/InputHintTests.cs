using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Client.UI;
using Client.UI.Controller;
using Client.UI.Window;
using Metadata;
using Unique;
using Unique.UIEngine;
using Xunit;
using GameObject = UnityEngine.GameObject;
using static Tests.UI.MessageWindowTests;

namespace Tests.UI
{
	/// <summary>
	/// Windows that check what the player typed: a wrong input shows the hint their code picks from
	/// the locale config. Each config text is its own field name, so the test sees which one shows.
	/// </summary>
	[Collection("EngineCore.Frames")]
	public class InputHintTests
	{
		[Fact]
		public void CdKeyWindowHintsAnEmptyKeyAndSendsNothing()
		{
			_WithMetadata(() => _WithUI(() =>
			{
				GameObject prefab = _Prefab("UI_Window_Startup/UI_Window_CdKey/UI_Window_CdKey");
				GameObject panel = _Child(_Child(prefab, "InputWindow"), "T_CdKeyWindow");
				_Child(panel, "_inputName").AddComponent<UIInput>();
				_Child(panel, "ButtonActive").AddComponent<UIButton>();
				var hints = _LoadHints();

				// As the login states do: loaded, shown, and the key panel opened when a check fails.
				UICdKeyController controller = null;
				UIControllerManager.Instance.LoadUI<UICdKeyController>(c => controller = c);
				_StepUntil(() => controller != null);
				controller.setVisible(true);
				Assert.False(panel.activeInHierarchy);
				controller.SetInputWindowVisible(true);
				var window = UIWindowManager.Instance.GetUIWindow<UICdKeyWindow>();
				Assert.True(window.transform.Find("InputWindow/T_CdKeyWindow").gameObject.activeSelf);

				window.transform.Find("InputWindow/T_CdKeyWindow/ButtonActive").gameObject.SendMessage("OnClick");
				Assert.Equal(new[] { "reserve1" }, hints());
				Assert.False(Client.CdKey.CdKeyUtility.Instance.Verifying);
			}));
		}

		[Fact]
		public void RoleCreateWindowHintsAnEmptyOrOverlongName()
		{
			_WithGame(() => _WithMetadata(() => _WithUI(() =>
			{
				GameObject prefab = _Prefab("RoleCreate");
				GameObject bottom = _Child(prefab, "Bottom");
				_Child(bottom, "Indicator").AddComponent<UISprite>();
				_Child(bottom, "Input").AddComponent<UIInput>();
				_Child(bottom, "Button").AddComponent<UIButton>();
				_Child(_Child(prefab, "Center"), "Indicator").AddComponent<UISprite>();
				GameObject left = _Child(prefab, "Left");
				for (int i = 1; i <= 4; i++)
					_Child(left, "Button" + i).AddComponent<UIButton>().gameObject.AddComponent<UIToggledObjects>();
				_Child(left, "Exit").AddComponent<UIButton>();
				GameObject right = _Child(prefab, "Right");
				for (int i = 1; i <= 6; i++)
				{
					GameObject look = _Child(right, "Button" + i);
					look.AddComponent<UIButton>();
					_Child(look, "Chosen").AddComponent<UISprite>();
					_Child(look, "Icon").AddComponent<UISprite>();
				}
				_Child(right, "Button").AddComponent<UIButton>();
				_Child(_Child(prefab, "Top"), "LabelCareerDesc").AddComponent<UILabel>();
				var hints = _LoadHints();

				// The loading state loads it hidden; the create button checks the typed name.
				UIRoleCreateController controller = null;
				UIControllerManager.Instance.LoadUI<UIRoleCreateController>(c => { controller = c; c.Visible = false; });
				_StepUntil(() => controller != null);
				var window = UIWindowManager.Instance.GetUIWindow<UIRoleCreateWindow>();
				GameObject create = window.transform.Find("Right/Button").gameObject;
				UIInput input = window.transform.Find("Bottom/Input").GetComponent<UIInput>();

				input.value = "";
				create.SendMessage("OnClick");
				Assert.Equal(new[] { "hint_player_name_too_short" }, hints());
				input.value = new string('a', 35);
				create.SendMessage("OnClick");
				Assert.Equal(new[] { "hint_player_name_too_long" }, hints());
			})));
		}

		/// <summary>The game as MBGame starts it, before its states run; one per process, as the other parts' tests keep it.</summary>
		internal static void _WithGame(Action body)
		{
			if (Client.Game.Instance == null)
				using (UnityEngine.PlayerLoop.Isolate())
				{
					new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<UnityEngine.Camera>();
					Client.Game.CreateInstance(new GameObject("MBGame"));
				}
			body();
		}

		/// <summary>
		/// Loads the hint window as the loading state does; the function returns the texts the
		/// next tick puts up, then lets them fade.
		/// </summary>
		static Func<string[]> _LoadHints()
		{
			GameObject prefab = _Prefab("UI/MessageHint/MsgtextTemp");
			_Child(prefab, ((int)ResId.GTRANS_DAMAGE_TEXT).ToString());
			GameObject template = _Child(prefab, ((int)ResId.GTRANS_).ToString());
			GameObject tween = _Child(template, ((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT).ToString());
			tween.AddComponent<TweenAlpha>();
			tween.AddComponent<TweenPosition>();
			_Child(template, ((int)ResId.UILABEL).ToString()).AddComponent<UILabel>();
			UIMessageHintController controller = null;
			UIControllerManager.Instance.LoadUI<UIMessageHintController>(c => { controller = c; c.Visible = false; });
			_StepUntil(() => controller != null);
			var window = UIWindowManager.Instance.GetUIWindow<UIMessageHintWindow>();
			return () =>
			{
				UIControllerManager.Instance.Tick(0.02f);
				var texts = new List<string>();
				foreach (UnityEngine.Transform popup in window.MsgtextRoot)
					if (popup.gameObject.activeSelf)
						texts.Add(popup.Find(((int)ResId.UILABEL).ToString()).GetComponent<UILabel>().text);
				// Two seconds of frames: the popups fade and the buttons' click cool-down passes.
				for (int i = 0; i < 20; i++)
				{
					UnityEngine.PlayerLoop.Step(0.1f);
					UIControllerManager.Instance.Tick(0.1f);
				}
				return texts.ToArray();
			};
		}

		/// <summary>
		/// The game's metadata file, with the locale configs the windows read written over it.
		/// </summary>
		internal static void _WithMetadata(Action body)
		{
			var stream = new MemoryStream();
			using (var w = new Unique.IO.OctetsWriter(stream, Unique.IO.OctetsMode.LittleEndian))
			{
				var configs = new Config[] { new UILoginLocaleConfig(), new CommonLocaleConfig(), new ServerConfig(), new PetConstantConfig() };
				w.Write(1); w.Write(configs.Length + 1);
				// Role creation: four careers with no positions, icons or actions.
				w.Write(new CreateRoleConfig().GetMetadataType());
				w.Write(0f); w.Write(0f); w.Write(0); w.Write(0); w.Write(4);
				for (int i = 0; i < 4; i++)
				{
					w.Write(true); w.Write(0); w.Write(0); w.Write(0f); w.Write(0f);
					w.Write(false); w.Write(false); w.Write(0); w.Write(0);
				}
				foreach (Config config in configs)
				{
					w.Write(config.GetMetadataType());
					foreach (FieldInfo field in config.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						if (field.FieldType == typeof(LocaleText))
							w.Write(field.Name);
						else if (field.FieldType == typeof(int))
							w.Write(field.Name == "area_server_num" ? 2 : (int)field.GetValue(config));
						else
							w.Write(0);
					}
				}
			}
			var saved = MetadataManager.Instance;
			MetadataManager.Instance = new MetadataManager();
			try
			{
				MetadataManager.Instance.Deserialize(Path.Combine(UnityEngine.Application.streamingAssetsPath, "Metadata"));
				MetadataManager.Instance.LoadRawStream(new MemoryStream(stream.ToArray()), false);
				body();
			}
			finally
			{
				MetadataManager.Instance = saved;
			}
		}
	}
}
