/*
 * Lua-wrappable helper that opens the loading controller and lets callers poll when it is ready.
 * State moves from None to WaitOpening on a request, to AsyncOpened in the controller's callback,
 * and to Opened inside IsOpened. Requests are ignored unless state is None, and nothing here
 * resets it, so each instance opens once.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using LuaInterface;
using Unique.Web;

namespace Client
{
    [Lua.Wrappable]
    public class UILoadingHelper
    {
        private int _openFramae = 0;
        private UILoadingHelperStateEnum _state = UILoadingHelperStateEnum.None;
        /// <summary> 打开界面 异步的.
        /// </summary>
        public void OpenLoadingControllerAsync()
        {
            if (state == UILoadingHelperStateEnum.None)
            {
                state = UILoadingHelperStateEnum.WaitOpening;
                global::Client.UI.Controller.UILoadingControllerEx loadingController = UIControllerManager.Instance.GetController<global::Client.UI.Controller.UILoadingControllerEx>();
                loadingController.OpenLoadAsync(_OpenedCallBack);
            }
        }

        public void OpenLoadingControllerAsyncForClientStage(int stageid,int difficulty)
        {
            if (state == UILoadingHelperStateEnum.None)
            {
                state = UILoadingHelperStateEnum.WaitOpening;
                global::Client.UI.Controller.UILoadingControllerEx loadingController = UIControllerManager.Instance.GetController<global::Client.UI.Controller.UILoadingControllerEx>();
                // Passing a ToClientStage purpose lets the controller apply that stage's
                // background filter and tips.
                loadingController.OpenLoadAsync(_OpenedCallBack, new global::Client.UI.Controller.LoadPurpose.ToClientStage() { StageID = stageid, StageDifficulty = difficulty, });
            }
        }
        
        private void _OpenedCallBack()
        {
            state = UILoadingHelperStateEnum.AsyncOpened;
            // The callback at frame 100 stores 102; IsOpened needs frameCount strictly greater, so
            // it first returns true at frame 103.
            _openFramae = os.frameCount + 2;
        }

        /// <summary>
        /// The first call after the wait promotes AsyncOpened to Opened, and later calls return
        /// true without checking frames.
        /// </summary>
        public bool IsOpened()
        {
            switch (state)
            {
                case UILoadingHelperStateEnum.Opened:
                {
                    return true;
                }
                case UILoadingHelperStateEnum.AsyncOpened:
                {
                    if (os.frameCount > _openFramae)
                    {
                        state = UILoadingHelperStateEnum.Opened;
                        return true;
                    }
                    return false;
                }
                default:
                {
                    return false;
                }
            }
        }

        private UILoadingHelperStateEnum state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }
    }

}
