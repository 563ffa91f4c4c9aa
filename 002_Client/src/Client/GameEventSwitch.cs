/*
 * Holds a single shared instance that, while being built, looks up FireEvent in the Lua table
 * UI.GameEvent.GameEvent and keeps it. FireEvent on the C# side forwards straight to
 * GameEventManager with Immediate usage.
 */
using UnityEngine;
using LuaInterface;
using Lua;

namespace Client
{
    /// 
    /// 里程碑事件(调用Lua)
    /// 
	[Wrappable]
	public class GameEventSwitch
	{
		public static readonly GameEventSwitch Instance = new GameEventSwitch();
		
		/// <summary>
		/// Event name sent to Lua FireEvent to show or hide the arena countdown.
		/// </summary>
		internal const string LuaEventArenaCountDownHideShow = "LuaEventArenaCountDownHideShow";

		private LuaFunction _luaFireEvent = null;
		
		private GameEventSwitch()
		{
			LuaTable table = LuaManager.Instance.GetLuaTable("UI.GameEvent.GameEvent");
			// If the table is not found, the field stays null and GetLuaFireEvent returns null.
			if (table != null)
			{
				_luaFireEvent = table.GetInstanceFunction("FireEvent");
			}
		}
        /// 
        /// 挂载跟踪C#事件
        /// 
		public void FireEvent(GameEventArgs args)
		{
			GameEventManager.Instance.FireEvent(args, GameEventManager.Usage.Immediate);
		}
		
		internal LuaFunction GetLuaFireEvent()
		{
			return _luaFireEvent;
		}
	}

}
