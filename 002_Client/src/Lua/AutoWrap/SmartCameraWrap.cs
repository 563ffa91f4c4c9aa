/*
 * Exposes the C# SmartCamera to Lua scripts under the library name "Unique.Cameras.SmartCamera".
 * Register gives LuaManager two tables: one pairs names with method callbacks, the other pairs
 * names with getter and setter callbacks for properties. After that, Lua reaches SmartCamera only
 * through these static callbacks, which take nothing but the raw state pointer. The
 * instance-method callbacks read the camera at stack index 1 and their arguments after it by
 * position, check the argument count, forward to SmartCamera, push any result and return how many
 * values they pushed. The instance-property callbacks read the camera at index 1 and, in setters,
 * the new value at index 3. No state is kept between calls: everything lives on the SmartCamera
 * objects and the Lua stack.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using UnityEngine;
    using Unique.Cameras;
    
    
    /// <summary>
    /// Holds no fields. Every callback below is private and referenced only from Register, so until
    /// Register has run on a given Lua state, none of this binding is reachable from that state's
    /// scripts.
    /// </summary>
    public class SmartCameraWrap
    {
        
        /// <summary>
        /// Its only work is one call into mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf. The
        /// binding is otherwise used only through static members, so an instance of this class
        /// carries no state of its own.
        /// </summary>
        public SmartCameraWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        
        /// <summary>
        /// Builds the method and field tables and registers them in one call. The Lua-visible name
        /// of each entry is not written inline but fetched from
        /// JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T with an integer key. Renaming a C#
        /// callback here therefore leaves the Lua name unchanged; only a different key changes it.
        /// Each name must stay in the same constructor call as its own delegate, or Lua would reach
        /// the wrong callback.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Fourteen method entries. New and GetClassType act on the class rather than on an
            // instance. The other twelve each forward to the SmartCamera instance method of the
            // same C# name, with the camera expected as the first Lua argument, as colon-call
            // syntax supplies it.
            LuaMethod[] methods = new LuaMethod[] {
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(New)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713586), new LuaInterface.LuaCSFunction(_TickDamping)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713614), new LuaInterface.LuaCSFunction(ChangeZoomDirection)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713656), new LuaInterface.LuaCSFunction(Damping)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713674), new LuaInterface.LuaCSFunction(FollowHostPlayer)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713710), new LuaInterface.LuaCSFunction(GetCamera)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713732), new LuaInterface.LuaCSFunction(MoveTo)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713748), new LuaInterface.LuaCSFunction(SetCamera)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713770), new LuaInterface.LuaCSFunction(SideScrolling)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713800), new LuaInterface.LuaCSFunction(Stay)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(38868), new LuaInterface.LuaCSFunction(Tick)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713812), new LuaInterface.LuaCSFunction(Zoom)),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713824), new LuaInterface.LuaCSFunction(ZoomExit))};
            // Twenty-two property entries, each holding a getter and a setter delegate. Instance,
            // IsDamping and CameraStateType pass null as the setter, so this table offers Lua no
            // way to assign them. The other nineteen entries supply both directions.
            LuaField[] fields = new LuaField[] {
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(184008), new LuaInterface.LuaCSFunction(get_Instance), null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713844), new LuaInterface.LuaCSFunction(get_IsDamping), null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(215362), new LuaInterface.LuaCSFunction(get_Visible), new LuaInterface.LuaCSFunction(set_Visible)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713866), new LuaInterface.LuaCSFunction(get_FollowTarget), new LuaInterface.LuaCSFunction(set_FollowTarget)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713894), new LuaInterface.LuaCSFunction(get_CameraStateType), null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713928), new LuaInterface.LuaCSFunction(get_FOV), new LuaInterface.LuaCSFunction(set_FOV)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713938), new LuaInterface.LuaCSFunction(get_Near), new LuaInterface.LuaCSFunction(set_Near)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713950), new LuaInterface.LuaCSFunction(get_Far), new LuaInterface.LuaCSFunction(set_Far)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713960), new LuaInterface.LuaCSFunction(get_BackgroundColor), new LuaInterface.LuaCSFunction(set_BackgroundColor)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(713994), new LuaInterface.LuaCSFunction(get_DampingFactor), new LuaInterface.LuaCSFunction(set_DampingFactor)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714024), new LuaInterface.LuaCSFunction(get_DampingAmplitude), new LuaInterface.LuaCSFunction(set_DampingAmplitude)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714060), new LuaInterface.LuaCSFunction(get_DampingFrequency), new LuaInterface.LuaCSFunction(set_DampingFrequency)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714096), new LuaInterface.LuaCSFunction(get_DampingDirection), new LuaInterface.LuaCSFunction(set_DampingDirection)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714132), new LuaInterface.LuaCSFunction(get_FollowDistance), new LuaInterface.LuaCSFunction(set_FollowDistance)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714164), new LuaInterface.LuaCSFunction(get_FollowRelativeTargetPosition), new LuaInterface.LuaCSFunction(set_FollowRelativeTargetPosition)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714224), new LuaInterface.LuaCSFunction(get_FollowRelativeTargetRotation), new LuaInterface.LuaCSFunction(set_FollowRelativeTargetRotation)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714284), new LuaInterface.LuaCSFunction(get_FollowRelativePosition), new LuaInterface.LuaCSFunction(set_FollowRelativePosition)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714332), new LuaInterface.LuaCSFunction(get_FollowRelativeRotation), new LuaInterface.LuaCSFunction(set_FollowRelativeRotation)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714380), new LuaInterface.LuaCSFunction(get_RelativeTargetRotation), new LuaInterface.LuaCSFunction(set_RelativeTargetRotation)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714428), new LuaInterface.LuaCSFunction(get_FollowSmoothTime), new LuaInterface.LuaCSFunction(set_FollowSmoothTime)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714464), new LuaInterface.LuaCSFunction(get_ZoomContent), new LuaInterface.LuaCSFunction(set_ZoomContent)),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714490), new LuaInterface.LuaCSFunction(get_AudioListenerOffset), new LuaInterface.LuaCSFunction(set_AudioListenerOffset))};
            // SmartCamera is registered together with Unique.TransformObject, which is passed to
            // RegisterLib as its base type. The dotted string is the library name that scripts use
            // to reach the methods and fields listed above.
            LuaManager.RegisterLib(L, "Unique.Cameras.SmartCamera", typeof(SmartCamera), methods, fields, typeof(Unique.TransformObject));
        }
        
        /// <summary>
        /// Occupies the constructor slot but only raises a Lua error with a looked-up message, so a
        /// script cannot build a new SmartCamera through this binding. The attribute marks the
        /// static method as a native callback target, so it can be handed to Lua as a function
        /// pointer on ahead-of-time platforms such as iOS; every callback below carries it for the
        /// same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L)
        {
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714532));
            // In standard Lua, luaL_error raises and does not return, so this return exists only
            // because C# requires every path to produce a value. The trailing return 0 in each
            // callback below is there for the same reason.
            return 0;
        }
        
        /// <summary>
        /// Ignores any arguments and pushes the System.Type object for SmartCamera. It returns 1
        /// because exactly one value was left on the stack for the caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(SmartCamera));
            return 1;
        }
        
        /// <summary>
        /// Forwards one step of time to SmartCamera._TickDamping. With colon syntax,
        /// cam:_TickDamping(dt) places the camera at index 1 and dt at index 2, so lua_gettop
        /// returns 2. A dot call such as cam._TickDamping(dt) drops the camera, giving a count of
        /// 1. That count, like any other than 2, reaches the error branch, whose message ends with
        /// the count received.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int _TickDamping(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2))
            {
                // The direct cast throws InvalidCastException if the object at index 1 is some
                // other C# type. Unlike the property getters below, the method callbacks make no
                // null check before calling through obj.
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                // Lua numbers are narrowed to float here. Every float argument and every float
                // setter in this binding narrows the same way, so precision beyond float is lost
                // before SmartCamera sees the value.
                float deltaTime = ((float)(LuaManager.GetNumber(L, 2)));
                obj._TickDamping(deltaTime);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714674) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Takes three values after the camera, so lua_gettop must be exactly 4. The boolean
        /// returned by SmartCamera.ChangeZoomDirection is pushed back as the single Lua result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int ChangeZoomDirection(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 4))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                // The direction arrives as a Lua number and is cast to int before the enum cast,
                // so a fractional value truncates toward zero: 1.9 becomes 1 and -0.5 becomes 0.
                // No range check is made, and C# allows any int in an enum, so a number matching
                // no named member still passes through to SmartCamera.
                ZoomTargetDirection targetDirection = ((ZoomTargetDirection)((int)(LuaManager.GetNumber(L, 2))));
                float focus = ((float)(LuaManager.GetNumber(L, 3)));
                bool slowly = LuaManager.GetBoolean(L, 4);
                bool result = obj.ChangeZoomDirection(targetDirection, focus, slowly);
                // Pushing one boolean and returning 1 makes SmartCamera's answer the only value
                // the Lua call returns. The other boolean-returning callbacks here work the same
                // way.
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714800) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// The only method whose argument count chooses between two C# overloads. cam:Damping()
        /// gives a count of 1 and calls the parameterless form. cam:Damping(a, f, k, dir) gives a
        /// count of 5 and passes amplitude, frequency, factor and direction in that stack order.
        /// Counts such as 2, 3 or 4 fall to the error branch, because there is no partial form that
        /// fills in defaults.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Damping(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                obj.Damping();
                return 0;
            }
            else if ((count == 5))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                float amplitude = ((float)(LuaManager.GetNumber(L, 2)));
                float frequency = ((float)(LuaManager.GetNumber(L, 3)));
                float factor = ((float)(LuaManager.GetNumber(L, 4)));
                // Only the direction is read as a Vector3. The three values before it are plain
                // numbers narrowed to float, so swapping argument positions in Lua would misread
                // them without any error from the count check.
                Vector3 direction = LuaManager.GetVector3(L, 5);
                obj.Damping(amplitude, frequency, factor, direction);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(714940) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Accepts only the camera itself (count 1) and pushes nothing back, so the Lua call
        /// returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int FollowHostPlayer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                obj.FollowHostPlayer();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715056) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Pushes whatever UnityEngine.Camera SmartCamera.GetCamera returns as the single result.
        /// Lua receives it through the same Push path as any other C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCamera(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                Camera o = obj.GetCamera();
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715190) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Needs the camera, a Vector3 focus and a float time, so the count must be 3.
        /// SmartCamera.MoveTo's boolean becomes the one Lua return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int MoveTo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 3))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                Vector3 focus = LuaManager.GetVector3(L, 2);
                float time = ((float)(LuaManager.GetNumber(L, 3)));
                bool result = obj.MoveTo(focus, time);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715310) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// The value at index 2 is cast directly to Camera, so passing some other C# object throws
        /// before SmartCamera.SetCamera is reached. Nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int SetCamera(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                Camera camera = ((Camera)(LuaManager.GetNetObject(L, 2)));
                obj.SetCamera(camera);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715424) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Two call shapes are accepted. With only the camera (count 1), null is passed to
        /// SmartCamera.SideScrolling in place of a follow target. With one extra argument (count
        /// 2), that value is cast to Unique.TransformObject and passed on. Any third argument makes
        /// the count 3 and raises the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int SideScrolling(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                obj.SideScrolling(null);
                return 0;
            }
            else if ((count == 2))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                Unique.TransformObject follow = ((Unique.TransformObject)(LuaManager.GetNetObject(L, 2)));
                obj.SideScrolling(follow);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715544) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Camera-only call (count 1). The boolean from SmartCamera.Stay is returned to Lua as the
        /// single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Stay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                bool result = obj.Stay();
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715672) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Forwards a frame's deltaTime to SmartCamera.Tick and returns nothing. As with
        /// _TickDamping, a colon call with exactly one number is the only accepted shape.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Tick(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                float deltaTime = ((float)(LuaManager.GetNumber(L, 2)));
                obj.Tick(deltaTime);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715782) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Reads a ZoomPose object at index 2 and a float duration at index 3, so the count must be
        /// 3. The same ZoomPose type is what the ZoomContent property's getter pushes and its
        /// setter reads.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Zoom(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 3))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                ZoomPose zoomContent = ((ZoomPose)(LuaManager.GetNetObject(L, 2)));
                float duration = ((float)(LuaManager.GetNumber(L, 3)));
                obj.Zoom(zoomContent, duration);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(715892) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Camera-only call (count 1) forwarding to SmartCamera.ZoomExit, with no return values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int ZoomExit(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1))
            {
                SmartCamera obj = ((SmartCamera)(LuaManager.GetNetObject(L, 1)));
                obj.ZoomExit();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716002) + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Never reads the stack. It pushes the static SmartCamera.Instance regardless of which
        /// table or object the field was read through, and that object is how scripts reach a
        /// camera, since New refuses to build one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            LuaManager.Push(L, SmartCamera.Instance);
            return 1;
        }
        
        /// <summary>
        /// Shared shape of the instance getters that follow. GetLuaObject fetches the receiver at
        /// index 1. A null receiver raises a Lua error before the cast, and because luaL_error does
        /// not return, the cast and the property read never see null. Exactly one value is pushed,
        /// hence the return of 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_IsDamping(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716120));
            }
            // A non-null receiver of another type still throws InvalidCastException at this cast.
            // The null check only screens out a missing object, not a wrong one.
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.IsDamping);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Visible(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(216612));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.Visible);
            return 1;
        }
        
        /// <summary>
        /// Shared shape of the setters that follow. The receiver is read at index 1 and the
        /// assigned value at index 3, with index 2 skipped. This matches the object, key, value
        /// order in which Lua passes an assignment. Setters do not check lua_gettop and push
        /// nothing, returning 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Visible(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(216690));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.Visible = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FollowTarget(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716202));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FollowTarget);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FollowTarget(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716290));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.FollowTarget = ((Unique.TransformObject)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// The enum is cast to int before pushing, so Lua sees a plain number. This is the reverse
        /// of the number-to-int-to-enum path that ChangeZoomDirection uses for its direction
        /// argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_CameraStateType(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716378));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ((int)(ret.CameraStateType)));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FOV(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716472));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FOV);
            return 1;
        }
        
        /// <summary>
        /// No clamping or validation happens here. Whatever float the script assigns, including
        /// zero or a negative value, is handed straight to SmartCamera.FOV, and the same holds for
        /// Near and Far below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FOV(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716542));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.FOV = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Near(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716612));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.Near);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Near(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716684));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.Near = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Far(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716756));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.Far);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Far(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716826));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.Far = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the Color value through LuaManager.Push; the matching setter reads it back with
        /// GetColor. The getter and setter must agree on that shape for a value read from Lua to
        /// round-trip when assigned back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_BackgroundColor(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716896));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.BackgroundColor);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_BackgroundColor(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(716990));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.BackgroundColor = LuaManager.GetColor(L, 3);
            return 0;
        }
        
        /// <summary>
        /// The four damping properties that follow each have their own getter and setter pair. The
        /// five-argument Damping call does not pass through these callbacks; it hands its values
        /// straight to SmartCamera's overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_DampingFactor(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717084));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.DampingFactor);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_DampingFactor(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717174));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.DampingFactor = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_DampingAmplitude(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717264));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.DampingAmplitude);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_DampingAmplitude(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717360));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.DampingAmplitude = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_DampingFrequency(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717456));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.DampingFrequency);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_DampingFrequency(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717552));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.DampingFrequency = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_DampingDirection(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717648));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            // DampingDirection is pushed as a Vector3 and set through GetVector3. The other three
            // damping properties are single floats narrowed like every other numeric setter here.
            LuaManager.Push(L, ret.DampingDirection);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_DampingDirection(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717744));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.DampingDirection = LuaManager.GetVector3(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FollowDistance(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717840));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FollowDistance);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FollowDistance(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(717932));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.FollowDistance = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// FollowRelativeTargetPosition and FollowRelativeTargetRotation are booleans, read with
        /// GetBoolean in their setters. FollowRelativePosition and FollowRelativeRotation, despite
        /// similar names, are a Vector3 and a Quaternion. When editing any of these four, the
        /// reader call must match the property's type, or the assigned Lua value would be misread.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FollowRelativeTargetPosition(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718024));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FollowRelativeTargetPosition);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FollowRelativeTargetPosition(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718144));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.FollowRelativeTargetPosition = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FollowRelativeTargetRotation(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718264));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FollowRelativeTargetRotation);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FollowRelativeTargetRotation(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718384));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.FollowRelativeTargetRotation = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FollowRelativePosition(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718504));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FollowRelativePosition);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FollowRelativePosition(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718612));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.FollowRelativePosition = LuaManager.GetVector3(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FollowRelativeRotation(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718720));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FollowRelativeRotation);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FollowRelativeRotation(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718828));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            // The rotation is read with GetQuaternion. RelativeTargetRotation below uses the same
            // reader for its setter.
            ret.FollowRelativeRotation = LuaManager.GetQuaternion(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_RelativeTargetRotation(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(718936));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.RelativeTargetRotation);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_RelativeTargetRotation(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(719044));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.RelativeTargetRotation = LuaManager.GetQuaternion(L, 3);
            return 0;
        }
        
        /// <summary>
        /// FollowSmoothTime is a float, so its getter pushes a number and its setter narrows the
        /// assigned Lua number to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FollowSmoothTime(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(719152));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.FollowSmoothTime);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_FollowSmoothTime(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(719248));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.FollowSmoothTime = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ZoomContent(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(719344));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.ZoomContent);
            return 1;
        }
        
        /// <summary>
        /// The assigned value is cast directly to ZoomPose, so assigning any other C# object throws
        /// rather than clearing or ignoring the field. This is the same object type that Zoom takes
        /// at index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_ZoomContent(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(719430));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            ret.ZoomContent = ((ZoomPose)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// AudioListenerOffset is pushed through LuaManager.Push here and read back in its setter,
        /// completing the last of the twenty-two property entries built in Register.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AudioListenerOffset(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(719516));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            LuaManager.Push(L, ret.AudioListenerOffset);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_AudioListenerOffset(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null))
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(719618));
            }
            SmartCamera ret = ((SmartCamera)(obj));
            // The audio listener offset is a vector, read as the getter pushes it.
            ret.AudioListenerOffset = LuaManager.GetVector3(L, 3);
            return 0;
        }
    }
}
