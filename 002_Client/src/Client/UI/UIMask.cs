/*
 * Static, reference-counted loading mask. Each show raises Count and each Hide lowers it. The
 * Count setter clamps at zero and toggles the UIMaskController's visibility, so the mask stays up
 * until every show has been matched. The web node overloads instead start a coroutine that raises
 * the count, waits until the node or group is done or killed, and lowers it again. Hint texts come
 * from the locale config, which is fetched lazily, as is the controller.
 */
using System.Collections;
using System.Collections.Generic;
using Client.UI.Controller;
using Metadata;
using Unique;
using Unique.UIEngine;
using Unique.Web;

namespace Client.UI
{
    /// <summary>
    /// 在UI上实现遮罩功能，阻挡用户输入,遮罩ICON和提示会在一定时间后自动隐藏
    /// </summary>

    [Lua.Wrappable]
    public static class UIMask
    {
        private static UIConnectLocaleConfig _localeConfig;
        private static UIMaskController _controller;
        private static int _count;
        public static bool OpenMaskStackInfo = false;
        /// <summary>
        /// Read by UIMaskWindow when it is shown and on every tick. It decides whether the delayed
        /// full loading panel is used.
        /// </summary>
        public static MaskModeEnum MaskMode = MaskModeEnum.Common;
        public static void SetMaskMode(MaskModeEnum maskMode)
        {
            MaskMode = maskMode;
        }
        /// <summary>
        /// 展示加载遮罩界面
        /// </summary>
        /// <param name="content">自行设置提示信息</param>
        public static void Show(string content)
        {
            _Show();
            _SetLabel(content);
        }

        /// <summary>
        /// 展示加载遮罩界面
        /// </summary>
        public static void Show()
        {
            _Show();
            _SetLabel(localeConfig == null ? string.Empty : localeConfig.connecting_text);
        }

        /// <summary>
        /// 展示加载遮罩界面
        /// </summary>
        /// <param name="webNode">正在下载的节点</param>
        public static void Show(IWebNode webNode)
        {
            // A null node or one already done leaves Count unchanged; only the label is set.
            if (webNode != null && !webNode.isDone)
            {
                CoroutineManager.StartCoroutine(_CoWaitLoaded(webNode));
            }
            _SetLabel(localeConfig == null ? string.Empty : localeConfig.reconnect_hint6);

        }
        /// <summary>
        /// 展示加载遮罩界面
        /// </summary>
        /// <param name="preloader">正在下载的预加载节点</param>
        public static void Show(WebNodePreloader preloader)
        {
            var text = localeConfig == null ? string.Empty : localeConfig.reconnect_hint7;
            // With no preloader or no nodes, no coroutine runs and only the label changes.
            if (preloader != null)
            {
                var nodes = preloader.GetNodes();
                if (nodes.Count > 0)
                {
                    // All the preloader's nodes are wrapped into one group, so a single coroutine
                    // waits for them together.
                    var list = new List<IWebNode>(nodes);
                    var group = WebManager.CreateWebGroup(list);
                    CoroutineManager.StartCoroutine(_CoWaitLoaded(group));
                }
            }

            _SetLabel(text);
        }

        static IEnumerator _CoWaitLoaded(IWebNode webNode)
        {
            _Show();
            while (!webNode.isDone && !webNode.isKilled)
                yield return null;
            // Balances the _Show at the start of this same coroutine.
            Hide();
        }
        static void _Show()
        {
            Count++;
        }
        public static void Hide()
        {
            Count--;
        }
        static void _SetLabel(string content = null)
        {
            if (_CheckController() == true)
            {
                // Null or empty content falls back to loading_text, so Show() without a
                // connecting_text still shows a loading hint.
                if (string.IsNullOrEmpty(content))
                    if (localeConfig != null)
                        content = localeConfig.loading_text;
                _controller.SetLabel(content);
            }
        }
        static void _SetVisible(bool visible)
        {
            if (_CheckController() == true)
            {
                if (_controller.Visible != visible)
                    _controller.Visible = visible;
            }
        }
        static bool _CheckController()
        {
            if (_controller == null)
            {
                _controller = UIControllerManager.Instance.GetController<UIMaskController>();
                // A failed lookup is not cached, so the next call tries again.
                if (_controller == null)
                {
                    Console.Error.WriteLine("UIMaskWindow is not loaded.");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 设置提示字符
        /// </summary>
        /// <param name="text"></param>
        public static void SetText(string text)
        {
            _SetLabel(text);
        }
        public static int Count
        {
            get { return _count; }
            set
            {
                _count = value;
                // Example: two Show calls give 2. One Hide leaves 1 and the mask still visible.
                // Two more Hides give -1, which is clamped to 0 and hides the mask.
                if (_count <= 0)
                {
                    _count = 0;
                    _SetVisible(false);
                }
                else
                {
                    _SetVisible(true);
                }
            }
        }
        static UIConnectLocaleConfig localeConfig
        {
            get
            {
                if (_localeConfig == null)
                {
                    // A null result is not cached either, so the getter asks again on the next
                    // access.
                    _localeConfig = MetadataManager.Instance.GetConfig<UIConnectLocaleConfig>(false);
                }
                return _localeConfig;
            }
        }
    }
}
