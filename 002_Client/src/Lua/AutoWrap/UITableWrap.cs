/*
 * Binds UITable to Lua in the same pattern. Register passes a constructor, GetClassType,
 * GetChildList and Reposition, plus eleven property accessors, to LuaManager.RegisterLib with
 * UIWidgetContainer as the parent type. Every callback reads the instance from stack index 1 and
 * returns the number of values it pushed. Enum-typed properties cross as plain integers: getters
 * push the enum cast to int, and setters cast the Lua number back. Lua code therefore works with
 * the numeric values of UITable.Direction, UITable.Sorting and UIWidget.Pivot. Each accessor
 * raises a Lua error when the instance is null.
 */
namespace Lua.AutoWrap
{
	using System;
	using UnityEngine;
	using Lua;
	using LuaInterface;
	public class UITableWrap
	{
		public UITableWrap()
		{
		}


		/// <summary>
		/// Unlike the grid wrapper, the registered library name here also comes from the string
		/// lookup.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(808502), GetChildList), 
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(795210), Reposition)
			};
			
			// Ten fields have a getter and a setter. repositionNow has a null getter, so Lua can
			// assign it but cannot read it back.
			LuaField[] fields = new LuaField[]{
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882788), get_columns, set_columns), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681358), get_direction, set_direction), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(808686), get_sorting, set_sorting), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739622), get_pivot, set_pivot), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882806), get_cellAlignment, set_cellAlignment), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(808808), get_hideInactive, set_hideInactive), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(808836), get_keepWithinPanel, set_keepWithinPanel), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882836), get_padding, set_padding), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(808870), get_onReposition, set_onReposition), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(808898), get_onCustomSort, set_onCustomSort), 
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(808926), null, set_repositionNow)
			};
			
			LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882854), typeof(UITable), regs, fields, typeof(UIWidgetContainer));
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Only a call with no arguments creates an instance. Any other count raises with the
			// count appended.
			if (count == 0)
			{
				UITable gen_ret = new UITable();
				LuaManager.Push(L, gen_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882872) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UITable));
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetChildList(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UITable gen_to_be_invoked = (UITable)LuaManager.GetNetObject(L, 1);
				
				// GetChildList returns a new List of child Transforms, and the generic Push
				// overload sends it to Lua as a single value.
				System.Collections.Generic.List<UnityEngine.Transform> gen_ret = gen_to_be_invoked.GetChildList();
				LuaManager.Push<UnityEngine.Transform>(L, gen_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(882972) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Reposition(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UITable gen_to_be_invoked = (UITable)LuaManager.GetNetObject(L, 1);
				{
					// Reposition pushes nothing, so the Lua call yields no results.
					gen_to_be_invoked.Reposition();
					
					
				}
				return 0;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(883090) + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_columns(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			// Same guard as every accessor here: a null instance raises a Lua error before the
			// cast.
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(883204));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, gen_to_be_invoked.columns);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_columns(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(883282));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// The new value is read from stack index 3, and index 2 is not used. The (int) cast
			// turns the Lua number into the column count.
			gen_to_be_invoked.columns = (int)LuaManager.GetNumber(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_direction(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681866));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			// The enum is pushed as its integer value, so Lua compares against numbers rather than
			// names.
			LuaManager.Push(L, (int)gen_to_be_invoked.direction);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_direction(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681948));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// The number is cast to int and then to the enum with no check that it names a defined
			// member. For example, 7 is stored as (UITable.Direction)7 even if no member has that
			// value.
			gen_to_be_invoked.direction = (UITable.Direction)(int)LuaManager.GetNumber(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_sorting(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(810388));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, (int)gen_to_be_invoked.sorting);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_sorting(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(810466));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// Same number-to-enum path as direction, here for UITable.Sorting.
			gen_to_be_invoked.sorting = (UITable.Sorting)(int)LuaManager.GetNumber(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_pivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(740616));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, (int)gen_to_be_invoked.pivot);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_pivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(740690));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// pivot and cellAlignment both use UIWidget.Pivot, so the same integer means the same
			// anchor for either property.
			gen_to_be_invoked.pivot = (UIWidget.Pivot)(int)LuaManager.GetNumber(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_cellAlignment(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(883360));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, (int)gen_to_be_invoked.cellAlignment);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_cellAlignment(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(883450));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			gen_to_be_invoked.cellAlignment = (UIWidget.Pivot)(int)LuaManager.GetNumber(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_hideInactive(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811232));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, gen_to_be_invoked.hideInactive);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_hideInactive(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811320));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// hideInactive and keepWithinPanel are read with GetBoolean from index 3.
			gen_to_be_invoked.hideInactive = LuaManager.GetBoolean(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_keepWithinPanel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811408));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, gen_to_be_invoked.keepWithinPanel);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_keepWithinPanel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811502));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			gen_to_be_invoked.keepWithinPanel = LuaManager.GetBoolean(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_padding(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(883540));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, gen_to_be_invoked.padding);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_padding(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(883618));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// padding is taken as a Vector2 from index 3 through GetVector2.
			gen_to_be_invoked.padding = LuaManager.GetVector2(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_onReposition(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811596));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			// The delegate object itself is pushed, not a Lua function.
			LuaManager.Push(L, gen_to_be_invoked.onReposition);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_onReposition(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811684));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// The value at index 3 must already be a C# UITable.OnReposition delegate, or the cast
			// throws InvalidCastException. No Lua function is wrapped here, unlike the callback
			// path in the grid wrapper's Load.
			gen_to_be_invoked.onReposition = (UITable.OnReposition)LuaManager.GetNetObject(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_onCustomSort(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811772));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			
			LuaManager.Push(L, gen_to_be_invoked.onCustomSort);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_onCustomSort(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811860));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// onCustomSort takes a Comparison<Transform> object the same way, with the same cast
			// requirement.
			gen_to_be_invoked.onCustomSort = (Comparison<Transform>)LuaManager.GetNetObject(L, 3);
			
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_repositionNow(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(811948));
			}
			
			UITable gen_to_be_invoked = (UITable)o;
			// repositionNow is write-only from Lua. The flag is set here, and nothing reads it
			// back through this wrapper.
			gen_to_be_invoked.repositionNow = LuaManager.GetBoolean(L, 3);
			
			return 0;
		}
		
		
	}
}
