using System;
using Unique.Web;

namespace Unique.UIEngine
{
    public partial class UIControllerManager
    {
        /// <summary>
        /// Gets (or creates) the controller of type UIControllerT and loads its window; onLoaded
        /// gets the controller once the window is there. The node tracks the load.
        /// </summary>
        public IWebNode LoadUI<UIControllerT>(Action<UIControllerT> onLoaded = null) where UIControllerT : UIControllerBase, new()
        {
            UIControllerT controller = GetController<UIControllerT>();
            if (controller == null)
            {
                return EmptyWebNode.Instance;
            }
            return controller.LoadUI(onLoaded == null ? null : delegate { onLoaded(controller); });
        }
    }
}
