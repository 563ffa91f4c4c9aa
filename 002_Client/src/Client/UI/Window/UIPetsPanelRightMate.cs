/*
 * Right-hand mate panel of the pet detail window. It shows the focused pet's head icon and four
 * mate bars, each given one required pet/star entry from the pet's PetMateTemplate. It reads the
 * focused pet from the owning window's singlePetInfo, so the window must set that field before
 * this panel refreshes. The window opens and closes this panel against the info panel. Choose
 * passes a selected index to every bar.
 */
using Client.Stock;
using Metadata;
using System;
using System.Collections.Generic;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetsPanelRightMate
    {
        private Transform _transform;
        private UIPetInfoDetailWindow _window;

        private UITextureDisplay _petHeadDisplay;
        private UIPetsMateBar[] _uiPetsMateBars;
        private bool _valid;

        public UIPetsPanelRightMate(Transform transform, UIPetInfoDetailWindow window)
        {
            // Four mate bars, matching Friend1 to Friend4 in the layout.
            _uiPetsMateBars = new UIPetsMateBar[4];

            _valid = true;
            // A null root leaves the panel invalid. Refresh and Choose then return early, and
            // OnOpen and OnClose do nothing because _transform stays null.
            if (transform == null)
            {
                _valid = false;
                return;
            }
            _transform = transform;
            _window = window;

            _InitSelf();
            _InitMates();
        }

        public void OnDispose()
        {
        }

        public void OnShow()
        {
            Refresh();
        }

        public void OnHide()
        {
        }

        public void OnOpen()
        {
            if (_transform != null)
            {
                Refresh();
                _transform.SetActiveEx(true);
            }
        }

        public void OnClose()
        {
            if (_transform != null)
            {
                _transform.SetActiveEx(false);
            }
        }

        public void OnTick(float deltaTime)
        {
        }

        /// <summary>
        /// 界面刷新
        /// </summary>
        public void Refresh()
        {
            _Refresh();
        }

        /// <summary>
        /// Every bar receives the same index so each can decide for itself whether it is the chosen
        /// one.
        /// </summary>
        public void Choose(int index)
        {
            if (!_valid)
            {
                return;
            }
            for (int i = 0; i < _uiPetsMateBars.Length; ++i)
            {
                _uiPetsMateBars[i].Chosen(index);
            }
        }
        #region 界面刷新

        /// <summary>
        /// 界面刷新
        /// </summary>
        private void _Refresh()
        {
            if (!_valid)
            {
                return;
            }

            SinglePetInfo singlePetInfo = _window.singlePetInfo;
            _SetSelf(singlePetInfo);
            _SetMates(singlePetInfo);
        }
        #endregion

        #region 自身刷新

        private void _InitSelf()
        {
            Transform imageTransform = _transform.DeepFindEx("IconMask/Icon");
            UITexture head = UITools.InitTexture("Icon", imageTransform, true);
            _petHeadDisplay = new UITextureDisplay(head);
        }

        private void _SetSelf(SinglePetInfo singlePetInfo)
        {
            // The icon uses the pet's resource texture path and quality; the last argument is true
            // for pets the player does not own.
            _petHeadDisplay.LoadEx(singlePetInfo.resourceTemplate.icon_texture_path, singlePetInfo.quality, !singlePetInfo.Owned);
        }
        #endregion

        #region 伙伴刷新
        private void _InitMates()
        {
            Transform root = _transform.DeepFindEx("Inheritance/Friends");
            for (int i = 0; i < _uiPetsMateBars.Length; ++i)
            {
                // Bars are looked up as Friend1 to Friend4 under Inheritance/Friends, one per
                // array slot.
                Transform t = root.DeepFindEx("Friend" + (i + 1).ToString());
                _uiPetsMateBars[i] = new UIPetsMateBar(i, t, _window, this);
            }
        }

        private void _SetMates(SinglePetInfo singlePetInfo)
        {
            PetMateTemplate template = MetadataManager.Instance.GetTemplate<PetMateTemplate>(singlePetInfo.PetId);
            List<RequirePetStar> requirePets = template.require_pets;

            for (int i = 0; i < _uiPetsMateBars.Length; ++i)
            {
                // Slots past the end of require_pets get null. For example, two requirements fill
                // bars 0 and 1, and bars 2 and 3 receive null.
                RequirePetStar require = (i < requirePets.Count) ? requirePets[i] : null;
                _uiPetsMateBars[i].OnRefresh(require);
            }
        }
        #endregion
    }
}
