/*
 * Unity behaviour that boots the client and forwards engine callbacks to it. Start runs as a
 * coroutine. It initializes UniqueMain, sets the web base URL, applies settings, registers this
 * object as the SDK listener and creates the Game on this GameObject, then waits two frames before
 * removing the splash. The frame and application callbacks pass through to the Game only once it
 * exists. On quit the Game is disposed before UniqueMain.
 */
using Metadata;
using Unique;
using Unique.Web;
using UnityEngine;
using System.Collections;

namespace Client
{
    public class MBGame : MonoBehaviour
    {
        // Fields
        private Game _game;
        private readonly UniqueMain _uniqueMain;

        // Methods
        public MBGame()
        {
            // Resolved when Unity constructs the component, which is before Start calls Init on
            // it.
            this._uniqueMain = UniqueMain.Instance;
        }

        private void _InitWebTracker()
        {
        }

        private IEnumerator Start()
        {
            this._uniqueMain.Init();
            WebManager.SetBaseUrl(PathTools.DefaultBaseUrl);
            MemoryHelper.Instance.CleanMemory();
            yield return null;
            GameSettings.Instance.ApplyBaseSetting();
            DotStatistics.Statistics(0x66);
            Client.UI.Controller.UIUpdateBackUpController.Instance.ShowHealthAdvice();
            Console.WriteLine(GameSettings.Instance);
            this._InitWebTracker();
            this._InitSDKListener();
            GameSettings.Instance.ApplyGfxSetting();
            Unique.UIEngine.UIUtility.OriginalWidth = GameSettings.Instance.OriginalWidth;
            Unique.UIEngine.UIUtility.OriginalHeight = GameSettings.Instance.OriginalHeight;
            // The Game is created only after the graphics settings and reference resolution are
            // applied. Until then _game is null and every Game-dependent callback skips it.
            this._game = Game.CreateInstance(base.gameObject);
            yield return null;
            yield return null;
            SystemApi api = new SystemApi();
            api.DestroySplash();
        }

        private void Update()
        {
            try
            {
                float dt = Time.deltaTime;
                // UniqueMain and TaskManager tick even before the Game exists. An exception in
                // either one skips the remaining ticks for this frame, but it is printed and the
                // next frame runs normally.
                this._uniqueMain.Tick(dt);
                TaskManager.Instance.Tick();
                if (this._game != null)
                {
                    this._game.Tick(dt);
                }
            }
            catch (System.Exception exception)
            {
                Console.Error.WriteLine(exception);
                Console.Error.WriteLine(exception.StackTrace);
            }
        }

        private void LateUpdate()
        {
            try
            {
                if (this._game != null)
                {
                    this._game.LateTick(Time.deltaTime);
                }
            }
            catch (System.Exception exception)
            {
                Console.Error.WriteLine(exception);
                Console.Error.WriteLine(exception.StackTrace);
            }
        }

        private void OnDrawGizmos()
        {
            if (this._game != null)
            {
                this._game.OnDrawGizmos();
            }
        }

        private void OnApplicationFocus(bool focus)
        {
            if (this._game != null)
            {
                this._game.OnApplicationFocus(focus);
            }
        }

        private void OnApplicationPause(bool pause)
        {
            if (this._game != null)
            {
                this._game.OnApplicationPause(pause);
                // On resume the client asks the server for the system time, and only once a Game
                // exists.
                if (!pause)
                {
                    Client.Network.NetSender.Instance.Send_GetSystemTime();
                }
            }
        }

        private void OnApplicationQuit()
        {
            if (this._game != null)
            {
                this._game.Dispose();
            }
            this._uniqueMain.Dispose();
        }

        private void _InitSDKListener()
        {
            SystemApi api = new SystemApi();
            // Registers this GameObject's name with the system API so its messages reach
            // SystemMessageHandler.
            api.AddListenerGameObject(base.gameObject.name);
        }

        private void SystemMessageHandler(string text)
        {
            Console.WriteLine(string.Format("=================>>{0}:{1}", text, base.gameObject.name));
            MessageListenerManager.Instance.ProcessSystemMessage(text);
        }

        private void ExecuteQuickAction(string para)
        {
            Console.WriteLine("com.zalbevo.myjwzh://QuickAction->" + para);
            // The quick action runs one frame later on this behaviour's own coroutine, not on the
            // shared runner.
            base.StartCoroutine(this._CoExecuteQuickAction(para));
        }

        private IEnumerator _CoExecuteQuickAction(string para)
        {
            yield return null;
            For3DTouchManager touchManager = For3DTouchManager.Instance;
            touchManager.ExecuteQuickAction(para);
        }
    }
}
