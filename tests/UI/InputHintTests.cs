using System;
using System.Collections.Generic;
using System.IO;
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
	/// the shipped locale config.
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
				Assert.Equal(new[] { MetadataManager.Instance.GetConfig<CommonLocaleConfig>().reserve1.text }, hints());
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

				var locale = MetadataManager.Instance.GetConfig<UILoginLocaleConfig>();
				input.value = "";
				create.SendMessage("OnClick");
				Assert.Equal(new[] { locale.hint_player_name_too_short.text }, hints());
				input.value = new string('a', 35);
				create.SendMessage("OnClick");
				Assert.Equal(new[] { locale.hint_player_name_too_long.text }, hints());
			})));
		}

		// A Chinese character counts two towards a role name's length whatever the platform's
		// encoding, so a two-character Chinese name is long enough.
		[Fact]
		public void TwoChineseCharactersAreARoleNameLongEnough()
		{
			Client.GameCheckRoleName.GetLimitedString("\u5f20\u4e09", out bool tooShort, out bool tooLong);
			Assert.False(tooShort || tooLong);
		}

		// With "abcd" and "bc" banned, a name that ends inside "abcd" ("xabc") still holds "bc".
		[Fact]
		public void RoleNameEndingPartWayIntoALongBannedWordStillFindsTheShortOne()
		{
			var data = new MemoryStream();
			using (var w = new Unique.IO.OctetsWriter(data, Unique.IO.OctetsMode.LittleEndian))
			{
				w.Write(1); w.Write(1); w.Write((ushort)MetadataType.WordFilterConfig); w.Write(2); w.Write("abcd"); w.Write("bc");
			}
			MetadataManager metadata = MetadataManager.Instance;
			// The filter loads its words once per process; the test drops them so its words are read.
			var inited = typeof(Client.WordsFilter.WordFilter).GetField("_isInited", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			try
			{
				MetadataManager.Instance = new MetadataManager();
				MetadataManager.Instance.LoadRawStream(new MemoryStream(data.ToArray()), false);
				inited.SetValue(Client.WordsFilter.WordFilter.Instance, false);
				Assert.Equal(5, Client.GameCheckRoleName.CheckRoleName("xabc"));
			}
			finally
			{
				inited.SetValue(Client.WordsFilter.WordFilter.Instance, false);
				MetadataManager.Instance = metadata;
			}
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

		/// <summary>The game's metadata file as it ships, as the windows read it.</summary>
		internal static void _WithMetadata(Action body)
		{
			var saved = MetadataManager.Instance;
			MetadataManager.Instance = new MetadataManager();
			try
			{
				MetadataManager.Instance.Deserialize(Path.Combine(UnityEngine.Application.streamingAssetsPath, "Metadata"));
				body();
			}
			finally
			{
				MetadataManager.Instance = saved;
			}
		}
	}
}
