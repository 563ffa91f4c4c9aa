/*
 * Shows mutation information for the focused pet. The pet is captured once at initialisation, and
 * a UIPetMutate view is built over the "Right" child. On each show the view is refreshed with the
 * pet's id and star. The close button closes the window through UIPetDetailLua.
 */
using Client.Stock;
using System;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetInfoMutateWindow : UIWindow<UIPetInfoMutateWindow, Controller.UIPetInfoMutateController>
    {
        private UIPetMutate _uiPetMutate;
        private SinglePetInfo _singlePetInfo;

        public UIEventRegister Register;

        public UIPetInfoMutateWindow() : base()
        {
            Register = new UIEventRegister();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            // The pet is read only here, so later shows keep using the pet focused when the window
            // was first initialised.
            _singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;
            _InitRight();

            UISprite buttonClose = UITools.InitSprite("icon_button_cha", _transform, true);
            Register.onClick(buttonClose, _OnClickButtonExit);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            _SetRight();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        public void Tick(float deltaTime)
        {
        }

        private void _InitRight()
        {
            Transform root = _transform.DeepFindEx("Right");

            _uiPetMutate = new UIPetMutate(root);
        }

        private void _SetRight()
        {
            // Without a focused pet the view keeps its previous content and an error is logged.
            if (_singlePetInfo == null)
            {
                global::Console.Error.WriteLine("_singlePetInfo为空");
                return;
            }

            int id = _singlePetInfo.PetId;
            // A pet without Detail is treated as star 0.
            int star = (_singlePetInfo.Detail == null) ? 0 : _singlePetInfo.Detail.star;
            _uiPetMutate.Refresh(id, star);
        }

        private void _OnClickButtonExit(GameObject gameobject)
        {
            UIPetDetailLua.SwitchUIPetInfoMutate(false);
        }
    }
}
