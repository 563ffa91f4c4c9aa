/*
 * Maps controller class names to load-or-show and destroy delegates, so Lua can drive a fixed set
 * of global UI controllers by passing only a name string. The static constructor registers each
 * type once. LoadOrShowController and DestroyController look up the name and dispatch to generic
 * helpers that work through UIControllerManager.Instance. An unknown name returns
 * EmptyWebNode.Instance or does nothing.
 */
using System.Collections.Generic;

using Lua;
using Unique.Web;
using Unique.UIEngine;

using Client.UI.Controller;

namespace Client.UI {
    /// <summary>
    /// 全局UI管理器，Window全部由lua创建，添加, 删除的方法
    /// 只有一份，在这里声明.
    /// </summary>
    [Wrappable]
    public static class GameUIControllerManagerInstance {
        #region 删除、添加 全局UI的方法。
        /// <summary>
        /// Holds the two delegates registered for one controller type.
        /// </summary>
        private class FunctionList {
            public FunctionList(LoadOrShowDelegate fnLoadOrShow_, DestroyDelegate fnDestroy_) {
                fnLoadOrShow = fnLoadOrShow_;
                fnDestroy = fnDestroy_;
            }

            public delegate IWebNode LoadOrShowDelegate(bool visible);
            public delegate void DestroyDelegate();

            public LoadOrShowDelegate fnLoadOrShow { get; private set; }
            public DestroyDelegate fnDestroy { get; private set; }
        }

        // 全局UI的一些方法
        private static Dictionary<string, FunctionList> _delegates = new Dictionary<string, FunctionList>();

        /// <summary>
        /// These are the only names the lookups accept. A controller not listed here gets an empty
        /// node from LoadOrShowController.
        /// </summary>
        static GameUIControllerManagerInstance() {
            // 类型手动创建
            AddDelegates<UIVirtualJoystickController>();
            AddDelegates<UIReviveController>();
            AddDelegates<UISkillButtonController>();
            AddDelegates<UIEnergy_EmberBladeController>();
            AddDelegates<UIEnergy_KitsuneController>();
            AddDelegates<UIEnergy_EngineerController>();
            AddDelegates<UIEnergy_DollController>();
            AddDelegates<UIFightController>();
        }

        private static void AddDelegates<T>() where T : UIControllerBase, new() {
            AddDelegates<T>(LoadOrShow<T>, Destroy<T>);
        }

        private static void AddDelegates<T>(FunctionList.LoadOrShowDelegate fnLoadOrShow, FunctionList.DestroyDelegate fnDestroy) where T : UIControllerBase, new() {
            // The key is the simple type name without its namespace, so a later type with the same
            // name replaces the earlier entry.
            _delegates[typeof(T).Name] = new FunctionList(fnLoadOrShow, fnDestroy);
        }

        /// <summary>
        /// controllerName must match a registered class name exactly, such as "UIFightController",
        /// because the dictionary lookup is case-sensitive.
        /// </summary>
        public static IWebNode LoadOrShowController(string controllerName, bool visible) {
            FunctionList f;
            if (_delegates.TryGetValue(controllerName, out f)) {
                return f.fnLoadOrShow(visible);
            }
            return EmptyWebNode.Instance;
        }

        /// <summary>
        /// An unregistered name is ignored and no error is raised.
        /// </summary>
        public static void DestroyController(string controllerName) {
            FunctionList f;
            if (_delegates.TryGetValue(controllerName, out f)) {
                f.fnDestroy();
            }
        }

        static IWebNode LoadOrShow<T>(bool visible) where T : UIControllerBase, new() {
            T controller = UIControllerManager.Instance.GetController<T>();
            if (controller != null) {
                controller.Visible = visible;
            }
            // A null controller is skipped here. LoadUI runs only on the first
            // show, and later calls just toggle visibility.
            if (controller != null && !controller.Inited) {
                return controller.LoadUI();
            }
            return EmptyWebNode.Instance;
        }

        static void Destroy<T>() where T : UIControllerBase, new() {
            UIControllerManager.Instance.DestroyController<T>();
        }
        #endregion
    }
}
