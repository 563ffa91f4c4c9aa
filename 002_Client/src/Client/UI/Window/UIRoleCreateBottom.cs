/*
 * Drives the bottom panel of role creation, which holds a career icon, a name input field and a
 * random-name button. The window calls OnRefresh to redraw the icon for its current career. Server
 * replies are passed to _HandleOnRandomNameReplied, which stores the name and writes it into the
 * input. The stored _randomName lets _AskRandomNameSoft tell whether the player has edited the
 * name, and only an untouched random name is replaced.
 */
namespace Client.UI.Window
{
    using Unique.UIEngine;

    public class UIRoleCreateBottom
    {
        private UnityEngine.Transform _transform;

        private UIRoleCreateWindow _window;

        private UIInput _inputName;
        private Unique.UIEngine.UISpriteDisplay _displayCareer;

        private string _randomName;//保存服务端返回的随机名
        private int _maxRoleNameCharacter;
        public UIRoleCreateBottom(UnityEngine.Transform transform, UIRoleCreateWindow window)
        {
            // Starts empty, matching the input's empty default text, so a soft request made before
            // any reply still fires while the field is blank.
            _randomName = string.Empty;
            _transform = transform;
            _window = window;

            UISprite indicator = UITools.InitSprite("Indicator", _transform, true);
            _displayCareer = new UISpriteDisplay(indicator);

            _inputName = UITools.InitInput("Input", _transform, true);
            _inputName.defaultText = string.Empty;
            // The random-name button is routed to the window instead of being handled in this
            // panel.
            _window._Register.onClick(_transform, "Button", _OnClickRandomName);
        }

        /// <summary>
        /// Passes the typed name through GetLimitedString and writes the result back to the field.
        /// When the second out flag is true, it looks up a localized hint in the Lua I18nManager
        /// instance and shows it.
        /// </summary>
        private void OnInputSubmit()
        {
            string value = _inputName.value; 
            bool isUtf8InputValid, isRealPlayerCharacterCounterValidCharacter;
            value = GameCheckRoleName.GetLimitedString(value, out isUtf8InputValid, out isRealPlayerCharacterCounterValidCharacter);
            _inputName.value = value;
            if (isRealPlayerCharacterCounterValidCharacter == true)
            {
                var func = Lua.LuaManager.Instance.GetLuaFunction("I18nManager");
                var table = func.CallFunc("Instance").GetObject() as LuaInterface.LuaTable;
                string text = table["value_changed_name"] as string;

                MessageHint.Show(text);
            }
        }

        public void OnDispose()
        {
        }

        public void OnTick(float deltaTime)
        {
        }

        public void OnRefresh()
        {
            _SetCareerIcon(_window.careerType);
        }

        public string GetInputName()
        {
            return _inputName.value;
        }
        private void _SetCareerIcon(CareerType careerType)
        {
            string atlasName, spriteName;
            // The atlas and sprite are looked up per career in the window's role config and then
            // loaded into the indicator's sprite display.
            _window.RoleConfig.GetCareerIcon(out atlasName, out spriteName, careerType);
            ExtendedUISpriteDisplay.LoadEx(_displayCareer, atlasName, spriteName);

        }

        private void _SetInputName(string name)
        {
            _inputName.value = name;
        }

        //@展示用户名
        public void _HandleOnRandomNameReplied(string name)
        {
            _randomName = name;
            _SetInputName(_randomName);
        }

        //强制刷新随机名
        public void _AskRandomNameHard()
        {
            // Asks regardless of what the input currently holds, unlike _AskRandomNameSoft.
            Account.Role role = Account.AccountManager.Instance.CurrentRole;
            role.AskGetRandomName();
        }

        //@改变性别的时候，如果没有改变名字，则刷新名字
        public void _AskRandomNameSoft()
        {
            // Comparing against the last server name keeps any name the player typed or edited.
            if (_inputName.value == _randomName)
            {
                Account.Role role = Account.AccountManager.Instance.CurrentRole;
                role.AskGetRandomName();
            }
        }
        private void _OnClickRandomName(UnityEngine.GameObject go)
        {
            _window._OnClickRandomName();
        }
    }
}
