/*
 * Runs the right panel, which has six head buttons and a create-and-login button. Each head button
 * stands for one gender and look pair. Clicks send a head index from 0 to 5 to the window.
 * OnRefresh redraws each head's icon for the window's current career. It marks the head matching
 * the window's gender and look as pressed and shows its Chosen sprite. The mapping between head
 * index and gender and look is done by UIRoleTools, so this class only deals in indexes.
 */
namespace Client.UI.Window
{
    using Client.UI.Controller;

    using LanraRel.Bean;

    using Metadata;



    using Unique.UIEngine;

    using UnityEngine;

    public class UIRoleCreateRight
    {
        private UnityEngine.Transform _transform;

        private UIRoleCreateWindow _window;

        private UIButton[] _buttonLook;
        private UISprite[] _spriteChosen;
        private Unique.UIEngine.UISpriteDisplay[] _displayLook;

        public UIRoleCreateRight(UnityEngine.Transform transform, UIRoleCreateWindow window)
        {
            // The arrays have six slots, one for each of the head buttons Button1 to Button6.
            _buttonLook = new UIButton[6];
            _spriteChosen = new UISprite[6];
            _displayLook = new UISpriteDisplay[6];
            _transform = transform;
            _window = window;
            for (int i = 0; i < 6; ++i)
            {
                _buttonLook[i] = UITools.InitButton("Button" + (i + 1), transform, true);
                // Chosen and Icon are found under each button, not under the panel root.
                _spriteChosen[i] = UITools.InitSprite("Chosen", _buttonLook[i].transform, true); 
                var displaySprite = UITools.InitSprite("Icon", _buttonLook[i].transform, true);
                _displayLook[i] = new UISpriteDisplay(displaySprite);
            }
            _window._Register.onClick(_buttonLook[0].gameObject, _OnSelectSexLook0);
            _window._Register.onClick(_buttonLook[1].gameObject, _OnSelectSexLook1);
            _window._Register.onClick(_buttonLook[2].gameObject, _OnSelectSexLook2);
            _window._Register.onClick(_buttonLook[3].gameObject, _OnSelectSexLook3);
            _window._Register.onClick(_buttonLook[4].gameObject, _OnSelectSexLook4);
            _window._Register.onClick(_buttonLook[5].gameObject, _OnSelectSexLook5);
            // The create button is found by the name Button under the panel, separate from the
            // numbered head buttons.
            _window._Register.onClick(_transform, "Button", _OnClickCreateAndLogin);
        }

        public void OnDispose()
        {
        }

        public void OnTick(float deltaTime)
        {
        }

        public void OnRefresh()
        {
            _SetRoleHeads(_window.careerType);
            _SetRoleHeadChosen(_window.genderType, _window.look);
        }

        private void _SetRoleHeads(CareerType careerType)
        {
            for (int i = 0; i < 6; ++i)
            {
                GenderType genderType = UIRoleTools.GetGenderTypeByHeadIndex(i);
                int look = UIRoleTools.GetLookByHeadIndex(i);
                // SetRoleHead fills the head display and returns a sprite name, which is then set
                // as the button's normal sprite.
                string spriteName = UIRoleHeadUtility.SetRoleHead(_displayLook[i], careerType, genderType, look);
                _buttonLook[i].SetNormalSpriteEx(spriteName);
            }
        }

        private void _SetRoleHeadChosen(GenderType gender, int look)
        {
            // An index outside 0 to 5 leaves all six heads unselected.
            int index = UIRoleTools.GetHeadIndexByGenderTypeAndLook(gender, look);
            for (int i = 0; i < 6; ++i)
            {
                bool enabled = (index == i);
                UIButtonColor.State buttonState = enabled ? UIButtonColor.State.Pressed : UIButtonColor.State.Normal;
                // Example: index 3 puts the fourth button in Pressed and shows its Chosen sprite.
                // The other five get Normal with Chosen hidden.
                _buttonLook[i].SetState(buttonState, true);

                Unique.ExtendedComponent.SetActiveEx(_spriteChosen[i], enabled);
            }
        }

        private void _OnSelectSexLook0(UnityEngine.GameObject go)
        {
            _window._OnSelectHead(0);
        }
        private void _OnSelectSexLook1(UnityEngine.GameObject go)
        {
            _window._OnSelectHead(1);
        }
        private void _OnSelectSexLook2(UnityEngine.GameObject go)
        {
            _window._OnSelectHead(2);
        }
        private void _OnSelectSexLook3(UnityEngine.GameObject go)
        {
            _window._OnSelectHead(3);
        }
        private void _OnSelectSexLook4(UnityEngine.GameObject go)
        {
            _window._OnSelectHead(4);
        }
        private void _OnSelectSexLook5(UnityEngine.GameObject go)
        {
            _window._OnSelectHead(5);
        }

        private void _OnClickCreateAndLogin(UnityEngine.GameObject go)
        {
            _window._OnClickCreateAndLogin();
        }
    }
}
