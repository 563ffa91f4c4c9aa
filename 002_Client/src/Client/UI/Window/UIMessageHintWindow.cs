/*
 * Window for floating message text. On init it finds the root transform that spawned items are
 * parented under and a template object, then builds a pool of UIMessageHint from that template. It
 * hides the template so only spawned copies are visible. Disposing the window disposes the pool
 * and clears the reference, so the controller must not spawn or recycle items afterwards.
 */
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIMessageHintWindow : UIWindow<UIMessageHintWindow, Controller.UIMessageHintController>
    {
        public MBGameObjectPool<UI.Controller.UIMessageHint> MsgtextPool
        {
            get;
            private set;
        }

        public Transform MsgtextRoot
        {
            get;
            private set;
        }

        protected override void _InitialiseImpl()
        {
            MsgtextRoot = _GetControlByResourceID<Transform>((int)ResId.GTRANS_DAMAGE_TEXT);

            Transform msgtextConfig = _GetControlByResourceID<Transform>((int)ResId.GTRANS_);
            MsgtextPool = new MBGameObjectPool<UI.Controller.UIMessageHint>(msgtextConfig.gameObject, false);
            msgtextConfig.gameObject.SetActive(false);
        }

        protected override void _DisposeImpl()
        {
            if (MsgtextPool != null)
            {
                MsgtextPool.Dispose();
                MsgtextPool = null;
            }
        }

        protected override void _OnShowImpl()
        {
        }

        protected override void _OnHideImpl()
        {
        }
    }
}
