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

namespace Tests.UI
{
	/// <summary>
	/// A window loaded the way the loading state preloads it, then shown and hidden by its callers.
	/// </summary>
	[Collection("EngineCore.Frames")]
	public class UIControllerTests
	{
		/// <summary>Puts a fresh manager in UIControllerManager.Instance, as the game's manager does.</summary>
		sealed class Manager : UIControllerManager
		{
			public static void Install(UIControllerManager manager) { Instance = manager; }
		}

		[Fact]
		public void MaskWindowLoadsHiddenAndFollowsShowHide()
		{
			var folder = Path.Combine(Path.GetTempPath(), "ui-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			using (UnityEngine.PlayerLoop.Isolate())
			{
				_ForgetMask();
				UniqueMain.Instance.Init();
				WebManager.SetBaseUrl(folder);
				Manager.Install(new UIControllerManager());
				_FillPrefab("AppMobile/UIPrefab/ConnectUIWindow");
				try
				{
					UIMaskController loaded = null;
					var node = UIControllerManager.Instance.LoadUI<UIMaskController>(c => { loaded = c; c.Visible = false; });
					var deadline = DateTime.UtcNow.AddSeconds(10);
					while (loaded == null)
					{
						Assert.True(DateTime.UtcNow < deadline, "window never loaded");
						UnityEngine.PlayerLoop.Step(0.02f);
						UniqueMain.Instance.Tick(0.02f);
						Thread.Sleep(1);
					}

					var controller = UIControllerManager.Instance.GetController<UIMaskController>();
					Assert.Same(controller, loaded);
					Assert.True(controller.Inited);
					var window = UIWindowManager.Instance.GetUIWindow<UIMaskWindow>();
					Assert.Same(controller, window.GetController());
					Assert.False(window.gameObject.activeSelf);

					// A second load of a loaded window answers at once with the same controller.
					UIMaskController again = null;
					Assert.True(UIControllerManager.Instance.LoadUI<UIMaskController>(c => again = c).isDone);
					Assert.Same(controller, again);

					UIMask.Show("#1");
					Assert.True(controller.Visible);
					Assert.Equal("#1", window.GetComponentInChildren<UILabel>(true).text);
					Assert.True(window.gameObject.activeSelf);
					UIMask.Show("#2");
					UIMask.Hide();
					Assert.True(controller.Visible);
					UIMask.Hide();
					Assert.False(controller.Visible);
					Assert.False(window.gameObject.activeSelf);

					UIControllerManager.Instance.DestroyController(controller);
					Assert.Null(UIWindowManager.Instance.GetUIWindow<UIMaskWindow>());
					Assert.False(controller.Visible);
				}
				finally
				{
					Manager.Install(null);
					_ForgetMask();
					UniqueMain.Instance.Dispose();
					Directory.Delete(folder, true);
				}
			}
		}

		/// <summary>A controller whose Tick throws, as any controller's may.</summary>
		sealed class ThrowingMaskController : UIMaskController
		{
			public override void Tick(float deltaTime) { throw new InvalidOperationException("tick"); }
		}

		[Fact]
		public void ControllerThrowingInTickLeavesManagerCreatingControllers()
		{
			var manager = new UIControllerManager();
			manager.GetController<ThrowingMaskController>().ManualInited();
			Assert.Throws<InvalidOperationException>(() => manager.Tick(0.02f));
			Assert.NotNull(manager.GetController<UIMaskController>());
		}

		/// <summary>UIMask keeps the first mask controller it finds for the process; a window of another manager drops it.</summary>
		static void _ForgetMask()
		{
			var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
			typeof(UIMask).GetField("_controller", flags).SetValue(null, null);
			typeof(UIMask).GetField("_count", flags).SetValue(null, 0);
		}

		/// <summary>
		/// The art is not in the build, so the blank prefab gets the controls the mask window's
		/// Layout names, as the real prefab holds them.
		/// </summary>
		static void _FillPrefab(string path)
		{
			var prefab = MessageWindowTests._Prefab(path);
			_Child(prefab, UIMaskWindow.Layout.PanelTrans).AddComponent<UIPanel>();
			_Child(prefab, UIMaskWindow.Layout.PanelMask);
			_Child(prefab, UIMaskWindow.Layout.LabelPosition1);
			_Child(prefab, UIMaskWindow.Layout.LabelPosition2);
			_Child(_Child(prefab, UIMaskWindow.Layout.LabelPanel), UIMaskWindow.Layout.LabelHint).AddComponent<UILabel>();
		}

		static UnityEngine.GameObject _Child(UnityEngine.GameObject parent, string name)
		{
			var child = new UnityEngine.GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}
	}
}
