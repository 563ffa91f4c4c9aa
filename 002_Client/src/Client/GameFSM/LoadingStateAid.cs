/*
 * Gathers loading work for a caller into one preloader: UI controllers, an optional client stage,
 * and lists of C# and Lua controllers to destroy later. StartLoading or ShowLoadingController
 * turns the nodes gathered so far into one WebGroup, so nodes are added before either is called.
 * Kill undoes all of it: it destroys the tracked controllers, stops the group, empties the
 * preloader and finalises the stage if one was started.
 */
using System.Collections;
using System.Collections.Generic;
using Client.Character;
using Client.Stages;
using Client.UI.Controller;
using LuaInterface;
using Lua;
using Unique;
using Unique.UIEngine;
using Unique.Web;

using Client.GameFSM;

namespace Client.GameFSM
{
    //这东西主要是为了让lua赋值方便
    [WrappableAttribute]
    public partial class LoadingStateAid
    {
        public LoadingStateAid()
        {
            _loadingControllers = new ArrayList();
            _loadingLuaControllers = new List<string>();
            _preloader = new WebNodePreloader();
        }

        /// <summary>
        /// Same as LoadUI, with a callback that hides the controller once it is loaded.
        /// </summary>
        public IWebNode LoadInvisibleUI<UIControllerT>() where UIControllerT : UIControllerBase, new()
        {
            return LoadUI<UIControllerT>(delegate(UIControllerT controller)
                {
                    controller.Visible = false;
                });
        }

        /// <summary>
        /// Queues the controller's UI on this helper's preloader; onLoaded runs once it is built.
        /// </summary>
        public IWebNode LoadUI<UIControllerT>(System.Action<UIControllerT> onLoaded) where UIControllerT : UIControllerBase, new()
        {
            IWebNode node = UIControllerManager.Instance.LoadUI<UIControllerT>(onLoaded);
            _preloader.Add(node);
            return node;
        }

        public void AddLuaController(string controllerType)
        {
            // Only the type name is stored; _KillLuaControllers later passes it to the Lua
            // DestroyController function.
            _loadingLuaControllers.Add(controllerType);
        }

        public void AddCSController(ILuaControllerBase controller)
        {
            _loadingControllers.Add(controller);
        }

        /// <summary>
        /// Only the first call until Kill creates a stage; later calls are ignored even with
        /// another stageID or difficulty.
        /// </summary>
        public void LoadClientStage(int stageID, LevelDifficulty difficulty)
        {
            if (!_isLoadingClientStage)
            {
                _isLoadingClientStage = true;

                var clientStageDesc = new ClientStageDescriptor(stageID, difficulty, 0);
                var cStageManager = ClientStageManager.Instance;
                cStageManager.CurrentStage = cStageManager.CreateStage(clientStageDesc);
                var stagePreloader = cStageManager.CurrentStage.Load();
                // The stage's own preloader nodes are merged into this helper's preloader so they
                // load in the same group.
                ExtendedWebNodePreloader.AddEx(_preloader, stagePreloader);
            }
        }

        public void ShowLoadingController(System.Action<WebGroup> onResourceLoaded)
        {
            //放在这里是为了避免某个UI更改了WebNodePreloader的内容 导致他们共享的WebNodePreloader改变了的问题
            StartLoading(onResourceLoaded);

            var controllerManager = UIControllerManager.Instance;
            var controller = controllerManager.GetController<UILoadingControllerEx>();

            // _loadingWebGroup was just set by StartLoading, so the controller tracks the group
            // created by this call.
            controller.SetWebGroup(_loadingWebGroup);
            controller.OpenLoadAsync(null);
            controller.Visible = true;
        }

        public void StartLoading(System.Action<WebGroup> onResourceLoaded)
        {
            // onResourceLoaded receives the group when all of its nodes finish.
            var group = WebManager.CreateWebGroup(_preloader.GetNodes(), onResourceLoaded);
            _loadingWebGroup = group;
        }
        
        public void Kill()
        {
            _KillControllers();
            _KillLuaControllers();

            if (_loadingWebGroup != null)
            {
                _loadingWebGroup.Kill();
                _loadingWebGroup = null;
            }

            _preloader.Clear();

            // The stage is finalised only if LoadClientStage started one, and the flag is cleared
            // so a new stage can be loaded afterwards.
            if (_isLoadingClientStage)
            {
                _isLoadingClientStage = false;
                Game.Instance.FinaliseStage();
            }
        }
        
        private void _KillControllers()
        {
            int count = _loadingControllers.Count;
            if (count > 0)
            {
                var controllerManager = UIControllerManager.Instance;
                for (int i = 0; i < count; i++)
                {
                    // Each tracked entry is cast to UIControllerBase before being handed to the
                    // manager.
                    var controller = _loadingControllers[i] as UIControllerBase;
                    controllerManager.DestroyController(controller);
                }
                _loadingControllers.Clear();
            }
        }

        private void _KillLuaControllers()
        {
            if (_loadingLuaControllers.Count > 0)
            {
                var luaGameUIControllerManager = Lua.LuaManager.Instance.GetLuaTable("GameUIControllerManager");
                // If the Lua table is missing, the names are kept and a later Kill tries again; if
                // only the DestroyController function is missing, the names are cleared without
                // any call.
                if (luaGameUIControllerManager == null)
                {
                    Console.Warning.WriteLine("GameUIControllerManager is null at LoadingStateAid._KillLuaControllers");
                    return;
                }

                var f = luaGameUIControllerManager.GetFunction("DestroyController");
                if (f != null)
                {
                    foreach (var luaControllerType in _loadingLuaControllers)
                    {
                        f.CallAction(luaControllerType);
                    }
                }
                _loadingLuaControllers.Clear();
            }
        }

        /// <summary>
        /// Lets callers add nodes directly; they take part only if added before StartLoading.
        /// </summary>
        public WebNodePreloader GetWebNodePreloader()
        {
            return _preloader;
        }

        private bool _isLoadingClientStage;
        private WebNodePreloader _preloader;

        private ArrayList _loadingControllers;
        //这玩意儿要特殊点的东西
        private List<string> _loadingLuaControllers;

        private WebGroup _loadingWebGroup;
    }
}
