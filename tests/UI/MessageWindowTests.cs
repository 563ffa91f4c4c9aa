/*
 * Tests the client's dialogs and data-filled windows by opening each one through its real
 * controller or static entry point. Each test works over a blank prefab to which it adds only the
 * named children and UI components that the window looks up. _WithUI isolates the player loop,
 * initialises the engine's main object, points the web root at a temporary folder and swaps in a
 * GameUIControllerManager, then restores all of these afterwards. _StepUntil advances frames until
 * an asynchronous load's callback has run. _Prefab, _Child and _Label build and read the prefab
 * hierarchy, and they are internal so that the other UI test classes can import them statically.
 */
using System;
using System.IO;
using System.Threading;
using Client.UI;
using Client.UI.Controller;
using Client.UI.Window;
using Unique;
using Unique.UIEngine;
using Unique.Web;
using Xunit;
using GameObject = UnityEngine.GameObject;
using Transform = UnityEngine.Transform;

namespace Tests.UI
{
	/// <summary>
	/// The dialogs and a data-filled window, opened by the client's own entry points. The art is not
	/// in the build, so each test gives the blank prefab the children its window looks up.
	/// </summary>
	[Collection("EngineCore.Frames")]
	public class MessageWindowTests
	{
		/// <summary>
		/// Subclassing lets the test set the base class's static Instance, which Install uses to
		/// swap and restore managers.
		/// </summary>
		sealed class Manager : UIControllerManager
		{
			public static void Install(UIControllerManager manager) { Instance = manager; }
		}

		[Fact]
		public void MessageBoxShowsTextAndOkClickHidesAndCallsBack()
		{
			_WithUI(() =>
			{
				GameObject prefab = _Prefab("UI/Win_MessageBox");
				foreach (string name in new[] { "MessageBoxWindow_Title_Label", "MessageBoxWindow_Content_Label", "MessageBoxWindow_Center_Label", "MessageBoxWindow_OK_Label", "MessageBoxWindow_Cancel_Label" })
					_Child(prefab, name).AddComponent<UILabel>();
				foreach (string name in new[] { "MessageBoxWindow_Center_Button", "MessageBoxWindow_OK_Button", "MessageBoxWindow_Cancel_Button" })
					_Child(prefab, name).AddComponent<UIButton>();

				// The loading state preloads the dialog hidden; MessageBox then finds it loaded.
				bool loaded = false;
				UIControllerManager.Instance.LoadUI<UIMessageBoxController>(c => { loaded = true; c.Visible = false; });
				// Hiding the dialog in the callback keeps it invisible until MessageBox.Show;
				// until then this pumps frames so that the load callback runs.
				_StepUntil(() => loaded);

				UIMessageBoxButton? pressed = null;
				// Four strings fill the title, content, OK and Cancel labels. With both side
				// buttons in use, the centre button stays hidden.
				MessageBox.Show("#10", "#11", "#12", "#13", b => pressed = b);
				Assert.True(MessageBox.IsVisible());

				var window = UIWindowManager.Instance.GetUIWindow<UIMessageBoxWindow>();
				Assert.Equal("#10", _Label(window.gameObject, "MessageBoxWindow_Title_Label"));
				Assert.Equal("#11", _Label(window.gameObject, "MessageBoxWindow_Content_Label"));
				Assert.Equal("#12", _Label(window.gameObject, "MessageBoxWindow_OK_Label"));
				Assert.Equal("#13", _Label(window.gameObject, "MessageBoxWindow_Cancel_Label"));
				Assert.False(window.transform.Find("MessageBoxWindow_Center_Button").gameObject.activeSelf);

				// SendMessage calls the button's OnClick handler the way a tap would.
				window.transform.Find("MessageBoxWindow_OK_Button").gameObject.SendMessage("OnClick");
				Assert.Equal(UIMessageBoxButton.Ok, pressed);
				Assert.False(MessageBox.IsVisible());
				Assert.False(window.gameObject.activeSelf);

				// A dialog shown over an open one first closes it: the old callback hears Close.
				var first = new System.Collections.Generic.List<UIMessageBoxButton>();
				var second = new System.Collections.Generic.List<UIMessageBoxButton>();
				// With three strings the dialog has only a centre button, which carries the third
				// string as its label.
				MessageBox.Show("#60", "#61", "#62", b => first.Add(b));
				MessageBox.Show("#63", "#64", "#65", b => second.Add(b));
				Assert.Equal(new[] { UIMessageBoxButton.Close }, first);
				Assert.Equal("#64", _Label(window.gameObject, "MessageBoxWindow_Content_Label"));
				Assert.Equal("#65", _Label(window.gameObject, "MessageBoxWindow_Center_Label"));
				window.transform.Find("MessageBoxWindow_Center_Button").gameObject.SendMessage("OnClick");
				// The first callback still holds a single Close, so answering the second dialog
				// did not call the replaced one again.
				Assert.Equal(new[] { UIMessageBoxButton.Close }, first);
				Assert.Equal(new[] { UIMessageBoxButton.Ok }, second);
				Assert.False(MessageBox.IsVisible());
			});
		}

