/*
 * Lua-wrappable bridge that creates the shared pet detail top display in Lua for the vice star
 * window, attaches and detaches it, and exposes methods it can call. Construction loads the
 * display script, takes its table and calls New with the window transform; the key it reports is
 * the window's name.
 */
using UnityEngine;
using LuaInterface;
using Client.Stock;
using Unique.UIEngine;

using Client.UI.Window;

namespace Client.UI.Window
{
    [Lua.Wrappable]
    public class UIConstellationViceStarTop
    {
        private LuaInterface.LuaTable _luaPetDetailTop;
        private UIPetConstellationViceStarWindow _window;

        public UIConstellationViceStarTop(UIPetConstellationViceStarWindow window)
        {
            _window = window;

            LuaFunction _InitUIPetDetailTopDisplay = Lua.LuaManager.Instance.GetLuaFunction("Lua/Client/UIPet/PetDetailTopDisplayLua");
            LuaTable luaDisplayScripts = _InitUIPetDetailTopDisplay.CallFunc("PetDetailTopDisplayLua").GetObject() as LuaInterface.LuaTable;
            LuaFunction luaInit = luaDisplayScripts.GetFunction("New");
            _luaPetDetailTop = luaInit.CallFunc(window.transform).GetObject() as LuaTable;
        }

        public void AttachTopDisplay()
        {
            // The Lua instance is passed as self together with this object.
            _luaPetDetailTop.GetFunction("AttachTopDisplay").CallAction(_luaPetDetailTop, this);
        }

        public void DetachTopDisplay()
        {
            _luaPetDetailTop.GetFunction("DetachTopDisplay").CallAction(_luaPetDetailTop);
        }

        /// <summary>
        /// 获取显示用的公共ID
        /// </summary>
        public string getTopCommonKey()
        {
            return _window.name;
        }

        /// <summary>
        /// 显示的具体方式
        /// </summary>
        public void onAttachTopDisplay()
        {
        }

        public void onClickExitButton()
        {
            // Exit closes the exchange view first, then leaves exchange mode if the window is in
            // it, and closes the whole window only otherwise.
            UIPetConstellationLua.SwitchUIPetConstellationViceStarExchange(false);

            if (_window.ExchangeMode)
            {
                UIPetConstellationLua.SetExchangeMode(false);
            }
            else
            {
                _window.CloseWindow();
            }
        }
    }
}
