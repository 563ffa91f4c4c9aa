/*
 * Keeps a small tip window floating over the gadget the player can currently interact with. Each
 * Tick reads the interact controller's current object. While that object resolves to a Gadget
 * stage unit, the window is shown and repositioned every frame; otherwise it is hidden. Visible is
 * written only when it changes.
 */
using UnityEngine;
using Client.Stages;
using Client.StageUnits;
using Metadata;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIGadgetTipController : UIController<UIGadgetTipWindow, UIGadgetTipController>, Unique.IVisible
    {
        protected override string _WindowResource
        {
            get { return UIControllerName.GadgetTipWindow; }
        }

        public override void Tick(float deltaTime)
        {
            ObjectData objData = InteractController.Instance.InteractiveObject;
            Client.StageUnits.Gadget gadget = null;
            if (objData != null && (gadget = GameStageUnitManager.Instance.GetStageUnit(objData) as Client.StageUnits.Gadget) != null)
            {
                if (!Visible)
                {
                    Visible = true;
                }

                _UpdateWindowPosition(gadget);
            }
            else
            {
                if (Visible)
                {
                    Visible = false;
                }
            }

            base.Tick(deltaTime);
        }

        private void _UpdateWindowPosition(Client.StageUnits.Gadget gadget)
        {
            if (Camera.main != null)
            {
               // The anchor sits above the gadget by its title height. It is projected to screen
               // space by the main camera, then back into world space by the UI camera for the
               // window's layer, with depth 0.
               Vector3 top = AIHelper.GetPositionEx(gadget)
                                                         + Vector3.up * (gadget.TitleHeight);
                top = Camera.main.WorldToScreenPoint(top);
                Camera targetCamera = UICameraManager.Instance.GetUICamera((UILayer)_window.gameObject.layer);

                _window.transform.position = targetCamera.ScreenToWorldPoint(new Vector3(
                        top.x,
                        top.y,
                        0
                    ));
            }
        }
    }
}
