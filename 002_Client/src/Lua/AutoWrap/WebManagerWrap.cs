/*
 * Exposes the static loading API of Unique.Web.WebManager to Lua scripts. Register gives the Lua
 * state a table that pairs each name string with one static callback in this class. Each callback
 * reads its arguments from the Lua stack, calls the matching WebManager member, pushes any result
 * back and returns how many values it pushed. Events work in pairs: an add_ callback wraps a Lua
 * function in a delegate, subscribes it and returns that delegate to Lua, and the matching remove_
 * callback needs that same delegate to unsubscribe. Callbacks that check the argument count raise
 * a Lua error when the count is wrong.
 */
namespace Lua.AutoWrap {
    using System;
    using LuaInterface;
    
    
    /// <summary>
    /// Holds no state of its own and serves only as a home for the static callbacks. Lua never runs
    /// the public constructor, because the entry that Register binds to New refuses construction.
    /// </summary>
    public class WebManagerWrap {
        
        public WebManagerWrap() {
        }
        
        /// <summary>
        /// Builds the name-to-callback table and registers it as a library bound to the WebManager
        /// type. The string in each entry is the key Lua uses to reach the callback beside it, so
        /// changing the C# method name alone does not change what Lua calls. IsInited and
        /// LoadWebPrefab use strings whose numbers fall outside the ascending run of the other
        /// entries, so they must not be assumed to follow that sequence.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaMethod[] regs = new LuaMethod[] {
                    new LuaMethod("6]6!2.##l,157220", new LuaCSFunction(New)),
                    new LuaMethod("6]6!2.##l,157230", new LuaCSFunction(GetClassType)),
                    new LuaMethod("6]6!2.##l,919642", new LuaCSFunction(add_OnCacheItemCreated)),
                    new LuaMethod("6]6!2.##l,919690", new LuaCSFunction(add_OnCacheItemDisposing)),
                    new LuaMethod("6]6!2.##l,919742", new LuaCSFunction(add_OnCheckCreateWWW)),
                    new LuaMethod("6]6!2.##l,919786", new LuaCSFunction(add_OnPrefabPoolDisposing)),
                    new LuaMethod("6]6!2.##l,919840", new LuaCSFunction(add_OnPrefabPoolNewed)),
                    new LuaMethod("6]6!2.##l,919886", new LuaCSFunction(add_OnSharedPartLoading)),
                    new LuaMethod("6]6!2.##l,919936", new LuaCSFunction(add_OnWebItemDisposing)),
                    new LuaMethod("6]6!2.##l,919984", new LuaCSFunction(add_OnWebItemHandled)),
                    new LuaMethod("6]6!2.##l,920028", new LuaCSFunction(add_OnWebItemNewed)),
                    new LuaMethod("6]6!2.##l,920068", new LuaCSFunction(add_OnWebPrefabDisposing)),
                    new LuaMethod("6]6!2.##l,920120", new LuaCSFunction(add_OnWebPrefabHandled)),
                    new LuaMethod("6]6!2.##l,920168", new LuaCSFunction(add_OnWebPrefabNewed)),
                    new LuaMethod("6]6!2.##l,920212", new LuaCSFunction(remove_OnCacheItemCreated)),
                    new LuaMethod("6]6!2.##l,920266", new LuaCSFunction(remove_OnCacheItemDisposing)),
                    new LuaMethod("6]6!2.##l,920324", new LuaCSFunction(remove_OnCheckCreateWWW)),
                    new LuaMethod("6]6!2.##l,920374", new LuaCSFunction(remove_OnPrefabPoolDisposing)),
                    new LuaMethod("6]6!2.##l,920434", new LuaCSFunction(remove_OnPrefabPoolNewed)),
                    new LuaMethod("6]6!2.##l,920486", new LuaCSFunction(remove_OnSharedPartLoading)),
                    new LuaMethod("6]6!2.##l,920542", new LuaCSFunction(remove_OnWebItemDisposing)),
                    new LuaMethod("6]6!2.##l,920596", new LuaCSFunction(remove_OnWebItemHandled)),
                    new LuaMethod("6]6!2.##l,920646", new LuaCSFunction(remove_OnWebItemNewed)),
                    new LuaMethod("6]6!2.##l,920692", new LuaCSFunction(remove_OnWebPrefabDisposing)),
                    new LuaMethod("6]6!2.##l,920750", new LuaCSFunction(remove_OnWebPrefabHandled)),
                    new LuaMethod("6]6!2.##l,920804", new LuaCSFunction(remove_OnWebPrefabNewed)),
                    new LuaMethod("6]6!2.##l,920854", new LuaCSFunction(CreateWebGroup)),
                    new LuaMethod("6]6!2.##l,920886", new LuaCSFunction(GetBasePath)),
                    new LuaMethod("6]6!2.##l,920912", new LuaCSFunction(GetBaseUrl)),
                    new LuaMethod("6]6!2.##l,920936", new LuaCSFunction(GetFullPath)),
                    new LuaMethod("6]6!2.##l,920962", new LuaCSFunction(GetLoadLevel)),
                    new LuaMethod("6]6!2.##l,920990", new LuaCSFunction(GetMappingDB)),
                    new LuaMethod("6]6!2.##l,921018", new LuaCSFunction(GetMappingInfo)),
                    new LuaMethod("6]6!2.##l,65942", new LuaCSFunction(IsInited)),
                    new LuaMethod("6]6!2.##l,921050", new LuaCSFunction(IsLocalPathExists)),
                    new LuaMethod("6]6!2.##l,921088", new LuaCSFunction(LoadWebItem)),
                    new LuaMethod("6]6!2.##l,221630", new LuaCSFunction(LoadWebPrefab)),
                    new LuaMethod("6]6!2.##l,921114", new LuaCSFunction(SaveDefaultMappingFile)),
                    new LuaMethod("6]6!2.##l,921162", new LuaCSFunction(SetBaseUrl)),
                    new LuaMethod("6]6!2.##l,921186", new LuaCSFunction(SetExtractedFileChecker)),
                    new LuaMethod("6]6!2.##l,921236", new LuaCSFunction(SetLoadLevel)),
                    new LuaMethod("6]6!2.##l,921264", new LuaCSFunction(SetMaxLoadingCount))};
            // An empty array, so no fields or properties of WebManager are reachable from Lua and
            // every access goes through the methods listed above.
            LuaField[] fields = new LuaField[0];
            // The library is tied to the WebManager type, and typeof(object) is passed as the last
            // argument.
            LuaManager.RegisterLib(L, "6]6!2.##l,921304", typeof(global::Unique.Web.WebManager), regs, fields, typeof(object));
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // WebManager is used only through static members, so a constructor call from Lua
            // raises a Lua error instead of creating an object.
            LuaDLL.luaL_error(L, "6]6!2.##l,921350");
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // Pushes the System.Type of WebManager as the single result, which is why the method
            // returns 1.
            LuaManager.Push(L, typeof(global::Unique.Web.WebManager));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnCacheItemCreated(IntPtr L) {
            // Reads the function at stack slot 1. When it comes back null, arg2 is null too, and
            // adding null to an event leaves the subscriber list unchanged.
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // The lambda captures arg1, so the Lua function stays referenced for as long as this
            // delegate remains subscribed. Each event raise forwards both arguments to it in the
            // order the event supplies them.
            System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase> arg2 = arg1 == null ? null : new System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase>((p0, p1)=> {
                arg1.CallAction(p0, p1);
            });
            global::Unique.Web.WebManager.OnCacheItemCreated += arg2;
            // The delegate is returned rather than the Lua function because it is the only handle
            // that remove_OnCacheItemCreated can use. Unsubscribing compares delegate instances,
            // and a fresh wrapper around the same Lua function would not match.
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnCacheItemDisposing(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // Single-parameter form of the same pattern, in which the cache item being disposed is
            // the only value passed to the Lua function.
            global::System.Action<global::Unique.Web.CacheItemBase> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.Web.CacheItemBase>((p0)=> {
                arg1.CallAction(p0);
            });
            global::Unique.Web.WebManager.OnCacheItemDisposing += arg2;
            // Every call builds a new wrapper, so adding the same Lua function twice subscribes
            // two distinct delegates. The function then runs twice per event, and each returned
            // delegate must be removed separately.
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnCheckCreateWWW(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // Uses the same WebItem-plus-CacheItemBase signature as OnCacheItemCreated, but
            // subscribes to a different event. Passing this delegate to the other event's remove_
            // callback leaves this subscription in place.
            System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase> arg2 = arg1 == null ? null : new System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase>((p0, p1)=> {
                arg1.CallAction(p0, p1);
            });
            global::Unique.Web.WebManager.OnCheckCreateWWW += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnPrefabPoolDisposing(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // The handler receives a PrefabPool from the Unique namespace rather than Unique.Web,
            // and the Lua function gets it as its only argument.
            global::System.Action<global::Unique.PrefabPool> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.PrefabPool>((p0)=> {
                arg1.CallAction(p0);
            });
            global::Unique.Web.WebManager.OnPrefabPoolDisposing += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnPrefabPoolNewed(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            global::System.Action<global::Unique.PrefabPool> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.PrefabPool>((p0)=> {
                arg1.CallAction(p0);
            });
            // The event is static, so the subscription applies program-wide and keeps firing until
            // the returned delegate is handed to remove_OnPrefabPoolNewed.
            global::Unique.Web.WebManager.OnPrefabPoolNewed += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnSharedPartLoading(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // Both parameters are WebItem values, and they reach the Lua function in the same
            // order the event passes them.
            System.Action<global::Unique.Web.WebItem, global::Unique.Web.WebItem> arg2 = arg1 == null ? null : new System.Action<global::Unique.Web.WebItem, global::Unique.Web.WebItem>((p0, p1)=> {
                arg1.CallAction(p0, p1);
            });
            global::Unique.Web.WebManager.OnSharedPartLoading += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnWebItemDisposing(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // Runs the Lua function once for each WebItem that the event reports as disposing.
            global::System.Action<global::Unique.Web.WebItem> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.Web.WebItem>((p0)=> {
                arg1.CallAction(p0);
            });
            global::Unique.Web.WebManager.OnWebItemDisposing += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnWebItemHandled(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // Like the other WebItem events, this one passes a single WebItem, so the Lua function
            // should expect one argument.
            global::System.Action<global::Unique.Web.WebItem> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.Web.WebItem>((p0)=> {
                arg1.CallAction(p0);
            });
            global::Unique.Web.WebManager.OnWebItemHandled += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnWebItemNewed(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // Pushes the subscribed delegate back to Lua so it can be stored for a later call to
            // remove_OnWebItemNewed.
            global::System.Action<global::Unique.Web.WebItem> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.Web.WebItem>((p0)=> {
                arg1.CallAction(p0);
            });
            global::Unique.Web.WebManager.OnWebItemNewed += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnWebPrefabDisposing(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // The three WebPrefab events below follow the WebItem pattern but pass a WebPrefab as
            // the single argument.
            global::System.Action<global::Unique.Web.WebPrefab> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.Web.WebPrefab>((p0)=> {
                arg1.CallAction(p0);
            });
            global::Unique.Web.WebManager.OnWebPrefabDisposing += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnWebPrefabHandled(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            global::System.Action<global::Unique.Web.WebPrefab> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.Web.WebPrefab>((p0)=> {
                arg1.CallAction(p0);
            });
            // Subscribes to the handled event, which is separate from the newed and disposing
            // events, so each one needs its own add_ and remove_ pair.
            global::Unique.Web.WebManager.OnWebPrefabHandled += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnWebPrefabNewed(IntPtr L) {
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            global::System.Action<global::Unique.Web.WebPrefab> arg2 = arg1 == null ? null : new global::System.Action<global::Unique.Web.WebPrefab>((p0)=> {
                arg1.CallAction(p0);
            });
            // The returned delegate is the only handle that can undo this subscription later.
            global::Unique.Web.WebManager.OnWebPrefabNewed += arg2;
            LuaManager.Push(L, arg2);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnCacheItemCreated(IntPtr L) {
            // Expects at slot 1 the delegate that add_OnCacheItemCreated returned. The cast throws
            // InvalidCastException if an object of another type is passed, while a null value
            // makes the removal a no-op. Nothing is pushed, so the method returns 0.
            System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase> arg1 = (System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnCacheItemCreated -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnCacheItemDisposing(IntPtr L) {
            // Removal matches by delegate equality, so only the exact object returned by
            // add_OnCacheItemDisposing unsubscribes. Removing a delegate that is not subscribed
            // changes nothing.
            System.Action<global::Unique.Web.CacheItemBase> arg1 = (System.Action<global::Unique.Web.CacheItemBase>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnCacheItemDisposing -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnCheckCreateWWW(IntPtr L) {
            // The delegate type matches OnCacheItemCreated's, so the cast succeeds for a delegate
            // from either add_ callback, but removal takes effect only if this event holds that
            // delegate.
            System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase> arg1 = (System.Action<global::Unique.Web.WebItem, global::Unique.Web.CacheItemBase>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnCheckCreateWWW -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnPrefabPoolDisposing(IntPtr L) {
            // Takes the delegate returned by add_OnPrefabPoolDisposing and removes one
            // subscription of it.
            System.Action<global::Unique.PrefabPool> arg1 = (System.Action<global::Unique.PrefabPool>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnPrefabPoolDisposing -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnPrefabPoolNewed(IntPtr L) {
            // If the same delegate was added to this event more than once, each call removes only
            // one of those subscriptions.
            System.Action<global::Unique.PrefabPool> arg1 = (System.Action<global::Unique.PrefabPool>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnPrefabPoolNewed -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnSharedPartLoading(IntPtr L) {
            // Expects the two-WebItem delegate returned by add_OnSharedPartLoading.
            System.Action<global::Unique.Web.WebItem, global::Unique.Web.WebItem> arg1 = (System.Action<global::Unique.Web.WebItem, global::Unique.Web.WebItem>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnSharedPartLoading -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnWebItemDisposing(IntPtr L) {
            // Unsubscribes one WebItem disposing handler, and returns no value to Lua.
            System.Action<global::Unique.Web.WebItem> arg1 = (System.Action<global::Unique.Web.WebItem>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnWebItemDisposing -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnWebItemHandled(IntPtr L) {
            // Expects the delegate that add_OnWebItemHandled returned, not the original Lua
            // function.
            System.Action<global::Unique.Web.WebItem> arg1 = (System.Action<global::Unique.Web.WebItem>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnWebItemHandled -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnWebItemNewed(IntPtr L) {
            // Unsubscribes the delegate returned by add_OnWebItemNewed.
            System.Action<global::Unique.Web.WebItem> arg1 = (System.Action<global::Unique.Web.WebItem>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnWebItemNewed -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnWebPrefabDisposing(IntPtr L) {
            // Unsubscribes the delegate returned by add_OnWebPrefabDisposing.
            System.Action<global::Unique.Web.WebPrefab> arg1 = (System.Action<global::Unique.Web.WebPrefab>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnWebPrefabDisposing -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnWebPrefabHandled(IntPtr L) {
            // Unsubscribes the delegate returned by add_OnWebPrefabHandled.
            System.Action<global::Unique.Web.WebPrefab> arg1 = (System.Action<global::Unique.Web.WebPrefab>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnWebPrefabHandled -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnWebPrefabNewed(IntPtr L) {
            // Unsubscribes the delegate returned by add_OnWebPrefabNewed, the last of the paired
            // event callbacks.
            System.Action<global::Unique.Web.WebPrefab> arg1 = (System.Action<global::Unique.Web.WebPrefab>)LuaManager.GetNetObject(L, 1);
            global::Unique.Web.WebManager.OnWebPrefabNewed -= arg1;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CreateWebGroup(IntPtr L) {
            // lua_gettop gives the number of arguments the Lua caller passed, and this count
            // chooses the branch.
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                // Slot 1 must already hold an object that implements IList of IWebNode; any other
                // type makes the cast throw.
                System.Collections.Generic.IList<global::Unique.Web.IWebNode> arg1 = (System.Collections.Generic.IList<global::Unique.Web.IWebNode>)LuaManager.GetNetObject(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                // A nil second argument passes a null callback. Otherwise the Lua function
                // receives whatever WebGroup WebManager passes to the callback. The group returned
                // by CreateWebGroup is pushed straight away, whether or not the callback has run.
                global::Unique.Web.WebGroup o = global::Unique.Web.WebManager.CreateWebGroup(arg1, arg2 == null ? null : new System.Action<global::Unique.Web.WebGroup>((p0)=> {
                        arg2.CallAction(p0);
                    }));
                LuaManager.Push(L, o);
                return 1;
            }
            // Any other argument count raises a Lua error whose message ends with the count
            // received. For example, a call with three arguments appends 3.
            LuaDLL.luaL_error(L, ("6]6!2.##l,921482" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetBasePath(IntPtr L) {
            // Takes no arguments, so a call in Lua method-call form, which adds a self value, has
            // a count of 1 and reaches the error branch.
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                string o = global::Unique.Web.WebManager.GetBasePath();
                // Returns the path to Lua as a plain string.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,921610" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetBaseUrl(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                // Reads back the base URL from WebManager every time, with nothing cached here.
                // This pairs with SetBaseUrl below.
                string o = global::Unique.Web.WebManager.GetBaseUrl();
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,921732" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetFullPath(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Slot 1 is read as a string and passed straight through, because this class does
                // no path joining of its own.
                string arg1 = LuaManager.GetString(L, 1);
                string o = global::Unique.Web.WebManager.GetFullPath(arg1);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,921852" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetLoadLevel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                global::Unique.Web.LoadLevel o = global::Unique.Web.WebManager.GetLoadLevel();
                // The LoadLevel enum reaches Lua as its underlying integer, so Lua sees a number
                // and not a name. SetLoadLevel accepts that same integer form.
                LuaDLL.lua_pushnumber(L, ((int)(o)));
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,921974" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetMappingDB(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                global::Unique.Web.MappingDB o = global::Unique.Web.WebManager.GetMappingDB();
                // The MappingDB is pushed as a .NET object through LuaManager.Push, unlike the
                // string, number and boolean results that use the raw lua_push calls.
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922098" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetMappingInfo(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Looks up mapping information by the single string key and pushes the result as a
                // .NET object.
                string arg1 = LuaManager.GetString(L, 1);
                global::Unique.Web.MappingInfo o = global::Unique.Web.WebManager.GetMappingInfo(arg1);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922222" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsInited(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                bool o = global::Unique.Web.WebManager.IsInited();
                // Pushes the result as a Lua boolean.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922350" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsLocalPathExists(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Passes the one string argument to WebManager and pushes the boolean answer.
                string arg1 = LuaManager.GetString(L, 1);
                bool o = global::Unique.Web.WebManager.IsLocalPathExists(arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922466" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LoadWebItem(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Two overloads take two arguments, so the typed check runs first. When slot 1 holds a
            // WebArgument and slot 2 a function, the WebArgument overload is used.
            if (((count == 2) 
                        && LuaManager.CheckTypes(L, 1, typeof(global::Unique.Web.WebArgument), typeof(LuaInterface.LuaFunction)))) {
                global::Unique.Web.WebArgument arg1 = (global::Unique.Web.WebArgument)LuaManager.GetNetObject(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                // The WebItem returned by LoadWebItem is pushed at once. The callback is separate
                // and receives a WebItem whenever WebManager invokes it.
                global::Unique.Web.WebItem o = global::Unique.Web.WebManager.LoadWebItem(arg1, arg2 == null ? null : new System.Action<global::Unique.Web.WebItem>((p0)=> {
                        arg2.CallAction(p0);
                    }));
                LuaManager.Push(L, o);
                return 1;
            }
            else if ((count == 2)) {
                // Fallback for any other two arguments. Slot 1 is read as a string with no type
                // check, so a WebArgument paired with a second value that fails the check also
                // lands here.
                string arg1 = LuaManager.GetString(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                global::Unique.Web.WebItem o = global::Unique.Web.WebManager.LoadWebItem(arg1, arg2 == null ? null : new System.Action<global::Unique.Web.WebItem>((p0)=> {
                        arg2.CallAction(p0);
                    }));
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922600" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LoadWebPrefab(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Resolved the same way as LoadWebItem: the typed WebArgument check comes first, and
            // any other two arguments go to the string form.
            if (((count == 2) 
                        && LuaManager.CheckTypes(L, 1, typeof(global::Unique.Web.WebArgument), typeof(LuaInterface.LuaFunction)))) {
                global::Unique.Web.WebArgument arg1 = (global::Unique.Web.WebArgument)LuaManager.GetNetObject(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                // The WebPrefab is returned to Lua at once, and the optional callback receives a
                // WebPrefab whenever WebManager invokes it.
                global::Unique.Web.WebPrefab o = global::Unique.Web.WebManager.LoadWebPrefab(arg1, arg2 == null ? null : new System.Action<global::Unique.Web.WebPrefab>((p0)=> {
                        arg2.CallAction(p0);
                    }));
                LuaManager.Push(L, o);
                return 1;
            }
            else if ((count == 2)) {
                // String-keyed overload. If this branch were placed before the typed check, it
                // would catch WebArgument calls too.
                string arg1 = LuaManager.GetString(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                global::Unique.Web.WebPrefab o = global::Unique.Web.WebManager.LoadWebPrefab(arg1, arg2 == null ? null : new System.Action<global::Unique.Web.WebPrefab>((p0)=> {
                        arg2.CallAction(p0);
                    }));
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922722" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SaveDefaultMappingFile(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                // Has no result, so the method returns 0 and Lua receives nothing.
                global::Unique.Web.WebManager.SaveDefaultMappingFile();
                return 0;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922848" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetBaseUrl(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Passes the string on to WebManager unchanged; this class does no URL checks.
                string arg1 = LuaManager.GetString(L, 1);
                global::Unique.Web.WebManager.SetBaseUrl(arg1);
                return 0;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,922992" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetExtractedFileChecker(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                LuaFunction arg1 = LuaManager.GetFunction(L, 1);
                // The Lua function becomes a Func from string to bool. Each check passes the
                // string to Lua and converts the function's result through GetBoolean with false
                // as its argument. A nil argument gives null to SetExtractedFileChecker.
                global::Unique.Web.WebManager.SetExtractedFileChecker(arg1 == null ? null : new System.Func<string, bool>((p0)=> {
                        return arg1.CallFunc(p0).GetBoolean(false);
                    }));
                return 0;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,923112" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetLoadLevel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // The number is cast to int and then to LoadLevel with no range check, so a value
                // with no matching enum member still goes through. If GetNumber returns a
                // floating-point value, a fraction such as 2.7 truncates to 2.
                global::Unique.Web.LoadLevel arg1 = ((global::Unique.Web.LoadLevel)((int)(LuaManager.GetNumber(L, 1))));
                global::Unique.Web.WebManager.SetLoadLevel(arg1);
                return 0;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,923258" + count));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetMaxLoadingCount(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Uses the same int conversion as SetLoadLevel. Zero or negative counts are passed
                // on unchanged, since this method checks nothing before calling
                // SetMaxLoadingCount.
                int arg1 = ((int)(LuaManager.GetNumber(L, 1)));
                global::Unique.Web.WebManager.SetMaxLoadingCount(arg1);
                return 0;
            }
            LuaDLL.luaL_error(L, ("6]6!2.##l,923382" + count));
            return 0;
        }
    }
}
