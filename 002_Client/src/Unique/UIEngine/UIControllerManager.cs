/*
 * Holds at most one controller per concrete type, creates it on first request, and ticks only
 * those marked inited. Creation and destruction are reported to Lua through two functions fetched
 * by InitLuaFunction. Controllers created before those functions are known are queued and reported
 * once InitLuaFunction finds them. Creating or destroying controllers from inside Tick is refused,
 * because it would change the dictionary being enumerated.
 */
using LuaInterface;
using System;
using System.Collections.Generic;

namespace Unique.UIEngine
{
	using Lua;
	
    public partial class UIControllerManager : IDisposable, ITickable
    {
        public UIControllerManager()
        {
            _controllers = new Dictionary<Type, UIControllerBase>();

            _unhandledControllers = new HashSet<UIControllerBase>();
        }

        /// <summary>
        /// Controllers whose ExportToLua is false are never reported. If the Lua callback is not
        /// available yet, the controller is remembered so InitLuaFunction can report it later.
        /// </summary>
        private void _LuaCreateControllerNotify(UIControllerBase controller)
        {
            if( controller.ExportToLua )
            {
                if (_createdNotify != null)
                {
                    _createdNotify.CallAction(controller);
                }
                else
                {
                    _unhandledControllers.Add(controller);
                }
            }
        }

        private void _LuaDestroyControllerNotify(UIControllerBase controller)
        {
            if( controller.ExportToLua )
            {
                // A controller still in the queue was never reported to Lua, so removing it from
                // the queue is enough. The Lua destroy callback and the translator cleanup are
                // skipped.
                if (_unhandledControllers.Count > 0 && _unhandledControllers.Remove(controller))
                {
                    // removed form the unhandled hashset, out of considering.
                    return;
                }

                if (_beforeDestroyNotify != null)
                {
                    _beforeDestroyNotify.CallAction(controller);
                }

                // Looks up the id the Lua translator holds for this controller object and, if one
                // exists, passes it to collectObject after Lua has been told.
                int id = 0;
                if (Lua.LuaManager.GetTranslator().objectsBackMap.TryGetValue(controller, out id))
                {
                    LuaManager.GetTranslator().collectObject(id);
                }
            }
        }

        /// <summary>
        /// Calls the Lua function UIControllerManager to get a table and takes its AddController
        /// and DestroyController functions from it. The queue is flushed only when both are found;
        /// otherwise queued controllers wait for a later call.
        /// </summary>
        public void InitLuaFunction()
        {
            var getter = LuaManager.Instance.GetLuaFunction("UIControllerManager");
            var callResult = getter.CallFunc("get_beforeDestroyNotify");
            var result = callResult.GetObject() as LuaTable;
            if (result != null)
            {
                _createdNotify = result.GetFunction("AddController");
                _beforeDestroyNotify = result.GetFunction("DestroyController");
            }
            if (_createdNotify != null && _beforeDestroyNotify != null)
            {
                if (_unhandledControllers.Count > 0)
                {
                    foreach (var item in _unhandledControllers)
                    {
                        _createdNotify.CallAction(item);
                    }
                    _unhandledControllers.Clear();
                }
            }
        }

        public static UIControllerManager Instance { get; protected set; }

        /// <summary>
        /// An existing controller is returned even during Tick. Only creation is refused there, and
        /// in that case the method returns null.
        /// </summary>
        public UIControllerT GetController<UIControllerT>() where UIControllerT : UIControllerBase, new()
        {
            Type type = typeof(UIControllerT);
            // create & add
            if( _controllers.ContainsKey(type))
            {
                return _controllers[type] as UIControllerT;
            }

            if (_ticking)
            {
                global::Console.Error.WriteLine("UIControllerManager.Tick method call circles GetController.");
                return default(UIControllerT);
            }

            UIControllerT controller = new UIControllerT();
            _controllers[type] = controller;

            _LuaCreateControllerNotify(controller);
            return controller;
        }

        public void DestroyController(UIControllerBase controller)
        {
            if (controller == null)
                return;

            if (_ticking)
            {
                global::Console.Error.WriteLine("DestroyController in controler.Tick will crash.");
                return;
            }

            // Removal uses the controller's runtime type, which matches the typeof(UIControllerT)
            // key used by GetController.
            _controllers.Remove(controller.GetType());

            _LuaDestroyControllerNotify(controller);

            // Exceptions from Dispose are logged and not rethrown; by this point the controller is
            // already out of the map and Lua has been told.
            try
            { controller.Dispose(); }
            catch (Exception e)
            {
                global::Console.Error.WriteLine( e.Message );
                global::Console.Error.WriteLine(e.StackTrace);
            }
        }

        public void DestroyController<UIControllerT>() where UIControllerT : UIControllerBase, new()
        {
            Type type = typeof(UIControllerT);
            if (_controllers.ContainsKey(type))
            {
                var controller = _controllers[type] as UIControllerT;
                DestroyController(controller);
            }
        }

        public void Tick(float deltaTime)
        {
            // The flag is cleared in finally, so an exception from a controller's Tick does not
            // leave creation and destruction blocked.
            _ticking = true;

            try
            {
                foreach (var kvp in _controllers)
                {
                    if (kvp.Value.Inited)
                    {
                        kvp.Value.Tick(deltaTime);
                    }
                }
            }
            finally
            {
                _ticking = false;
            }
        }

        /// <summary>
        /// Disposes every controller directly, without the Lua destroy notification, and leaves the
        /// queue of unreported controllers untouched.
        /// </summary>
        public void Dispose()
        {
            foreach (var kvp in _controllers)
            {
                kvp.Value.Dispose();
            }
            _controllers.Clear();
        }

        //primrary controller manager interface
        virtual public void AddLuaUIOpeners()
        {
        }

        readonly Dictionary<Type, UIControllerBase> _controllers;
        bool _ticking = false;
        LuaFunction _createdNotify;
        LuaFunction _beforeDestroyNotify;
        /// <summary>
        /// Controllers created before the Lua callbacks were available. Because it is a set, a
        /// controller is queued at most once.
        /// </summary>
        HashSet<UIControllerBase> _unhandledControllers; 
    }
}
