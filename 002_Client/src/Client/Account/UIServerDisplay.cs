/*
 * Drives one server button in the selection window's server grid. Refresh binds it to a grid index
 * and a ServerInfo, filling in the name, status and new-server marker, and it hides the button
 * when the info is null. Chosen records which index the window has selected and swaps the button's
 * normal sprite: orange for the chosen button, green for the rest. A click reports the index back
 * to the window, and for a server that is not open it also shows a message box with that server's
 * hint. The lifecycle methods do nothing.
 */
using UnityEngine;
using Client.UI;
using Unique;
using Client.UI.Window;
using Unique.UIEngine;

namespace Client.Account
{
    public class UIServerDisplay : ITransformOwner<UIServerDisplay>
    {
        int _index = 0;
        /// <summary>
        /// Index the window last marked as chosen; compared with _index to pick the button sprite.
        /// </summary>
        int _choosenIndex = 0;
        Transform _transform;
        UIServerSelectWindow _window;
        ServerInfo _serverInfo = null;
        UIButton _buttonServer;
        UILabel _labelServerName;
        UILabel _labelServerStatus;
        Transform _spriteNewServer;

        public UIServerDisplay(Transform transform, UIServerSelectWindow window)
        {
            _transform = transform;
            _window = window;
            _buttonServer = _transform.GetComponent<UIButton>();
            _labelServerName = UITools.InitLabel("LabelServer", _transform, true, true, string.Empty);
            _labelServerStatus = UITools.InitLabel("Status", _transform, true, true, string.Empty);
            _spriteNewServer = _transform.DeepFindEx("SpriteNew");
            // Clicks are routed through the window's registry to _OnClickDisplay.
            _window.Register.onClick(_buttonServer.transform, _OnClickDisplay);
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

        public void Refresh(int index, ServerInfo serverInfo)
        {
            _index = index;
            _serverInfo = serverInfo;
            if (null != _serverInfo)
            {
                string name = ServerListFileTools.Instance.GetServerName(_serverInfo);
                // The label combines the server's show_id and its resolved name through the login
                // string's format.
                _labelServerName.SetTextEx(string.Format(Strings.UILogin.ChooseServerForSelect, _serverInfo.show_id, name));
                string status = ServerListFileTools.Instance.GetServerStatus(_serverInfo);
                _labelServerStatus.SetTextEx(status);
                if (null != _spriteNewServer)
                {
                    _spriteNewServer.SetActiveEx(_serverInfo.is_new);
                }
                // The sprite is applied again because the chosen index may have been set while
                // this display held a different index.
                _SetButtonChosen();
            }
            // A null server hides the whole button instead of leaving stale text on it.
            _transform.SetActiveEx(null != _serverInfo);
        }

        public void Chosen(int chosenServerIndex)
        {
            _choosenIndex = chosenServerIndex;
            _SetButtonChosen();
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        void _SetButtonChosen()
        {
            string waySprite = string.Empty;
            // For example, a display at index 3 with chosen index 3 gets "server-white-orange";
            // every other index gets "server-white-green".
            if (_index == _choosenIndex)
            {
                waySprite = _GetButtonSpriteName("推荐");
            }
            else
            {
                waySprite = _GetButtonSpriteName("满");
            }
            _buttonServer.SetNormalSpriteEx(waySprite);
        }

        void _OnClickDisplay(GameObject go)
        {
            // The window is told about the click before the open check, so an unopened server is
            // still selected as well as showing its hint.
            _window.ClickRightGridButton(_index);
            if (null != _serverInfo && !_serverInfo.is_open)
            {
                var configLocale = _window.LocaleConfig;
                MessageBox.Show(configLocale.hint.text, _serverInfo.not_open_hint, configLocale.ok.text);
                return;
            }
        }

        /// <summary>
        /// Maps a state key to a sprite name; any other key gives an empty string.
        /// </summary>
        string _GetButtonSpriteName(string way)
        {
            switch (way)
            {
                case "满" :
                    return "server-white-green";
                case "推荐":
                    return "server-white-orange";
            }
            return string.Empty;
        }
    }
}
