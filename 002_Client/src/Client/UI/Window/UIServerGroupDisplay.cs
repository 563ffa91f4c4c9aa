/*
 * Drives one group tab in the server selection window's group grid. Refresh binds the tab to an
 * index and a ServerGroupBase, shows the group's name and hides the tab when the group is null.
 * Chosen shows the Select sprite on the tab whose index matches and the UnSelect sprite on every
 * other tab. A click reports the tab's index to the window through ClickLeftGridButton.
 */
using UnityEngine;
using Unique.UIEngine;
using Unique;
using Client.UI.Window;
using Client.Account;

namespace Client.UI.Window
{
    public class UIServerGroupDisplay : ITransformOwner<UIServerGroupDisplay>
    {
        int _index = 0;
        Transform _transform;
        UIServerSelectWindow _window;
        UIButton _buttonTab;
        UISprite _spriteUnselect;
        UISprite _spriteSelect;
        UILabel _labelTab;

        public UIServerGroupDisplay(Transform transform, UIServerSelectWindow window)
        {
            _transform = transform;
            _window = window;
            _buttonTab = _transform.GetComponent<UIButton>();
            _labelTab = UITools.InitLabel("LabelServer", _transform, true, false, null);
            _spriteUnselect = UITools.InitSprite("UnSelect", _transform, true);
            _spriteSelect = UITools.InitSprite("Select", _transform, true);
            _window.Register.onClick(_buttonTab.transform, _OnClickDisplay);
        }

        public void OnDispose()
        {

        }

        public void OnShow()
        {

        }

        public void OnHide()
        {

        }

        public void OnTick(float deltatime)
        {

        }

        public void Refresh(int index, ServerGroupBase serverGroup)
        {
            _index = index;
            if (null != serverGroup)
            {
                // GetName reads the config on each call and can return an empty string when the
                // config is missing.
                string name = serverGroup.GetName();
                _labelTab.SetTextEx(name);
            }
            // A null group hides the tab, so unused tabs in the grid disappear.
            _transform.SetActiveEx(null != serverGroup);
        }

        public void Chosen(int chosenGroupIndex)
        {
            // For example, the tab at index 2 with chosen index 2 shows Select and hides UnSelect;
            // every other tab does the reverse.
            bool choosen = _index == chosenGroupIndex;
            _spriteSelect.SetActiveEx(choosen);
            _spriteUnselect.SetActiveEx(!choosen);
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        void _OnClickDisplay(GameObject go)
        {
            _window.ClickLeftGridButton(_index);
        }
    }
}
