/*
 * Prologue screen holding one mask sprite, found by resource ID during initialisation; show and
 * hide toggle the sprite. PlayUIPrologue fades the mask through the sprite's TweenAlpha, using
 * only the alpha channel of the two colours, for example from alpha 1 to 0 over 2 seconds.
 */
using Client.UI.Controller;
using UnityEngine;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{

    public class UIPrologueWindow : UIWindow<UIPrologueWindow, UIPrologueController>
    {
        private UISprite _maskSprite;

        protected override void _InitialiseImpl()
        {
            _maskSprite = _GetControlByResourceID<UISprite>(ControlResourceID.System_UI_Prologue_back);
        }

        protected override void _DisposeImpl()
        {
        }

        protected override void _OnShowImpl()
        {
            _maskSprite.SetActiveEx(true);
        }

        protected override void _OnHideImpl()
        {
            _maskSprite.SetActiveEx(false);
        }

        public void PlayUIPrologue(Color from, Color to, float duration)
        {
            // Assumes the mask carries a TweenAlpha component and that initialisation has already
            // run.
            TweenAlpha tween = _maskSprite.GetComponentEx(typeof(TweenAlpha)) as TweenAlpha;
            tween.from = from.a;
            tween.to = to.a;
            tween.duration = duration;
            tween.PlayForward();
        }
    }
}
