/*
 * Builds the left panel's four career buttons (Button1 to Button4) and an exit button. Each career
 * click becomes a career index from 0 to 3 that is passed to the window. OnRefresh highlights the
 * button matching the window's careerIndex by switching the activate objects of each button's
 * UIToggledObjects on or off. The fourth button is hidden when unfinished systems are to be
 * hidden, but its click handler is still registered.
 */
namespace Client.UI.Window
{
    using Client.UI.Controller;

    using LanraRel.Bean;

    using Metadata;

    using System.Collections.Generic;
    using Unique.UIEngine;

    public class UIRoleCreateLeft
    {
        private UnityEngine.Transform _transform;

        private UIRoleCreateWindow _window;

        private UIButton[] _buttonCareer;
        private UIToggledObjects[] _toggleobjects;

        public UIRoleCreateLeft(UnityEngine.Transform transform, UIRoleCreateWindow window)
        {
            _buttonCareer = new UIButton[4];
            _toggleobjects = new UIToggledObjects[4];
            _transform = transform;
            _window = window;
            for (int i = 0; i < 4; ++i)
            {
                _buttonCareer[i] = UITools.InitButton("Button" + (i + 1), transform, true);
                // Each button's UIToggledObjects supplies the objects that mark that button as
                // chosen.
                _toggleobjects[i] = _buttonCareer[i].GetComponent(typeof(UIToggledObjects)) as UIToggledObjects;
            }
            // Only the fourth career can be hidden this way.
            if (LocalizationManager.isHideNotFinishedSystems() && _buttonCareer[3] != null)
            {
                Unique.ExtendedGameObject.SetActiveEx(_buttonCareer[3].gameObject, false);
            }
            _window._Register.onClick(_buttonCareer[0].gameObject, _OnSelectCareer0);
            _window._Register.onClick(_buttonCareer[1].gameObject, _OnSelectCareer1);
            _window._Register.onClick(_buttonCareer[2].gameObject, _OnSelectCareer2);
            _window._Register.onClick(_buttonCareer[3].gameObject, _OnSelectCareer3);
            _window._Register.onClick(_transform, "Exit", _OnClickExit);
        }

        public void OnDispose()
        {
        }

        public void OnTick(float deltaTime)
        {
        }

        public void OnRefresh()
        {
            _SetCareerChooseSprite(_window.careerIndex);
        }

        public void _SetCareerChooseSprite(int careerIndex)
        {
            // Example: careerIndex 2 activates the third button's objects and deactivates the
            // other three. An index outside 0 to 3 deactivates all four.
            for (int i = 0; i < 4; ++i)
            {
                bool active = careerIndex == i ? true : false;
                _SetUIToggledObjectsActive(_toggleobjects[i], active);
            }
        }

        private void _OnSelectCareer0(UnityEngine.GameObject go)
        {
            _window._OnSelectCareer(0);
        }
        private void _OnSelectCareer1(UnityEngine.GameObject go)
        {
            _window._OnSelectCareer(1);
        }
        private void _OnSelectCareer2(UnityEngine.GameObject go)
        {
            _window._OnSelectCareer(2);
        }
        private void _OnSelectCareer3(UnityEngine.GameObject go)
        {
            _window._OnSelectCareer(3);
        }
        private void _OnClickExit(UnityEngine.GameObject go)
        {
            _window._OnClickExit();
        }

        private void _SetUIToggledObjectsActive(UIToggledObjects uiToggledObjects, bool active)
        {
            List<UnityEngine.GameObject> objects = uiToggledObjects.activate;
            // The count is read once before the loop, and the list is not changed while iterating.
            for(int i=0,count=objects.Count;i<count;++i)
            {
                Unique.ExtendedGameObject.SetActiveEx(objects[i],active);
            }
        }
    }
}