		[Fact]
		public void MessageWindowShowsSingleOkAndCenterClickHidesAndCallsBack()
		{
			using (UnityEngine.PlayerLoop.Isolate())
			{
				// Runs under an isolated player loop without _WithUI. The prefab is loaded with
				// type Object, and the message window is later found by type in the scene.
				GameObject prefab = _Prefab("AppMobile/UIPrefab/OKUnitTempUIWindow", typeof(UnityEngine.Object));
				// Children are named with the paths AssetPath.CreatePath makes from the language
				// keys. Label entries get a UILabel, while button and panel entries stay as bare
				// objects.
				foreach (string key in new[] { LanguageKey.UI_MESSAGE_LABEL_CONTENT, LanguageKey.UI_MESSAGE_LABEL_TITLE, LanguageKey.UI_MESSAGE_MESSAGEBOX_RIGHT, LanguageKey.UI_MESSAGE_MESSAGEBOX_CENTER, LanguageKey.UI_MESSAGE_MESSAGEBOX_LEFT, LanguageKey.UI_MESSAGE_NET_TITLE, LanguageKey.UI_MESSAGE_NET_CONTENT, LanguageKey.UI_MESSAGE_NET_BUTTON })
					_Child(prefab, AssetPath.CreatePath(key)).AddComponent<UILabel>();
				foreach (string key in new[] { LanguageKey.UI_MESSAGE_MESSAGEBOX_RIGHT_GO, LanguageKey.UI_MESSAGE_MESSAGEBOX_CENTER_GO, LanguageKey.UI_MESSAGE_MESSAGEBOX_LEFT_GO, LanguageKey.UI_MESSAGE_NET_BUTTON_GO, LanguageKey.UI_MESSAGE_NORMAL_PANEL, LanguageKey.UI_MESSAGE_NET_PANEL })
					_Child(prefab, AssetPath.CreatePath(key));

				try
				{
					GameObject clicked = null;
					UIMessageController.Instance.ShowSingleOk("#20", "#21", "#22", go => clicked = go);

					var window = UnityEngine.Object.FindObjectOfType<UIMessageWindow>();
					Assert.True(window.gameObject.activeSelf);
					Assert.Equal("#20", _Label(window.gameObject, LanguageKey.UI_MESSAGE_LABEL_TITLE));
					Assert.Equal("#21", _Label(window.gameObject, LanguageKey.UI_MESSAGE_LABEL_CONTENT));
					Assert.Equal("#22", _Label(window.gameObject, LanguageKey.UI_MESSAGE_MESSAGEBOX_CENTER));
					Assert.False(window.transform.Find(LanguageKey.UI_MESSAGE_NET_PANEL).gameObject.activeSelf);

					GameObject center = window.transform.Find(LanguageKey.UI_MESSAGE_MESSAGEBOX_CENTER_GO).gameObject;
					// The click hands the centre button's GameObject to the callback and hides the
					// window.
					center.SendMessage("OnClick");
					Assert.Same(center, clicked);
					Assert.False(window.gameObject.activeSelf);
				}
				finally
				{
					// Disposes the window even when an assertion fails, so that it does not linger
					// in the scene for later tests in the same collection.
					UIMessageController.Instance.DisposeWindow();
				}
			}
		}

