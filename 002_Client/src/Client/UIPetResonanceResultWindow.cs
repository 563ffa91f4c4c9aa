/*
 * Shows the result of a pet resonance change as two blocks side by side, the before state on the
 * left and the after state on the right. Initialisation loads the pet locale text config, builds
 * both blocks and wires the close button. Every show re-reads the from and to resonance ids from
 * UIPetManager and refreshes the blocks.
 */
using UnityEngine;
using Client.UI.Controller;
using Lua;
using Unique;
using Unique.UIEngine;
using Metadata;

namespace Client
{
    namespace UI.Window
    {
        public class UIPetResonanceResultWindow : UIWindow<UIPetResonanceResultWindow, UIPetResonanceResultController>
        {
            /// <summary>
            /// Public so both blocks can read their title formats from it when they refresh; it is
            /// loaded in _InitialiseImpl.
            /// </summary>
            public UIPetLocaleConfig LocaleConfig;

            private UIPetResonanceResultBlock _leftBlock;
            private UIPetResonanceResultBlock _rightBlock;
            private UIEventRegister _register;
            public UIPetResonanceResultWindow()
            {
                _register = new UIEventRegister();
            }

            protected override void _InitialiseImpl()
            {
                base._InitialiseImpl();
                LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>(false);

                Transform trfLeft = _transform.DeepFindEx("Left");
                _leftBlock = new UIPetResonanceResultBlock(trfLeft, this, UIPetResonanceResultBlock.BlockEnum.Left);

                Transform trfRight = _transform.DeepFindEx("Right");
                _rightBlock = new UIPetResonanceResultBlock(trfRight, this, UIPetResonanceResultBlock.BlockEnum.Right);

                Transform trfBtnClose = _transform.DeepFindEx("Button");
                _register.onClick(trfBtnClose.gameObject, _OnClickButtonExit);
     
            }

            protected override void _DisposeImpl()
            {
                base._DisposeImpl();
            }

            protected override void _OnShowImpl()
            {
                base._OnShowImpl();
                // Refreshing on every show, and not only on initialise, keeps the blocks in step
                // with the latest ids each time the window reopens.
                _OnRefresh();
            }

            protected override void _OnHideImpl()
            {
                base._OnHideImpl();
            }


            private void _OnRefresh()
            {
                int leftResonanceIdBefore = UIPetManager.Instance.FromResonanceId;
                int leftResonanceIdAfter = UIPetManager.Instance.ToResonanceId;
                _leftBlock.OnRefresh(leftResonanceIdBefore);
                _rightBlock.OnRefresh(leftResonanceIdAfter);
            }

            private void _OnClickButtonExit(GameObject gameobject)
            {
                // Closing goes through the Lua side rather than hiding this window directly.
                UIPetsMainLua.SwitchUIPetsResonanceResult(false);
            }

        }

    }

}
