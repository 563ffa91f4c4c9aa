/*
 * Gives C# and Lua one shared object for item tip UI events, plus a way to set a label on the Lua
 * tip controller. The single instance carries two click events that other code subscribes to and
 * that the Fire methods raise. The static methods fetch the controller through the Lua UI table on
 * every call.
 */
using Lua;
using LuaInterface;
using UnityEngine;
using UnityUtility;

namespace Client
{
    namespace LuaDelegate
    {
        /// <summary>
        /// 物品提示界面事件派发
        /// </summary>
        [global::Lua.Wrappable]
        public class UITipsDelegate
        {
            /// <summary>
            /// Created along with the type, so Instance never returns null and all subscribers
            /// attach to this one object.
            /// </summary>
            private static UITipsDelegate _instance = new UITipsDelegate();

            public event global::UIEventListener.VoidDelegate OnConsumeTipsUseBtnClicked;

            public event global::UIEventListener.VoidDelegate OnConsumeTipsAirTicketClicked;

            public static UITipsDelegate Instance
            {
                get
                {
                    return _instance;
                }
            }

            public static LuaTable GetUITipsController()
            {
                LuaTable uiTable = LuaManager.Instance.GetLuaTable(Singleton<LocaleManager>.Instance.GetText(11548));
                LuaFunction func = uiTable[Singleton<LocaleManager>.Instance.GetText(11942)] as LuaFunction;
                // The controller is fetched anew on each call; a result that is not a table comes
                // back as null.
                return func.CallFunc(Singleton<LocaleManager>.Instance.GetText(57410), true).GetObject() as LuaTable;
            }

            public static void SetConsumeTipsLimitLabel(string text)
            {
                // Null becomes an empty string, so the Lua function always receives a string.
                text = text ?? string.Empty;
                LuaTable controller = GetUITipsController();
                LuaFunction func = controller[Singleton<LocaleManager>.Instance.GetText(57476)] as LuaFunction;
                // The controller goes first as self; a missing controller or function throws
                // before this call.
                func.CallAction(controller, text);
            }

            public void Fire_OnConsumeTipsUseBtnClicked(GameObject go)
            {
                // The null check skips raising the event when nobody has subscribed.
                if (OnConsumeTipsUseBtnClicked != null)
                {
                    OnConsumeTipsUseBtnClicked(go);
                }
            }

            public void Fire_OnConsumeTipsAirTicketClicked(GameObject go)
            {
                if (OnConsumeTipsAirTicketClicked != null)
                {
                    OnConsumeTipsAirTicketClicked(go);
                }
            }
        }
    }
}