		[Fact]
		public void BossNameControllerFillsItsWindowFromItsDataAndHidesIt()
		{
			_WithUI(() =>
			{
				GameObject prefab = _Prefab("UI/DialogV2/Common/UIBossName");
				// The prefab persists between tests, and DetachChildren in _Prefab removes
				// children but not components on the root, so UIRoot is added only when it is
				// absent.
				if (prefab.GetComponent<UIRoot>() == null)
					prefab.AddComponent<UIRoot>();
				_Child(prefab, "BossName").AddComponent<UILabel>();
				_Child(prefab, "BossSkill").AddComponent<UILabel>();
				foreach (string name in new[] { "BossNameTrans", "GFX_1", "GFX_2", "GFX_3", "GFX_4" })
					_Child(prefab, name);

				UIBossNameController controller = null;
				UIControllerManager.Instance.LoadUI<UIBossNameController>(c => controller = c);
				_StepUntil(() => controller != null);
				// The third argument, 2, picks which GFX child is shown: GFX_2 becomes active and
				// GFX_1 does not.
				controller.SetNameSkill("#30", "#31", 2);
				controller.Visible = true;

				var window = UIWindowManager.Instance.GetUIWindow<UIBossNameWindow>();
				Assert.True(window.gameObject.activeSelf);
				Assert.Equal("#30", _Label(window.gameObject, "BossName"));
				Assert.Equal("#31", _Label(window.gameObject, "BossSkill"));
				Assert.True(window.transform.Find("GFX_2").gameObject.activeSelf);
				Assert.False(window.transform.Find("GFX_1").gameObject.activeSelf);

				controller.Visible = false;
				Assert.False(window.gameObject.activeSelf);
			});
		}

		[Fact]
		public void LoginQueuingControllerFillsItsWindowFromTheQueueAndConfigAndHidesIt()
		{
			// Wraps _WithUI in _WithMetadata because the window formats its text from the shipped
			// UIConnectLocaleConfig.
			InputHintTests._WithMetadata(() => _WithUI(() =>
			{
				GameObject prefab = _Prefab("UILoginQueuingWindow");
				if (prefab.GetComponent<UIRoot>() == null)
					prefab.AddComponent<UIRoot>();
				foreach (string name in new[] { "BackFormButton", "CloseButton1", "CloseButton2" })
					_Child(prefab, name).AddComponent<UIButton>();
				_Child(prefab, "target").AddComponent<UILabel>();

				var texts = global::Metadata.MetadataManager.Instance.GetConfig<global::Metadata.UIConnectLocaleConfig>();
				// The queuing task gets the controller and sets the queue before the window has loaded.
				var controller = UIControllerManager.Instance.GetController<UILoginQueuingController>();
				// Rank 7 with 125 seconds left is later shown as 2 minutes and 5 seconds.
				controller.SetContent(7, 125);
				bool loaded = false;
				// This callback leaves visibility alone, so the window opens shown with the queue
				// values set earlier.
				UIControllerManager.Instance.LoadUI<UILoginQueuingController>(c => loaded = true);
				_StepUntil(() => loaded);

				var window = UIWindowManager.Instance.GetUIWindow<UILoginQueuingWindow>();
				Assert.True(controller.Visible);
				Assert.True(window.gameObject.activeSelf);
				// Over a minute left: rank, minutes and seconds.
				Assert.Equal(string.Format(texts.queuing_content2.text, 7, 2, 5), _Label(window.gameObject, "target"));
				// At exactly 60 seconds the other text is used, formatted with the rank and the
				// raw seconds.
				controller.SetContent(3, 60);
				Assert.Equal(string.Format(texts.queuing_content1.text, 3, 60), _Label(window.gameObject, "target"));

				controller.Visible = false;
				Assert.False(window.gameObject.activeSelf);
			}));
		}

