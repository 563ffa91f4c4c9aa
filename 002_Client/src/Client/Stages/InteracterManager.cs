/*
 * Keeps a list of registered interacters and, on every Tick driven by ClientStageManager, tells a
 * Lua UI controller which one can be interacted with. The first interacter in registration order
 * whose CheckInteractive returns true wins, and SetInteractMonster is sent only when that choice
 * changes. When none qualifies, ClearInteract is sent once. A single instance is built by the
 * static constructor.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Client.UI;
using Client.UI.Controller;
using Unique.UIEngine;
using Client.StageUnits;
using Metadata;
using Unique;

namespace  Client.Stages
{
	public class InteracterManager : IDisposable, ITickable
	{
		Interacter curInteracter;
		LuaTable _luaUIController;
		public InteracterManager()
		{
			_interacterList = new List<Interacter>();
		}
		
		private void _GetLuaUIController()
		{
			// Calls the Lua table's GetInstance with "Normal" and keeps the returned table as the
			// controller.
			var t = Lua.LuaManager.Instance.GetLuaTable("Script/UI/UIProxyController.lua");
			if(t != null)
			{		
				var m = t["GetInstance"] as LuaFunction;
				if(m != null)
				{	
					var instanceTable =m.CallFunc("Normal");
					_luaUIController = instanceTable.GetObject() as LuaTable;
				}
			}
		}
		
		public void Tick(float deltaTime)
		{
            _SetInteracter();
		}
		
		private void _SetInteracter()
		{
			// Retried on every tick until the Lua controller is available. Until then the tick
			// does nothing.
			if(_luaUIController == null)
			{
				_GetLuaUIController();
				if(_luaUIController == null)
				{
					return;
				}
			}
			// Earlier registrations take priority; the loop returns at the first interacter that
			// is interactive.
			foreach(var interacter in _interacterList)
			{
				if(interacter.CheckInteractive())
				{
					if(curInteracter != interacter)
					{
						curInteracter = interacter;
						var func = _luaUIController["SetInteractMonster"] as LuaFunction;
						if(func != null)
						{
							func.CallAction(_luaUIController, curInteracter);
						}
					}
					return;
				}
			}
			// ClearInteract is sent only on the change from having an interacter to having none.
			if(curInteracter != null)
			{
				curInteracter = null;
				var func = _luaUIController["ClearInteract"] as LuaFunction;
				if(func != null)
				{
					func.CallAction(_luaUIController);
				}
				
			}
		}
		
		public void Dispose()
		{
			_interacterList.Clear();
		}
		
		private List<Interacter> _interacterList;
		
		public void RegisterInteracter(Interacter interacter)
		{
			// Registering the same interacter twice keeps a single entry.
			if(!_interacterList.Contains(interacter))
			{
				_interacterList.Add(interacter);
			}
			
		}
		
		public void RemoveInteracter(Interacter interacter)
		{
			_interacterList.Remove(interacter);
		}
		
		private static InteracterManager _instance;
		
		public static InteracterManager Instance
		{
			get{return _instance;}
		}
		
		static InteracterManager()
		{
			_instance = new InteracterManager();
		}
	}
}
