/*
 * Makes Client.UI.UIStaticGrid usable from Lua scripts. Register builds a table of callable
 * methods and a table of property accessors, then hands both to LuaManager.RegisterLib under the
 * type's full name. Each callback gets the Lua state, reads its arguments from the Lua stack
 * (index 1 is the grid instance), converts them with LuaManager helpers, calls the C# member and
 * returns how many values it pushed back. Overloaded methods pick a branch by argument count, and
 * an unmatched count raises a Lua error that has the count appended. Lua cannot construct a grid,
 * so instances must be created on the C# side and pushed in.
 */
namespace Lua.AutoWrap
{
	using System;
	using UnityEngine;
	using Lua;
	using LuaInterface;
	public class UIStaticGridWrap
	{
		public UIStaticGridWrap()
		{
		}


		/// <summary>
		/// Run once per Lua state to make the type visible. Method and field names come from the
		/// string lookup calls, and System.Object is passed as the parent type.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881622), AttachToPanel), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881652), DetachFromPanel), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(117108), Load), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881686), SelectItem), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881710), UnselectItem)
			};
			
			// WrapGrid gets both accessors, but CellPrefab is registered with a null setter, so it
			// is read-only from Lua.
			LuaField[] fields = new LuaField[]{
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881738), get_WrapGrid, set_WrapGrid), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881758), get_CellPrefab, null)
			};
			
			LuaManager.RegisterLib(L, "Client.UI.UIStaticGrid", typeof(Client.UI.UIStaticGrid), regs, fields, typeof(System.Object));
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// Always raises, so a constructor call from Lua fails. luaL_error does not return
			// normally, and the return 0 only satisfies the C# signature.
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881782));
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.UI.UIStaticGrid));
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int AttachToPanel(IntPtr L)
		{
			// The count includes the instance, so grid:AttachToPanel(panel) arrives as 2 and takes
			// the first branch.
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				UIPanel _panel = (UIPanel)LuaManager.GetNetObject(L, 2);
				{
					// The two-argument form uses a mask of 0.
					gen_to_be_invoked.AttachToPanel(_panel, 0);
					
					
				}
				return 0;
			}
			else if (count == 3)
			{
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				UIPanel _panel = (UIPanel)LuaManager.GetNetObject(L, 2);
				int mask = (int)LuaManager.GetNumber(L, 3);
				{
					gen_to_be_invoked.AttachToPanel(_panel, mask);
					
					
				}
				return 0;
			}
			else if (count == 5)
			{
				// Five arguments add column and row counts after the mask. Four arguments match no
				// branch and fall through to the error.
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				UIPanel _panel = (UIPanel)LuaManager.GetNetObject(L, 2);
				int mask = (int)LuaManager.GetNumber(L, 3);
				int _cols = (int)LuaManager.GetNumber(L, 4);
				int _rows = (int)LuaManager.GetNumber(L, 5);
				{
					gen_to_be_invoked.AttachToPanel(_panel, mask, _cols, _rows);
					
					
				}
				return 0;
			}
			// The message gets the raw count appended; for example, a call with 4 arguments ends
			// in "4".
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881916) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DetachFromPanel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				{
					gen_to_be_invoked.DetachFromPanel();
					
					
				}
				return 0;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882046) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Load(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				// If no function was supplied, arg2 is null and Load receives a null callback.
				// Otherwise the closure keeps arg2 and passes the grid to the Lua function each
				// time the C# side invokes the action.
				LuaFunction arg2 = LuaManager.GetFunction(L, 2);
				{
					Unique.Web.IWebNode gen_ret = gen_to_be_invoked.Load(arg2 == null ? null : new Action<Client.UI.UIStaticGrid>(delegate(Client.UI.UIStaticGrid p0)
					{
						arg2.CallAction(p0);
					}));
					// The IWebNode from Load goes back to Lua as the one result.
					LuaManager.Push(L, gen_ret);
					return 1;
				}
				
				
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882180) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SelectItem(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				Transform _item = (Transform)LuaManager.GetNetObject(L, 2);
				{
					gen_to_be_invoked.SelectItem(_item);
					
					
				}
				return 0;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882292) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int UnselectItem(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// One argument calls the overload without an item, and two pass a Transform naming the
			// item to unselect.
			if (count == 1)
			{
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				{
					gen_to_be_invoked.UnselectItem();
					
					
				}
				return 0;
			}
			else if (count == 2)
			{
				Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)LuaManager.GetNetObject(L, 1);
				Transform _item = (Transform)LuaManager.GetNetObject(L, 2);
				{
					gen_to_be_invoked.UnselectItem(_item);
					
					
				}
				return 0;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882416) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_WrapGrid(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			// A null instance raises before the cast below, so the cast never sees null.
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882544));
			}
			
			Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)o;
			
			LuaManager.Push(L, gen_to_be_invoked.WrapGrid);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_WrapGrid(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882624));
			}
			
			Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)o;
			// Setters read the new value from stack index 3, and index 2 is not used. An object of
			// another type makes the cast throw InvalidCastException.
			gen_to_be_invoked.WrapGrid = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CellPrefab(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882704));
			}
			
			Client.UI.UIStaticGrid gen_to_be_invoked = (Client.UI.UIStaticGrid)o;
			
			LuaManager.Push(L, gen_to_be_invoked.CellPrefab);
			return 1;
		}
		
		
	}
}
