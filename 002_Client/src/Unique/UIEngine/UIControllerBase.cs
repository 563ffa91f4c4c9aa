/*
 * Base class for UI controllers, giving them a lifecycle of load, show, hide and dispose. At each
 * step an overridable hook runs first and the matching event is raised after it; for dispose, the
 * event comes first. Event arguments come from one static pool shared by all controllers: each
 * raise takes an object, fills in the controller, invokes the handlers and returns the object.
 * Controllers start uninited, and the manager ticks them only once Inited is set.
 */
using System;

namespace Unique.UIEngine
{
    using Lua;
    using Web;

    /// <summary>
    /// Pooled argument for controller events. OnPreRecycle drops the controller reference so that
    /// an idle pooled instance does not keep a controller alive.
    /// </summary>
    public class UIEventArgs : EventArgs, IDisposable, IPoolItem
    {
        public UIControllerBase controller;

        public UIEventArgs()
        {
        }

        #region Pool Item

        public void OnPreRecycle()
        {
            controller = null;
        }

        public void Dispose()
        {
        }

        #endregion
    }

    public abstract class UIControllerBase : IDisposable, ITickable, ILuaControllerBase, IVisible
    {
        private static Pool<UIEventArgs> _pool = null;

        // UI window create event
        public event Action<UIEventArgs> OnCreateEvent;
        // UI window destroy event
        public event Action<UIEventArgs> OnDestroyEvent;
        // UI window show event
        public event Action<UIEventArgs> OnShowEvent;
        // UI window hide event
        public event Action<UIEventArgs> OnHideEvent;

        public UIControllerBase()
        {
            Inited = false;
        }

        static UIControllerBase()
        {
            // Eight instances are created up front, and the pool is told not to grow.
            _pool = new Pool<UIEventArgs>(_WindowEventArgsCreator, initSize: 8, autoIncrease: false);
        }

        protected void _OnLoad()
        {
            _OnLoadImpl();

            _FireEvent(OnCreateEvent);
        }

        protected void _OnShow()
        {
            _OnShowImpl();

            _FireEvent(OnShowEvent);
        }

        protected void _OnHide()
        {
            _OnHideImpl();

            _FireEvent(OnHideEvent);
        }

        /// <summary>
        /// The destroy event fires before _OnDisposeImpl, so handlers still see the controller
        /// before subclass teardown.
        /// </summary>
        public virtual void Dispose()
        {
            _FireEvent(OnDestroyEvent);
            _OnDisposeImpl();
        }

        /// <summary>
        /// Hidden/unhidden call
        /// inheritance classes can overwrite those method to override call:
        /// _OnShowImpl,
        /// _OnHideImpl
        /// </summary>
        protected virtual void _OnShowImpl()
        {
        }

        protected virtual void _OnHideImpl()
        {
        }

        protected virtual void _OnDisposeImpl()
        {
        }

        protected virtual void _OnLoadImpl()
        {
        }

        /// <summary>
        /// With no subscribers, nothing is taken from the pool. Handlers must not keep the args
        /// after the call, because they are recycled right afterwards and their controller field is
        /// then cleared.
        /// </summary>
        protected void _FireEvent(Action<UIEventArgs> onEvent)
        {
            if (onEvent == null)
            {
                return;
            }

            UIEventArgs args = _pool.Spawn();
            args.controller = this;
            CallbackTools.Handle(ref onEvent, args, "UIController._FireEvent");
            _pool.Recycle(args);
        }

        private static UIEventArgs _WindowEventArgsCreator()
        {
            return new UIEventArgs();
        }

        public abstract IWebNode LoadUI(Action onCreated = null);
        public abstract void UnloadUI();

        /// <summary>
        /// GetDefaultControllerLevel
        /// 0 - InValid - DO NOT USE!
        /// 1 - NetFlow - 不可见、不需要逻辑更新、也不（应该）销毁。NetFlow控制器仅在游戏初始化等待网络下发数据时工作。
        /// 2 - ResFlow - 不可见、不需要逻辑更新、也不必要销毁。
        /// 3 - Created - 等该等级窗口被创建时初始化。
        /// </summary>
        /// <returns></returns>
        public virtual int GetDefaultControllerLevel()
        {
            return 3;
        }

        public abstract void SetAutoUnload(bool value);
        public abstract bool Visible { get; set;}
        public abstract bool VisibleOnly { get; set;}

        public virtual void Tick(float deltaTime)
        {
        }

        public abstract Type WindowType { get; }

        protected abstract string _WindowResource { get; }
        public string GetWindowResource() { return _WindowResource; }

        /// <summary>
        /// The constructor leaves Inited false, and the manager skips Tick for this controller
        /// until this method or a subclass sets it.
        /// </summary>
        public void ManualInited()
        {
            Inited = true;
        }
        public bool Inited { get; protected set; }

        //----------------------------------------------------lua-----------------------------------------------------
        public virtual bool ExportToLua { get { return true; } }
        /// <summary>
        /// Lower-case wrappers exposed to Lua that forward to the PascalCase properties and virtual
        /// methods, so subclasses override the PascalCase versions.
        /// </summary>
        public bool getVisible(){ return Visible; }
        public void setVisible(bool visible){ Visible = visible; }
        public void playGuideAnim(string param, bool active, int wrapMode){ PlayGuideAnim(param, active, wrapMode);}
        public void freezeGridScroll(bool freeze) { FreezeGridScroll(freeze); }

        public virtual void PlayGuideAnim(string param, bool active, int wrapMode){}
        public virtual void FreezeGridScroll(bool freeze) { }
        //----------------------------------------------------lua-----------------------------------------------------
    }

}