		[Fact]
		public void MessageHintShowsItsTextOnAPooledPopupOnTheNextTick()
		{
			_WithUI(() =>
			{
				// Controls are named by their ResId numbers; the template holds the tweens and the label.
				GameObject prefab = _Prefab("UI/MessageHint/MsgtextTemp");
				_Child(prefab, ((int)ResId.GTRANS_DAMAGE_TEXT).ToString());
				GameObject template = _Child(prefab, ((int)ResId.GTRANS_).ToString());
				GameObject tween = _Child(template, ((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT).ToString());
				tween.AddComponent<TweenAlpha>();
				tween.AddComponent<TweenPosition>();
				_Child(template, ((int)ResId.UILABEL).ToString()).AddComponent<UILabel>();

				// The loading state preloads the hint window hidden.
				UIMessageHintController controller = null;
				UIControllerManager.Instance.LoadUI<UIMessageHintController>(c => { controller = c; c.Visible = false; });
				_StepUntil(() => controller != null);

				// Show makes the controller visible at once but adds no popup until the manager's
				// next Tick.
				MessageHint.Show("#50");
				Assert.True(controller.Visible);
				var window = UIWindowManager.Instance.GetUIWindow<UIMessageHintWindow>();
				Assert.Equal(0, window.MsgtextRoot.childCount);

				UIControllerManager.Instance.Tick(0.02f);
				Assert.Equal(1, window.MsgtextRoot.childCount);
				Transform popup = window.MsgtextRoot.GetChild(0);
				Assert.True(popup.gameObject.activeSelf);
				Assert.Equal("#50", popup.Find(((int)ResId.UILABEL).ToString()).GetComponent<UILabel>().text);
			});
		}

		/// <summary>A fresh scene, web root and the game's controller manager, as the loading state has them.</summary>
		internal static void _WithUI(Action body)
		{
			// A fresh temporary folder for each run serves as the web root and is deleted in
			// finally.
			var folder = Path.Combine(Path.GetTempPath(), "ui-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			using (UnityEngine.PlayerLoop.Isolate())
			{
				// Initialises the engine's main object inside the isolated loop and disposes it in
				// finally.
				UniqueMain.Instance.Init();
				WebManager.SetBaseUrl(folder);
				// Saves the previous manager so it can be reinstalled even when the body throws,
				// and later tests then see it again.
				var saved = UIControllerManager.Instance;
				Manager.Install(new GameUIControllerManager());
				try
				{
					body();
				}
				finally
				{
					// The test's manager is disposed while it is still Instance, and only then is
					// the saved one put back.
					UIControllerManager.Instance.Dispose();
					Manager.Install(saved);
					UniqueMain.Instance.Dispose();
					Directory.Delete(folder, true);
				}
			}
		}

		internal static void _StepUntil(Func<bool> done)
		{
			// Wall-clock time bounds the wait at ten seconds rather than a frame count, so a load
			// that never finishes fails with "window never loaded".
			var deadline = DateTime.UtcNow.AddSeconds(10);
			while (!done())
			{
				Assert.True(DateTime.UtcNow < deadline, "window never loaded");
				// Each pass advances the player loop and the engine by 0.02 s, then sleeps 1 ms
				// before checking again.
				UnityEngine.PlayerLoop.Step(0.02f);
				UniqueMain.Instance.Tick(0.02f);
				Thread.Sleep(1);
			}
		}

		/// <summary>The blank prefab, emptied of what an earlier test gave it.</summary>
		internal static GameObject _Prefab(string path, Type type = null)
		{
			// A null type falls back to GameObject. The cast still requires the loaded asset to be
			// a GameObject when Object is passed.
			var prefab = (GameObject)UnityEngine.Resources.Load(path, type ?? typeof(GameObject));
			// DetachChildren unparents earlier children without destroying them, so the prefab
			// holds only what the current test adds.
			prefab.transform.DetachChildren();
			return prefab;
		}

		internal static GameObject _Child(GameObject parent, string name)
		{
			var child = new GameObject(name);
			// Parenting the child under the prefab lets the window find it by name with
			// Transform.Find.
			child.transform.parent = parent.transform;
			return child;
		}

		internal static string _Label(GameObject root, string path)
		{
			// The path is relative to root. A missing child makes the GetComponent call fail
			// instead of returning empty text.
			return root.transform.Find(path).GetComponent<UILabel>().text;
		}
	}
}
