/*
 * Exposes Client.Chat.UIChatTable to Lua. Register builds a table of static callbacks and passes
 * it to LuaManager.RegisterLib, with UnityEngine.MonoBehaviour given as the base type. Each
 * callback counts the values on the Lua stack, takes the table instance from slot 1 and any
 * further arguments from later slots, calls the matching instance member, and pushes a result if
 * there is one. Lua functions passed in are wrapped in C# delegates that call back into Lua. The
 * event "add" callbacks return their delegate so Lua can later pass that same object to the
 * matching "remove" callback.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Stateless holder for the static glue functions; every member is static apart from the empty
	/// constructor.
	/// </summary>
	public class UIChatTableWrap
	{
		public UIChatTableWrap()
		{
		}
		
		/// <summary>
		/// Must run against a given Lua state before any Lua script can use
		/// "Client.Chat.UIChatTable" there.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// The three events are exposed as paired "__add_" and "__remove_" functions rather
			// than as fields, because subscribing needs a delegate built on the C# side.
			LuaMethod[] methods = new LuaMethod[]{
				//Register functions
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__add_CalculateBounds", add_CalculateBounds),
				new LuaMethod("__add_OnDragFinished", add_OnDragFinished),
				new LuaMethod("__add_OnRefreshChild", add_OnRefreshChild),
				new LuaMethod("__remove_CalculateBounds", remove_CalculateBounds),
				new LuaMethod("__remove_OnDragFinished", remove_OnDragFinished),
				new LuaMethod("__remove_OnRefreshChild", remove_OnRefreshChild),
				new LuaMethod("AddItem", AddItem),
				new LuaMethod("Clear", Clear),
				new LuaMethod("GetChildTemplate", GetChildTemplate),
				new LuaMethod("GoToBottom", GoToBottom),
				new LuaMethod("GoToIndex", GoToIndex),
				new LuaMethod("Init", Init),
				new LuaMethod("IsBottom", IsBottom),
				new LuaMethod("Refresh", Refresh),
				new LuaMethod("Release", Release),
				new LuaMethod("RemoveIndex", RemoveIndex),
				new LuaMethod("Reposition", Reposition),
				new LuaMethod("ResetAllItem", ResetAllItem),
				new LuaMethod("ResizeItem", ResizeItem),
				new LuaMethod("SetChildPrefab", SetChildPrefab),
				new LuaMethod("SmoothToBottom", SmoothToBottom),
			};
			
			// Empty, so Lua sees no fields or properties of the table, only the functions listed
			// above.
			LuaField[] fields = new LuaField[]{
			};
			
			// The final argument names the base type, presumably so MonoBehaviour members
			// registered elsewhere are reachable from this type too.
			LuaManager.RegisterLib(L, "Client.Chat.UIChatTable", typeof(Client.Chat.UIChatTable), methods, fields, typeof(UnityEngine.MonoBehaviour));
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop returns the number of values on the stack, which here is the argument
			// count; New accepts only zero.
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				var obj = new Client.Chat.UIChatTable();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				// The count is appended directly to the method name, so a call with one argument
				// reports "...UIChatTable.New1"; the same pattern is used in every method below.
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.New" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Ignores any arguments and returns the System.Type object itself, not an instance.
			LuaManager.Push(L, typeof(Client.Chat.UIChatTable));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int add_CalculateBounds(IntPtr L)
		{
			// There is no argument-count check here; slot 1 is cast straight to UIChatTable and
			// slot 2 is read as a function.
			Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			
			Func<Int32, UnityEngine.Bounds> listener = null;
			// If slot 2 is not a function, listener stays null, the += below has no effect, and
			// Lua gets null back as its handle.
			if (arg2 != null)
			{
				listener = new Func<Int32, UnityEngine.Bounds>(delegate(Int32 p0) {
					// The Lua function is called with the item index and must return something
					// whose GetObject result unboxes to UnityEngine.Bounds; any other value makes
					// this cast throw inside the C# caller.
					return (UnityEngine.Bounds)(arg2.CallFunc(p0).GetObject());
				});
			}
			obj.CalculateBounds += listener;
			
			// This pushed delegate is the only handle that can unsubscribe the listener, so Lua
			// must keep it for remove_CalculateBounds.
			LuaManager.Push(L, listener);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int add_OnDragFinished(IntPtr L)
		{
			Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			
			Action listener = null;
			if (arg2 != null)
			{
				listener = new Action(delegate() {
					// Any values the Lua function returns are not used.
					arg2.CallAction();
				});
			}
			obj.OnDragFinished += listener;
			
			// Keep this value; wrapping the same Lua function a second time creates a different
			// delegate that -= will not match.
			LuaManager.Push(L, listener);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int add_OnRefreshChild(IntPtr L)
		{
			Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
			LuaFunction arg2 = LuaManager.GetFunction(L, 2);
			
			Action<UnityEngine.GameObject, Int32> listener = null;
			if (arg2 != null)
			{
				listener = new Action<UnityEngine.GameObject, Int32>(delegate(UnityEngine.GameObject p0, Int32 p1) {
					// Passes the child GameObject and its Int32 index to Lua, in that order.
					arg2.CallAction(p0, p1);
				});
			}
			obj.OnRefreshChild += listener;
			
			LuaManager.Push(L, listener);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int remove_CalculateBounds(IntPtr L)
		{
			Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
			// Removal uses ordinary delegate equality, so slot 2 must be the object returned
			// earlier by add_CalculateBounds.
			Func<Int32, UnityEngine.Bounds> arg2 = (Func<Int32, UnityEngine.Bounds>)LuaManager.GetNetObject(L, 2);
			obj.CalculateBounds -= arg2;
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int remove_OnDragFinished(IntPtr L)
		{
			Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
			System.Action arg2 = (System.Action)LuaManager.GetNetObject(L, 2);
			// An unsubscribed or null delegate leaves the event unchanged, as -= does for any C#
			// event.
			obj.OnDragFinished -= arg2;
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int remove_OnRefreshChild(IntPtr L)
		{
			Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
			Action<UnityEngine.GameObject, Int32> arg2 = (Action<UnityEngine.GameObject, Int32>)LuaManager.GetNetObject(L, 2);
			// Like the other remove functions, nothing is returned to Lua.
			obj.OnRefreshChild -= arg2;
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int AddItem(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// One value means only the instance, as in a Lua colon call such as table:AddItem().
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				obj.AddItem();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.AddItem" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Clear(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				obj.Clear();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.Clear" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetChildTemplate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// The returned GameObject is pushed as is; a null result reaches Lua as null.
				UnityEngine.GameObject o = obj.GetChildTemplate();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.GetChildTemplate" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GoToBottom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				obj.GoToBottom();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.GoToBottom" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GoToIndex(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Two values: the instance and the index.
			if (count == 2)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// The Lua number is converted with an explicit Int32 cast; if the value is
				// fractional, that cast truncates toward zero (for example, 3.9 becomes 3).
				Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
				obj.GoToIndex(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.GoToIndex" + count);
				return 0;
			}
		}
		
		/// <summary>
		/// Dispatches on argument count. Each missing trailing argument becomes null, so
		/// table:Init(fn, prefab), with count 3, calls Init(listener, prefab, null).
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Init(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// With no arguments after the instance, all three Init parameters are null.
				obj.Init(null, null, null);
				return 0;
			}
			else if (count == 2)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				LuaFunction arg1 = LuaManager.GetFunction(L, 2);
				
				Action<UnityEngine.GameObject, Int32> listener = null;
				// Passing something that is not a function gives the same result as omitting it:
				// Init receives a null refresh listener.
				if (arg1 != null)
				{
					listener = new Action<UnityEngine.GameObject, Int32>(delegate(UnityEngine.GameObject p0, Int32 p1) {
						arg1.CallAction(p0, p1);
					});
				}
				
				obj.Init(listener, null, null);
				
				return 0;
			}
			else if (count == 3)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				LuaFunction arg1 = LuaManager.GetFunction(L, 2);
				
				Action<UnityEngine.GameObject, Int32> listener = null;
				if (arg1 != null)
				{
					listener = new Action<UnityEngine.GameObject, Int32>(delegate(UnityEngine.GameObject p0, Int32 p1) {
						arg1.CallAction(p0, p1);
					});
				}
				
				// Slot 3 is cast directly to GameObject with no check.
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
				obj.Init(listener, arg2, null);
				
				return 0;
			}
			else if (count == 4)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				LuaFunction arg1 = LuaManager.GetFunction(L, 2);
				
				Action<UnityEngine.GameObject, Int32> listener = null;
				if (arg1 != null)
				{
					listener = new Action<UnityEngine.GameObject, Int32>(delegate(UnityEngine.GameObject p0, Int32 p1) {
						arg1.CallAction(p0, p1);
					});
				}
				
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
				LuaFunction arg3 = LuaManager.GetFunction(L, 4);
				
				// Built the same way as the add_CalculateBounds listener, so the Lua function must
				// return a Bounds value.
				Func<Int32, UnityEngine.Bounds> boundscb = null;
				if (arg3 != null)
				{
					boundscb = new Func<Int32, UnityEngine.Bounds>(delegate(Int32 p0) {
						return (UnityEngine.Bounds)(arg3.CallFunc(p0).GetObject());
					});
				}
				
				// These delegates are not returned to Lua, so nothing here lets Lua detach them
				// later.
				obj.Init(listener, arg2, boundscb);
				
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.Init" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int IsBottom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				bool o = obj.IsBottom();
				// Pushed as a native Lua boolean rather than through LuaManager.Push.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.IsBottom" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Refresh(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// A plain call with no arguments and no return value; Clear, GoToBottom,
				// Reposition, Release and SmoothToBottom follow the same one-argument pattern.
				obj.Refresh();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.Refresh" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Release(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// Release takes no arguments besides the instance, and nothing is passed back to
				// Lua.
				obj.Release();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.Release" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int RemoveIndex(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// The index goes through the same Int32 cast as in GoToIndex.
				Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
				obj.RemoveIndex(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.RemoveIndex" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Reposition(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// Takes only the instance and returns nothing to Lua.
				obj.Reposition();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.Reposition" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ResetAllItem(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// Its single numeric argument is converted to Int32 before the call.
				Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
				obj.ResetAllItem(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.ResetAllItem" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ResizeItem(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// Like RemoveIndex, it takes one index, truncated to Int32.
				Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
				obj.ResizeItem(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.ResizeItem" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SetChildPrefab(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// Slot 2 is cast directly to GameObject; a null there is passed on to
				// SetChildPrefab unchanged.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
				obj.SetChildPrefab(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.SetChildPrefab" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SmoothToBottom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.Chat.UIChatTable obj = (Client.Chat.UIChatTable)LuaManager.GetNetObject(L, 1);
				// Takes only the instance; if any other argument is passed, the Lua error below is
				// raised instead.
				obj.SmoothToBottom();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Chat.UIChatTable.SmoothToBottom" + count);
				return 0;
			}
		}
	}
}
