using System;
using System.Collections.Generic;
using Unique.Web;

namespace Unique.UIEngine
{
	/// <summary>
	/// 将一个UI窗口预设加载实体口，并与其他窗口进行恰当的管理。
	/// 外部系统将打开窗口时使用,
	/// </summary>
	public class UIWindowManager
	{
		/// <summary>
		/// 获取单实例，可以单实例用于跨类以及跨场景的访问。
		/// </summary>
		/// <value>The instance.</value>
		public static readonly UIWindowManager Instance = new UIWindowManager();
		/// <summary>
		/// 所有UI界面窗口实体，包含当前未被创建的。
		/// </summary>
		private Dictionary<string, UIWindowObject> _uiWindowInstances;
		/// <summary>
		/// 禁止系统外部自主创建。
		/// </summary>
		private UIWindowManager()
		{
			_uiWindowInstances = new Dictionary<string, UIWindowObject>();
		}
		/// <summary>
		/// 生成一个新的UI窗口,在场景中，或不在场景中。
		/// </summary>
		/// <returns>申请结果</returns>
		/// <param name="resourcePath">Resource path.</param>
		/// <param name="onCreated">On created.</param>
		/// <typeparam name="UIWindowT">The 1st type parameter.</typeparam>
		public IWebNode CreateUIWindow<UIWindowT>(string resourcePath, Action<UIWindowT> onCreated = null) where UIWindowT : UIWindowBase
		{
			// The instance name comes only from the type name, so every window created through
			// this overload for the same type shares one registry key.
			return CreateUIWindow(_GetInstanceName<UIWindowT>(), resourcePath, onCreated);
		}
		/// <summary>
		/// 生成一个新的UI窗口,在场景中，或不在场景中。
		/// </summary>
		/// <returns>申请结果</returns>
		/// <param name="windowInstanceName">窗口的实例名。</param>
		/// <param name="resourcePath">一个可用的预设路径。</param>
		/// <param name="onCreated">在窗口构造完毕时触发。窗口在此之后可用。</param>
		/// <typeparam name="UIWindowT">窗口类型</typeparam>
		public IWebNode CreateUIWindow<UIWindowT>(string windowInstanceName, string resourcePath, Action<UIWindowT> onCreated = null) where UIWindowT : UIWindowBase
		{
			// The callback runs when the prefab load finishes, not when this method returns; the
			// returned node only tracks the load.
			return _LoadUI<UIWindowT>(resourcePath, delegate(UIWindowObject windowObject) {
				UIWindowT value = null;
				if(windowObject != null)
				{
					windowObject.Window.InstanceName = windowInstanceName;
					// A duplicate name is logged, and the second window is disposed without being
					// registered, so onCreated receives null for it.
					if(_uiWindowInstances.ContainsKey(windowInstanceName))
					{
						var error = string.Format("已经有一个{0}实体使用名字：{1}，这可能会产生诡异的问题。", windowObject.GetType().Name, windowInstanceName);
						Console.Error.WriteLine(error);
						windowObject.Dispose();
					}
					else
					{
						_uiWindowInstances.Add(windowInstanceName, windowObject);
						// This is null if the loaded window is not a UIWindowT.
						value = windowObject.Window as UIWindowT;
					}
				}
				// onCreated is called even when loading produced nothing, with null, so callers
				// must check the argument.
				if(onCreated != null) onCreated(value);
			});
		}
		
