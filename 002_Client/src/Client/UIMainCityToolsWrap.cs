/*
 * Exposes three Lua-callable functions, each toggling one UI window. Register binds them under the
 * "UIMainCityTools" library name. Each call looks up its controller, loads and shows it if it is
 * not yet initialised, and otherwise flips its visibility.
 */
using System;
using LuaInterface;

namespace Client
{
    public static class UIMainCityToolsWrap
    {
		/// <summary>
		/// Pairs each name Lua calls with the static handler it runs, and Register passes this
		/// table on unchanged.
		/// </summary>
		static Lua.LuaMethod[] _methods = new Lua.LuaMethod[]
		{
			new Lua.LuaMethod("SwitchUISettings", SwitchUISettings),
			new Lua.LuaMethod("SwitchUIPet", SwitchUIPet),
			new Lua.LuaMethod("SwitchUIPetInfo", SwitchUIPetInfo),
		};
		public static void Register(IntPtr L)
		{
			Lua.LuaManager.RegisterLib(L, "UIMainCityTools", _methods);
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SwitchUISettings(IntPtr L)
		{
			var controller = GameUIControllerManager.Instance.GetController<Client.UI.Controller.UISettingsController>();
			if(controller != null)
			{
				// A controller that exists but is not initialised is loaded and shown rather than
				// toggled.
				if(!controller.Inited)
				{
					GameUIControllerManager.Instance.LoadOrShowController<Client.UI.Controller.UISettingsController>(true, null, null);
					return 0;
				}

				// Once initialised, each call alternates between hidden and shown, and a null
				// controller changes nothing.
				controller.Visible = !controller.Visible;
			}
			// Returning 0 tells Lua the function pushes no results.
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SwitchUIPet(IntPtr L)
		{
			var controller = GameUIControllerManager.Instance.GetController<Client.UI.Controller.UIPetsMainController>();
			if(controller != null)
			{
				if(!controller.Inited)
				{
					GameUIControllerManager.Instance.LoadOrShowController<Client.UI.Controller.UIPetsMainController>(true, null, null);
					return 0;
				}

				controller.Visible = !controller.Visible;				
			}
			return 0;
		}
		
		static bool _petDetailActive = false;
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SwitchUIPetInfo(IntPtr L)
		{
			var controller = GameUIControllerManager.Instance.GetController<Client.UI.Controller.UIPetInfoDetailController>();
			if(controller != null)
			{
				if(!controller.Inited)
				{
					GameUIControllerManager.Instance.LoadOrShowController<Client.UI.Controller.UIPetInfoDetailController>(true, null, null);
					return 0;
				}

				controller.Visible = !controller.Visible;
			}
			return 0;
		}
    }
}
