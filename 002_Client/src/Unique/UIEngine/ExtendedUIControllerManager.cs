using System;
using Unique.Web;

namespace Unique.UIEngine
{
    public static class ExtendedUIControllerManager
    {
        /// <summary>
        /// Gets (or creates) the controller of type UIControllerT and loads its window; onLoaded
        /// gets the controller once the window is there. The node tracks the load.
        /// </summary>
        public static IWebNode LoadUI<UIControllerT>(this UIControllerManager manager, Action<UIControllerT> onLoaded = null) where UIControllerT : UIControllerBase, new()
        {
            UIControllerT controller = manager.GetController<UIControllerT>();
            if (controller == null)
            {
                return EmptyWebNode.Instance;
            }
            return controller.LoadUI(onLoaded == null ? null : (Action)delegate { onLoaded(controller); });
        }
    }
}