		/// <summary>
		/// 毁掉一个窗口实例。
		/// </summary>
		/// <param name="window">待销毁的窗口实例</param>
		/// <param name="cache">which specify if the instance should be cached</param>
		public void DestroyUIWindow(ref UIWindowBase window, bool cache = true)
		{
			if(window == null)
			{
				return;
			}
			// 没有实现cache。
			var instance = _uiWindowInstances[window.InstanceName];
			// The entry is removed before Dispose, so a lookup made during disposal no longer
			// finds this window.
			_uiWindowInstances.Remove(window.InstanceName);
			instance.Dispose();
			// 尽量别再引用。
			window = null;
		}
		/// <summary>
		/// 一般情况下界面一个窗口类型只需要一个实体，所以可以用改接口获取实例。
		/// </summary>
		/// <returns>窗口实例</returns>
		/// <typeparam name="UIWindowT">窗口类型</typeparam>
		public UIWindowT GetUIWindow<UIWindowT>() where UIWindowT : UIWindowBase
		{
			var window = GetUIWindow(_GetInstanceName<UIWindowT>());
			if(window == null) return null;
			return window as UIWindowT;
		}
		/// <summary>
		/// 按名字获得当前已经被创建了的窗口实例。
		/// </summary>
		/// <returns>指定名称的实例</returns>
		/// <param name="uiName">UI name.</param>
		public UIWindowBase GetUIWindow(string uiName)
		{
			var instance = _uiWindowInstances.GetEx(uiName);
			if(instance == null) return null;
			return instance.Window;
		}
		/// <summary>
		/// 从窗口类型生成一个实例名字。
		/// </summary>
		/// <returns>实例名</returns>
		/// <typeparam name="UIWindowT">窗口类型</typeparam>
		private static string _GetInstanceName<UIWindowT>()
		{
			// For example, a window type named Bag gets the name "Bag_instance".
			return typeof(UIWindowT).Name + "_instance";
		}
		/// <summary>
		/// 加载一个UI预设资源并在其上附加UI窗口管理脚本。
		/// </summary>
		/// <param name="resourcePath">Resource path.</param>
		/// <param name="onLoaded">参数注释在onLoaded里有说明。</param>
		/// <typeparam name="UIWindowT">窗口类型</typeparam>
		private IWebNode _LoadUI<UIWindowT>(string resourcePath, Action<UIWindowObject> onLoaded) where UIWindowT : UIWindowBase
		{
			var webArg = new WebArgument
			{
				localPath = resourcePath,
				flags = WebFlags.UIMultable
			};
			var uiNode = WebManager.LoadWebPrefab(webArg, delegate(WebPrefab prefab)
				{
					try
					{
						UIWindowObject go = null;
						// The clone is made before the finally block disposes the prefab, so the
						// clone does not depend on the prefab staying alive.
						var root = prefab.CloneMainAsset(true);
						if(null != root)
						{
							// The component is added and the manifest root is set before
							// Initialise, so initialisation can already reach the root.
							var window = (UIWindowBase)root.AddComponent<UIWindowT>();
							var manifestComponent = window.GetComponentEx(typeof(MBUIManifest)) as MBUIManifest;
							if(null != manifestComponent)
							{
								manifestComponent.manifest.root = root;
							}
							go = new UIWindowObject(root, window);
							// 立即开始初始化。
							window.Initialise();
						}
						if(onLoaded != null) onLoaded(go);
					}
					finally
					{
						// The prefab is disposed even if onLoaded or Initialise throws.
						prefab.Dispose();
					}
				});
			return uiNode;
		}
	}
	/// <summary>
	/// UI一个窗口实体
	/// </summary>
	public class UIWindowObject : Unique.Disposable
	{
		public UIWindowObject(UnityEngine.GameObject go, UIWindowBase window)
		{
			gameObject = go;
			Window = window;
		}
		
		protected override void _DoDispose(bool isDisposing)
		{
			// 暂时只支持这一种销毁即可。
			if(Window != null)
			{
				// The logic is disposed before its GameObject is destroyed.
				Window.Dispose();
				Window = null;
			}
			gameObject.DestroyEx();
		}
		
		#region Properties
		
		/// <summary>
		/// 窗口实体的游戏物体。
		/// </summary>
		/// <value>窗口游戏对象实体</value>
		public UnityEngine.GameObject gameObject { get; private set; }
		/// <summary>
		/// 窗口逻辑实例。
		/// </summary>
		/// <value>窗口逻辑实例</value>
		public UIWindowBase Window { get; private set; }
		
		#endregion
	}
}
