/*
 * Exposes the UITweener component to Lua scripts as a library named UITweener, registered with
 * MonoBehaviour as its base type. Register builds two tables, one of callable methods and one of
 * field accessors with getter and setter callbacks, and hands both to LuaManager.RegisterLib.
 * After that, Lua calls land in the static callbacks below. Each callback reads its arguments off
 * the Lua stack of state L and checks how many there are. It then forwards to a UITweener instance
 * member, a static UITweener member or an ExtendedUITweener helper, pushes any result, and returns
 * how many values it pushed. No state is kept between calls; the tweener object itself travels on
 * the stack as the first argument.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using Unique.UIEngine;
    using UnityEngine;

    /// <summary>
    /// Holds only static callbacks; the public constructor does nothing, and no instance state is
    /// read or written by any member.
    /// </summary>
    public class UITweenerWrap
    {
        public UITweenerWrap()
        {

        }

        /// <summary>
        /// Must run against a Lua state before scripts use UITweener; the names in both tables are
        /// the ones Lua code sees, and each entry pairs such a name with the callback that serves
        /// it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // A callback that is not listed here stays unreachable from Lua, so a new wrapper
            // needs both a method below and an entry in this array.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("AddOnFinished", AddOnFinished),
				new LuaMethod("AddOnFinishedEx", AddOnFinishedEx),
				new LuaMethod("Play", Play),
				new LuaMethod("PlayForward", PlayForward),
				new LuaMethod("PlayForwardEx", PlayForwardEx),
				new LuaMethod("PlayReverse", PlayReverse),
				new LuaMethod("PlayReverseEx", PlayReverseEx),
				new LuaMethod("RemoveOnFinished", RemoveOnFinished),
				new LuaMethod("ResetToBeginning", ResetToBeginning),
				new LuaMethod("ResetToBeginningEx", ResetToBeginningEx),
				new LuaMethod("Sample", Sample),
				new LuaMethod("SetEndToCurrentValue", SetEndToCurrentValue),
				new LuaMethod("SetOnFinished", SetOnFinished),
				new LuaMethod("SetStartToCurrentValue", SetStartToCurrentValue),
				new LuaMethod("Toggle", Toggle),
				
			};

            // Each entry gives a getter and a setter; amountPerDelta and direction pass null as
            // the setter, so these two fields get only read access from Lua through this table.
            LuaField[] fields = new LuaField[]
            {
				 new LuaField("current", get_current, set_current),
                 new LuaField("method", get_method, set_method),
                 new LuaField("style", get_style, set_style),
                 new LuaField("animationCurve", get_animationCurve, set_animationCurve),
                 new LuaField("ignoreTimeScale", get_ignoreTimeScale, set_ignoreTimeScale),
                 new LuaField("delay", get_delay, set_delay),
                 new LuaField("duration", get_duration, set_duration),
                 new LuaField("steeperCurves", get_steeperCurves, set_steeperCurves),
                 new LuaField("tweenGroup", get_tweenGroup, set_tweenGroup),
                 new LuaField("onFinished", get_onFinished, set_onFinished),
                 new LuaField("eventReceiver", get_eventReceiver, set_eventReceiver),
                 new LuaField("callWhenFinished", get_callWhenFinished, set_callWhenFinished),
                 new LuaField("amountPerDelta", get_amountPerDelta, null),
                 new LuaField("tweenFactor", get_tweenFactor, set_tweenFactor),
                 new LuaField("direction", get_direction, null),
			};
            // typeof(UITweener) ties the Lua name to the CLR type, and typeof(MonoBehaviour) is
            // passed alongside it as the base type.
            LuaManager.RegisterLib(L, "UITweener", typeof(global::UITweener), methods, fields, typeof(MonoBehaviour));
        }

		/// <summary>
		/// The attribute, used on every callback here, lets the static method be handed to native
		/// Lua as a LuaCSFunction pointer under ahead-of-time compilation. New refuses
		/// construction: a MonoBehaviour-derived component is not made with new, so Lua scripts get
		/// an error instead of an object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "error NAME_WRAP_CLASS New 'UnityEngine.MonoBehaviour' class" );
			// In the Lua C API luaL_error does not return normally, so this return only satisfies
			// the C# signature; the same holds after every luaL_error below.
			return 0;
		}
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type of UITweener; the return of 1 is the count of values pushed,
			// the return convention every callback in this class follows.
			LuaManager.Push(L, typeof(global::UITweener));
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  AddOnFinished(IntPtr L)
		{
			// On entry the stack holds only the call's arguments, so lua_gettop gives their count;
			// with method-call syntax from Lua the tweener itself is argument 1.
			int count = LuaDLL.lua_gettop(L);
			// Two overloads share this name: when CheckTypes confirms, starting at index 1, a
			// UITweener followed by an EventDelegate, the EventDelegate form is used; any other
			// pair of two arguments falls through to the Lua-function branch below.
			if(count == 2 && LuaManager.CheckTypes(L,1, typeof(global::UITweener), typeof(global::EventDelegate)))
			{
				global::UITweener argThis = (global::UITweener)LuaManager.GetNetObject(L, 1);
				global::EventDelegate arg1 = (global::EventDelegate)LuaManager.GetNetObject(L, 2);
				argThis.AddOnFinished(arg1);
				return 0;
			}
			else if(count == 2){
				global::UITweener argThis;
				LuaFunction arg1;
				argThis =  (global::UITweener)LuaManager.GetNetObject(L, 1);
				// Argument 2 is taken as a Lua function; if GetFunction returns null, null is
				// forwarded rather than a wrapper that would have nothing to call.
				arg1 = LuaManager.GetFunction(L, 2);
				// The closure captures the LuaFunction, so that reference lives as long as the
				// tweener keeps the callback; each time it fires, the Lua function runs with no
				// arguments through CallAction.
				argThis.AddOnFinished(null==arg1?null: () => {
  				arg1.CallAction();
  			}
			);
			 			return 0;
			}
			
			// The count is appended with no separator, so a call with three arguments reports
			// "invalid arguments to method: UITweener.AddOnFinished3".
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.AddOnFinished" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  AddOnFinishedEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Unlike AddOnFinished there is no EventDelegate form: any two arguments take this
			// path, and argument 2 is always treated as a Lua function.
			if(count == 2)
			{
				global::UITweener arg0;
				LuaFunction arg1;
				arg0 =  (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg1 = LuaManager.GetFunction(L, 2);
				// The tweener is passed to the static ExtendedUITweener.AddOnFinishedEx instead of
				// having a member called on it; a null function is forwarded as null, as in
				// AddOnFinished.
				ExtendedUITweener.AddOnFinishedEx(arg0, null==arg1?null: () => {
  				arg1.CallAction();
  			}
			);
			 			return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: ExtendedUITweener.AddOnFinishedEx" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  Play(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				// Argument 1 must be a UITweener or the cast throws; this holds for every method
				// callback below that casts argument 1.
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
 				// Argument 2 is read as a boolean and passed straight to UITweener.Play.
 				bool arg1 = LuaManager.GetBoolean(L, 2);
				arg0.Play( arg1);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.Play" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  PlayForward(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Exactly one argument, the tweener, is accepted; a call with extra arguments is
			// rejected with an error rather than having them ignored.
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg0.PlayForward();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.PlayForward" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  PlayForwardEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				// The Ex variants take the same single argument as their plain counterparts but
				// route through ExtendedUITweener static helpers, so Lua picks the path by name.
				ExtendedUITweener.PlayForwardEx(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: ExtendedUITweener.PlayForwardEx" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  PlayReverse(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg0.PlayReverse();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.PlayReverse" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  PlayReverseEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				ExtendedUITweener.PlayReverseEx(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: ExtendedUITweener.PlayReverseEx" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  RemoveOnFinished(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Unlike AddOnFinished there is no Lua-function branch and no CheckTypes guard;
			// argument 2 is cast straight to EventDelegate, so removing needs an EventDelegate
			// object itself.
			if(count == 2)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				global::EventDelegate arg1 = (global::EventDelegate)LuaManager.GetNetObject(L, 2);
				arg0.RemoveOnFinished(arg1);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.RemoveOnFinished" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  ResetToBeginning(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg0.ResetToBeginning();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.ResetToBeginning" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  ResetToBeginningEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				// Same shape as PlayForwardEx: one argument, sent to the ExtendedUITweener helper.
				ExtendedUITweener.ResetToBeginningEx(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: ExtendedUITweener.ResetToBeginningEx" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  Sample(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Takes the tweener, a factor and a flag, three arguments in all; any other count
			// raises the error below.
			if(count == 3)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
 				// The Lua number arrives as a double and is narrowed to float, e.g. 0.25 stays
 				// 0.25 exactly while 0.1 becomes the nearest float.
 				float arg1 = (float)LuaManager.GetNumber(L, 2);
 				bool arg2 = LuaManager.GetBoolean(L, 3);
				arg0.Sample( arg1, arg2);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.Sample" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  SetEndToCurrentValue(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg0.SetEndToCurrentValue();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.SetEndToCurrentValue" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  SetOnFinished(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Mirrors AddOnFinished: the same CheckTypes test picks between an EventDelegate and a
			// wrapped Lua function, and only the target call, SetOnFinished instead of
			// AddOnFinished, differs.
			if(count == 2 && LuaManager.CheckTypes(L,1, typeof(global::UITweener), typeof(global::EventDelegate)))
			{
				global::UITweener argThis = (global::UITweener)LuaManager.GetNetObject(L, 1);
				global::EventDelegate arg1 = (global::EventDelegate)LuaManager.GetNetObject(L, 2);
				argThis.SetOnFinished(arg1);
				return 0;
			}
			else if(count == 2){
				global::UITweener argThis;
				LuaFunction arg1;
				argThis =  (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg1 = LuaManager.GetFunction(L, 2);
				argThis.SetOnFinished(null==arg1?null: () => {
  				arg1.CallAction();
  			}
			);
			 			return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.SetOnFinished" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  SetStartToCurrentValue(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg0.SetStartToCurrentValue();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.SetStartToCurrentValue" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int  Toggle(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				global::UITweener arg0 = (global::UITweener)LuaManager.GetNetObject(L, 1);
				arg0.Toggle();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UITweener.Toggle" + count);
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_current(IntPtr L)
        {
			// current is static, so no self is read from the stack; the cast to UnityEngine.Object
			// selects the Push overload for Unity objects.
			LuaManager.Push(L, (UnityEngine.Object)global::UITweener.current);
            return 1;
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_current(IntPtr L)
        {
			// Indexes 1 and 2 are ignored and the new value comes from index 3, matching the
			// object, key, value order of Lua's __newindex; every setter below reads its value
			// from that same slot.
			global::UITweener.current = (global::UITweener)LuaManager.GetNetObject(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_method(IntPtr L)
        {
            // Every instance getter reads self from index 1 through GetLuaObject and raises "bad
            // self" when nothing usable sits there.
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // The method value crosses to Lua as its underlying int, so scripts compare it against
            // numbers rather than names.
            LuaManager.Push(L, (int)tolua_obj.method);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_method(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index method on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // Lua numbers are doubles; the cast to int truncates toward zero, so 2.9 becomes 2,
            // and that int is then cast to Method with no range check, so any integer is stored.
            tolua_obj.method = (global::UITweener.Method)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_style(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // style travels as an int the same way as method, and its setter truncates in the same
            // way.
            LuaManager.Push(L, (int)tolua_obj.style);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_style(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index style on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            tolua_obj.style = (global::UITweener.Style)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_animationCurve(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.animationCurve);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_animationCurve(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index animationCurve on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // The value at index 3 must be an AnimationCurve or the cast throws; if GetNetObject
            // yields null, the field is set to null.
            tolua_obj.animationCurve = (UnityEngine.AnimationCurve)LuaManager.GetNetObject(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ignoreTimeScale(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.ignoreTimeScale);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ignoreTimeScale(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index ignoreTimeScale on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // The flag is read with GetBoolean, as for steeperCurves below.
            tolua_obj.ignoreTimeScale = LuaManager.GetBoolean(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_delay(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.delay);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_delay(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index delay on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // delay is stored as float, so the Lua double is narrowed; no range check here keeps a
            // negative value out.
            tolua_obj.delay = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_duration(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.duration);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_duration(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index duration on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // Narrowed to float like delay, with no check on sign or zero in this wrapper.
            tolua_obj.duration = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_steeperCurves(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.steeperCurves);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_steeperCurves(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index steeperCurves on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            tolua_obj.steeperCurves = LuaManager.GetBoolean(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_tweenGroup(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.tweenGroup);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_tweenGroup(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index tweenGroup on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // Truncated toward zero like the enum setters, e.g. 3.5 stores 3.
            tolua_obj.tweenGroup = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_onFinished(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // The generic Push<EventDelegate> is chosen for the List of EventDelegate that
            // onFinished holds.
            LuaManager.Push<global::EventDelegate>(L, tolua_obj.onFinished);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_onFinished(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index onFinished on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // The assigned value must be that same list type; an EventDelegate or a Lua function
            // here fails the cast, so single callbacks go through AddOnFinished or SetOnFinished
            // instead.
            tolua_obj.onFinished = (System.Collections.Generic.List<global::EventDelegate>)LuaManager.GetNetObject(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_eventReceiver(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.eventReceiver);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_eventReceiver(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index eventReceiver on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // The value must be a GameObject or the cast throws.
            tolua_obj.eventReceiver = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_callWhenFinished(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.callWhenFinished);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_callWhenFinished(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index callWhenFinished on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // Read with GetString and stored as given; nothing in this wrapper checks it against
            // eventReceiver.
            tolua_obj.callWhenFinished = LuaManager.GetString(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_amountPerDelta(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // Read-only from Lua: the field table gives no setter, so only this getter exists.
            LuaManager.Push(L, tolua_obj.amountPerDelta);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_tweenFactor(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            LuaManager.Push(L, tolua_obj.tweenFactor);
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_tweenFactor(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (null == obj)
            {
                LuaDLL.luaL_error(L, "bad attempt to index tweenFactor on a null value ");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // Writable, unlike amountPerDelta; narrowed to float with no clamping in this wrapper,
            // so 1.5 is passed on as 1.5.
            tolua_obj.tweenFactor = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_direction(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (null ==obj)
            {
                LuaDLL.luaL_error(L, "bad self");
            }
            global::UITweener tolua_obj = (global::UITweener)obj;
            // Read-only as well; the direction value is pushed as an int, like method and style.
            LuaManager.Push(L, (int)tolua_obj.direction);
            return 1;
        }
    }
}
