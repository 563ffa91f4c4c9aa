/*
 * Exposes NGUI's UICamera input component to Lua by building tables of named callbacks and handing
 * them to LuaManager.RegisterLib under one library name. Register is the entry point. Each
 * LuaMethod pairs a fetched name string with a static handler, and each LuaField pairs a name with
 * a getter and, for writable members, a setter. Every handler follows one shape: read arguments
 * off the Lua stack through LuaManager or LuaDLL, call into UICamera or ExtendedUICamera, push any
 * result, and return how many values it pushed. Method handlers check the argument count first;
 * instance field handlers take the target from stack index 1, and setters take the new value from
 * index 3.
 */
namespace Lua.AutoWrap {
    using System;
    using UnityEngine;
    using Lua;
    using LuaInterface;

    /// <summary>
    /// Works only through its static members. No handler reads or creates an instance of this
    /// class, so the instance constructor holds no state that the Lua bindings depend on.
    /// </summary>
    public class UICameraWrap {
        /// <summary>
        /// The body is a single static call. Register and every handler below are static, so they
        /// run the same whether or not an instance of this class was ever built.
        /// </summary>
        public UICameraWrap() {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        /// <summary>
        /// Must run before Lua code can reach any UICamera member through this library. Every
        /// Lua-visible name, including the library name, comes from AiVF0Wc6T called with the
        /// number shown, not from a literal. So the numeric argument in each entry is what ties a
        /// handler to its script-side key.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // New and GetClassType cover construction and type lookup. The remaining entries
            // forward to one of three targets: UICamera statics, UICamera instance methods (the
            // camera passed as the first Lua argument), or ExtendedUICamera helpers that take the
            // camera explicitly. Raycast and RayCast are separate entries bound to separate
            // handlers with different arities.
            LuaMethod[] methods = new LuaMethod[] {
                        new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                        new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784678), FindCameraForLayer),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784718), GetMouse),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784738), GetTouch),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784758), InputFakeClick),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784790), IsHighlighted),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784820), IsPressed),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784842), LuaInputFakeClick),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784880), Notify),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784896), ProcessFakeInput),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784932), ProcessMouse),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784960), ProcessOthers),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(784990), ProcessTouch),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785018), ProcessTouches),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(320252), Raycast),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785050), RayCast),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785068), RemoveTouch),
                    new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785094), ShowTooltip),
                };

            // A null in the setter slot marks a read-only member, so no setter is registered for
            // it. Fields backed by UICamera statics need no object on the stack. The block from
            // eventType through cancelKey1, plus cachedCamera, are instance members whose
            // accessors resolve a camera from stack index 1 and report a missing one with
            // luaL_error.
            LuaField[] fields = new LuaField[] {
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785120), get_list, set_list),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785132), get_GetKeyDown, set_GetKeyDown),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785156), get_GetKeyUp, set_GetKeyUp),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785176), get_GetKey, set_GetKey),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785192), get_GetAxis, set_GetAxis),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785210), get_onScreenResize, set_onScreenResize),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(388542), get_eventType, set_eventType),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785242), get_eventsGoToColliders, set_eventsGoToColliders),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785284), get_eventReceiverMask, set_eventReceiverMask),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785322), get_debug, set_debug),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785336), get_useMouse, set_useMouse),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785356), get_useTouch, set_useTouch),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785376), get_allowMultiTouch, set_allowMultiTouch),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785410), get_useKeyboard, set_useKeyboard),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785436), get_useController, set_useController),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785466), get_stickyTooltip, set_stickyTooltip),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785496), get_tooltipDelay, set_tooltipDelay),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785524), get_mouseDragThreshold, set_mouseDragThreshold),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785564), get_mouseClickThreshold, set_mouseClickThreshold),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785606), get_touchDragThreshold, set_touchDragThreshold),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785646), get_touchClickThreshold, set_touchClickThreshold),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785688), get_rangeDistance, set_rangeDistance),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785718), get_scrollAxisName, set_scrollAxisName),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785750), get_verticalAxisName, set_verticalAxisName),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785786), get_horizontalAxisName, set_horizontalAxisName),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785826), get_submitKey0, set_submitKey0),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785850), get_submitKey1, set_submitKey1),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785874), get_cancelKey0, set_cancelKey0),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785898), get_cancelKey1, set_cancelKey1),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785922), get_onCustomInput, set_onCustomInput),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785952), get_showTooltips, set_showTooltips),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(785980), get_lastTouchPosition, set_lastTouchPosition),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786018), get_lastWorldPosition, set_lastWorldPosition),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786056), get_lastHit, set_lastHit),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(46932), get_current, set_current),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786074), get_currentCamera, set_currentCamera),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786104), get_currentScheme, set_currentScheme),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786134), get_currentTouchID, set_currentTouchID),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786166), get_currentKey, set_currentKey),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786190), get_currentTouch, set_currentTouch),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786218), get_inputHasFocus, set_inputHasFocus),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786248), get_fallThrough, set_fallThrough),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(779148), get_onClick, set_onClick),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786274), get_onDoubleClick, set_onDoubleClick),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786304), get_onHover, set_onHover),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786322), get_onPress, set_onPress),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786340), get_onSelect, set_onSelect),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786360), get_onScroll, set_onScroll),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786380), get_onDrag, set_onDrag),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786396), get_onDragStart, set_onDragStart),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786422), get_onDragOver, set_onDragOver),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786446), get_onDragOut, set_onDragOut),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786468), get_onDragEnd, set_onDragEnd),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786490), get_onDrop, set_onDrop),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786506), get_onKey, set_onKey),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786520), get_onTooltip, set_onTooltip),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786542), get_onMouseMove, set_onMouseMove),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786568), get_controller, set_controller),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786592), get_isDragging, set_isDragging),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786616), get_hoveredObject, set_hoveredObject),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786646), get_currentRay, null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786670), get_cachedCamera, null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786698), get_isOverUI, null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786718), get_selectedObject, set_selectedObject),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786750), get_touchCount, null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786774), get_dragCount, null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786796), get_mainCamera, null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786820), get_eventHandler, null),
                    new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786848), get_IsClickNguiCollider, null),
                };

            // The library name is fetched the same way as the member names. The tables are bound
            // to typeof(UICamera), and typeof(MonoBehaviour) is passed as the final argument.
            LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786890), typeof(UICamera), methods, fields, typeof(MonoBehaviour));
        }

        /// <summary>
        /// Accepts only a call with no arguments. With one argument on the stack, count is 1 and
        /// the error text is the fetched message with "1" appended. On success the new UICamera is
        /// pushed, and the return value of 1 tells Lua that one result is waiting.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            // lua_gettop returns the number of values on the stack, which for a fresh call is the
            // argument count. Every arity check in this class rests on it.
            int count = LuaDLL.lua_gettop(L);

            if(count == 0) {
                UICamera obj = new UICamera();
                LuaManager.Push(L, obj);
                return 1;
            } else {
                // String concatenation renders count in decimal. Each error message in this class
                // therefore ends with the number of arguments that actually arrived, e.g. "...3"
                // for three.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(786910) + count);
                return 0;
            }
        }

        /// <summary>
        /// Pushes the System.Type object for UICamera, not an instance, so scripts can obtain the
        /// type without creating or locating a camera. No count check is made, so extra arguments
        /// are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(UICamera));
            return 1;
        }

                /// <summary>
                /// Takes one number used as a layer. The cast truncates the Lua double toward zero,
                /// so 8.9 reaches FindCameraForLayer as 8 and -0.5 as 0. Whatever
                /// UICamera.FindCameraForLayer returns is pushed as the single result.
                /// </summary>
                [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindCameraForLayer(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                UICamera o = UICamera.FindCameraForLayer(arg0);
                LuaManager.Push(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787012) + count);
                return 0;
            }
        }

        /// <summary>
        /// Converts its one number to int by the same truncation and pushes the
        /// UICamera.MouseOrTouch that UICamera.GetMouse returns. Which indices are valid is decided
        /// inside GetMouse; this handler passes any integer through.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetMouse(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                UICamera.MouseOrTouch o = UICamera.GetMouse(arg0);
                LuaManager.Push(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787144) + count);
                return 0;
            }
        }

        /// <summary>
        /// Same shape as GetMouse, but routed to UICamera.GetTouch. The id comes from truncating
        /// the Lua number, so 2.0 and 2.7 both reach GetTouch as 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetTouch(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                UICamera.MouseOrTouch o = UICamera.GetTouch(arg0);
                LuaManager.Push(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787256) + count);
                return 0;
            }
        }

        /// <summary>
        /// Reads a Vector3 from the single argument through LuaManager.GetVector3 and forwards it
        /// to UICamera.InputFakeClick. Nothing is handed back to Lua, so both paths return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int InputFakeClick(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 1);
                UICamera.InputFakeClick(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787368) + count);
                return 0;
            }
        }

        /// <summary>
        /// The argument is cast directly to GameObject, so a CLR value of another type throws
        /// InvalidCastException before UICamera.IsHighlighted runs. If GetNetObject yields null,
        /// the reference cast keeps it null. The answer is pushed with lua_pushboolean, so Lua
        /// receives a native boolean rather than a wrapped object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsHighlighted(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                bool o = UICamera.IsHighlighted(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787492) + count);
                return 0;
            }
        }

        /// <summary>
        /// Mirrors IsHighlighted with UICamera.IsPressed in place of IsHighlighted: one GameObject
        /// in, one Lua boolean out, and an error for any other argument count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsPressed(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                bool o = UICamera.IsPressed(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787614) + count);
                return 0;
            }
        }

        /// <summary>
        /// Needs exactly three arguments in this order: the UICamera, then two numbers that are
        /// each truncated to int. A call with (cam, 100.6, 200) hands cam, 100 and 200 to
        /// ExtendedUICamera.LuaInputFakeClick. That helper receives the camera as a parameter
        /// instead of being invoked on it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int LuaInputFakeClick(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 3) {
                UICamera arg0 = (UICamera)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                Unique.UIEngine.ExtendedUICamera.LuaInputFakeClick(arg0, arg1, arg2);
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787728) + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes a target GameObject, a string and a third value. It hands all three to
        /// UICamera.Notify unchanged. The third is kept as object, so any value GetNetObject
        /// produces is accepted without a cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Notify(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 3) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                string arg1 = LuaManager.GetString(L, 2);
                // No cast here, unlike arg0. A type mismatch on the third value cannot fail in
                // this handler and only matters inside Notify.
                object arg2 = LuaManager.GetNetObject(L, 3);
                UICamera.Notify(arg0, arg1, arg2);
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787858) + count);
                return 0;
            }
        }

        /// <summary>
        /// Instance method bindings take the camera as argument 1. Whether a script uses colon
        /// syntax or passes it explicitly, count 1 means the camera alone. The cast to UICamera
        /// throws if index 1 holds a CLR object of another type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ProcessFakeInput(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UICamera obj = (UICamera)LuaManager.GetNetObject(L, 1);
                obj.ProcessFakeInput();
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(787966) + count);
                return 0;
            }
        }

        /// <summary>
        /// Same single-argument instance pattern: the camera at index 1 is the only value, and
        /// obj.ProcessMouse() runs with no parameters. Any extra Lua arguments make count exceed 1
        /// and raise the error instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ProcessMouse(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UICamera obj = (UICamera)LuaManager.GetNetObject(L, 1);
                obj.ProcessMouse();
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788094) + count);
                return 0;
            }
        }

        /// <summary>
        /// Forwards to obj.ProcessOthers() using the same one-value check. The camera itself is the
        /// argument being counted.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ProcessOthers(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UICamera obj = (UICamera)LuaManager.GetNetObject(L, 1);
                obj.ProcessOthers();
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788214) + count);
                return 0;
            }
        }

        /// <summary>
        /// Three stack values: the camera, then two booleans passed positionally to ProcessTouch.
        /// Both flags share a type and arrive by position, so swapping them in Lua silently swaps
        /// their meaning.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ProcessTouch(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 3) {
                UICamera obj = (UICamera)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                obj.ProcessTouch(arg0, arg1);
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788336) + count);
                return 0;
            }
        }

        /// <summary>
        /// Camera-only instance call like ProcessMouse. It returns 0 because ProcessTouches
        /// produces nothing to push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ProcessTouches(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UICamera obj = (UICamera)LuaManager.GetNetObject(L, 1);
                obj.ProcessTouches();
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788456) + count);
                return 0;
            }
        }

        /// <summary>
        /// The one-argument form. It converts a Vector3 and returns UICamera.Raycast's bool as a
        /// Lua boolean. It is distinct from RayCast below, which takes three arguments, calls
        /// ExtendedUICamera and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Raycast(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 1);
                bool o = UICamera.Raycast(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788580) + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes the camera plus two numbers truncated to int, e.g. (cam, 5.9, 3) becomes cam, 5,
        /// 3, and passes them to ExtendedUICamera.RayCast. The helper's result, if any, is not
        /// pushed, so Lua always gets no values back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RayCast(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 3) {
                UICamera arg0 = (UICamera)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                Unique.UIEngine.ExtendedUICamera.RayCast(arg0, arg1, arg2);
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788690) + count);
                return 0;
            }
        }

        /// <summary>
        /// Truncates the single number to an int id and passes it to UICamera.RemoveTouch. No value
        /// is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RemoveTouch(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 1) {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                UICamera.RemoveTouch(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788800) + count);
                return 0;
            }
        }

        /// <summary>
        /// Expects the camera and one boolean. The arity check counts the camera as an ordinary
        /// argument, so a call that supplies only the bool gets count 1 and raises the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ShowTooltip(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if(count == 2) {
                UICamera obj = (UICamera)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                obj.ShowTooltip(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(788918) + count);
                return 0;
            }
        }


        /// <summary>
        /// Static field accessors never consult index 1. They push the current value of the
        /// UICamera static, here the BetterList&lt;UICamera&gt; held in UICamera.list.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_list(IntPtr L) {
            LuaManager.Push(L, UICamera.list);
            return 1;
        }

        /// <summary>
        /// Replaces UICamera.list wholesale with the object found at index 3, where setters in this
        /// class take their value. The cast throws for any CLR type other than
        /// BetterList&lt;UICamera&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_list(IntPtr L) {
            UICamera.list = (BetterList<UICamera>)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// GetKeyDown, GetKeyUp and GetKey are static fields of delegate type
        /// UICamera.GetKeyStateFunc. The getter pushes whichever delegate object is currently
        /// stored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_GetKeyDown(IntPtr L) {
            LuaManager.Push(L, UICamera.GetKeyDown);
            return 1;
        }

        /// <summary>
        /// Assignment replaces the stored delegate outright rather than combining with it, so any
        /// earlier handler is dropped. The value at index 3 must already be a GetKeyStateFunc
        /// instance for the cast to succeed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_GetKeyDown(IntPtr L) {
            UICamera.GetKeyDown = (UICamera.GetKeyStateFunc)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Same delegate type as GetKeyDown. This reads the key-up hook that UICamera holds
        /// statically.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_GetKeyUp(IntPtr L) {
            LuaManager.Push(L, UICamera.GetKeyUp);
            return 1;
        }

        /// <summary>
        /// Overwrites the key-up hook with the GetKeyStateFunc at index 3. It shares the
        /// replace-not-append behaviour of set_GetKeyDown.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_GetKeyUp(IntPtr L) {
            UICamera.GetKeyUp = (UICamera.GetKeyStateFunc)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_GetKey(IntPtr L) {
            LuaManager.Push(L, UICamera.GetKey);
            return 1;
        }

        /// <summary>
        /// Overwrites UICamera.GetKey. Because all three key hooks share one delegate type, a
        /// delegate read from one getter can be assigned through another setter without a cast
        /// failure.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_GetKey(IntPtr L) {
            UICamera.GetKey = (UICamera.GetKeyStateFunc)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_GetAxis(IntPtr L) {
            LuaManager.Push(L, UICamera.GetAxis);
            return 1;
        }

        /// <summary>
        /// GetAxisFunc is a different delegate type from the key hooks, so assigning a
        /// GetKeyStateFunc value here throws InvalidCastException.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_GetAxis(IntPtr L) {
            UICamera.GetAxis = (UICamera.GetAxisFunc)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onScreenResize(IntPtr L) {
            LuaManager.Push(L, UICamera.onScreenResize);
            return 1;
        }

        /// <summary>
        /// Stores a UICamera.OnScreenResize delegate into the static hook, replacing whatever was
        /// there.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onScreenResize(IntPtr L) {
            UICamera.onScreenResize = (UICamera.OnScreenResize)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Instance accessor pattern: GetLuaObject resolves the object at index 1, and luaL_error
        /// reports its absence with a fetched message. The enum is pushed as its underlying int, so
        /// Lua reads a number, not a member name.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_eventType(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(388802));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, (int)o.eventType);
            return 1;
        }

        /// <summary>
        /// Index 1 names the camera and index 3 the value. The number passes through int and then
        /// UICamera.EventType, so 1.9 becomes 1, and an integer matching no declared member is
        /// still stored because the enum cast does not check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_eventType(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789036));
            }
            UICamera o = (UICamera)obj;
            o.eventType = (UICamera.EventType)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Pushes the camera's bool flag eventsGoToColliders as a Lua value through
        /// LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_eventsGoToColliders(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789118));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.eventsGoToColliders);
            return 1;
        }

        /// <summary>
        /// GetBoolean reads index 3. The object whose flag changes is always the one at index 1,
        /// never UICamera.current.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_eventsGoToColliders(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789220));
            }
            UICamera o = (UICamera)obj;
            o.eventsGoToColliders = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// LayerMask's int conversion gives Lua the raw bit pattern. A mask with layers 0 and 3
        /// selected arrives as 1 + 8 = 9.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_eventReceiverMask(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789322));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, (int)o.eventReceiverMask);
            return 1;
        }

        /// <summary>
        /// The reverse of the getter. A Lua value of 9 becomes a LayerMask selecting layers 0 and
        /// 3, and 0 selects none.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_eventReceiverMask(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789420));
            }
            UICamera o = (UICamera)obj;
            // Like the getter, the mask crosses as a plain int bitmask.
            o.eventReceiverMask = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Reads the camera's debug flag. Like every instance getter here, it needs the camera at
        /// index 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_debug(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789518));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.debug);
            return 1;
        }

        /// <summary>
        /// Writes the debug flag from the boolean at index 3. Only this camera instance is
        /// affected.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_debug(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789592));
            }
            UICamera o = (UICamera)obj;
            o.debug = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// The input-source switches useMouse, useTouch, allowMultiTouch, useKeyboard and
        /// useController are per-camera bools. Each has a getter and setter of identical shape,
        /// differing only in the field touched.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_useMouse(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789666));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.useMouse);
            return 1;
        }

        /// <summary>
        /// Sets useMouse on the camera at index 1 from the boolean at index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_useMouse(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789746));
            }
            UICamera o = (UICamera)obj;
            o.useMouse = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_useTouch(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789826));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.useTouch);
            return 1;
        }

        /// <summary>
        /// Sets useTouch. Two cameras can hold different values because the field belongs to the
        /// instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_useTouch(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789906));
            }
            UICamera o = (UICamera)obj;
            o.useTouch = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_allowMultiTouch(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(789986));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.allowMultiTouch);
            return 1;
        }

        /// <summary>
        /// Sets allowMultiTouch from GetBoolean(L, 3) on the resolved camera.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_allowMultiTouch(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790080));
            }
            UICamera o = (UICamera)obj;
            o.allowMultiTouch = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_useKeyboard(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790174));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.useKeyboard);
            return 1;
        }

        /// <summary>
        /// Sets useKeyboard, following the same resolve-check-assign order as the other instance
        /// setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_useKeyboard(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790260));
            }
            UICamera o = (UICamera)obj;
            o.useKeyboard = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_useController(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790346));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.useController);
            return 1;
        }

        /// <summary>
        /// Sets useController. The null check comes before the cast, so a missing object raises the
        /// Lua error instead of reaching the assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_useController(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790436));
            }
            UICamera o = (UICamera)obj;
            o.useController = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_stickyTooltip(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790526));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.stickyTooltip);
            return 1;
        }

        /// <summary>
        /// Sets stickyTooltip, a per-camera bool read from index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_stickyTooltip(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790616));
            }
            UICamera o = (UICamera)obj;
            o.stickyTooltip = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// tooltipDelay is a float on the camera. Push widens it to a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_tooltipDelay(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790706));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.tooltipDelay);
            return 1;
        }

        /// <summary>
        /// Lua numbers arrive as double and are narrowed to float. A value of 0.1 is stored as the
        /// nearest float, so reading it back through the getter can show about 0.10000000149.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_tooltipDelay(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790794));
            }
            UICamera o = (UICamera)obj;
            o.tooltipDelay = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// The four drag and click thresholds are per-camera floats. Their getters and setters
        /// follow the same pattern as tooltipDelay.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_mouseDragThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790882));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.mouseDragThreshold);
            return 1;
        }

        /// <summary>
        /// Narrows the index-3 number to float before storing. Values beyond float range become
        /// infinity under the standard double-to-float conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_mouseDragThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(790982));
            }
            UICamera o = (UICamera)obj;
            o.mouseDragThreshold = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_mouseClickThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791082));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.mouseClickThreshold);
            return 1;
        }

        /// <summary>
        /// Same narrowing for mouseClickThreshold; e.g. 10 is stored exactly as 10f.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_mouseClickThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791184));
            }
            UICamera o = (UICamera)obj;
            o.mouseClickThreshold = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_touchDragThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791286));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.touchDragThreshold);
            return 1;
        }

        /// <summary>
        /// Stores touchDragThreshold as float, converted from the Lua number at index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_touchDragThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791386));
            }
            UICamera o = (UICamera)obj;
            o.touchDragThreshold = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_touchClickThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791486));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.touchClickThreshold);
            return 1;
        }

        /// <summary>
        /// Stores touchClickThreshold, with the same double-to-float narrowing as the other
        /// threshold setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_touchClickThreshold(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791588));
            }
            UICamera o = (UICamera)obj;
            o.touchClickThreshold = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// rangeDistance is another per-camera float. The getter pushes it unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_rangeDistance(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791690));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.rangeDistance);
            return 1;
        }

        /// <summary>
        /// Converts index 3 to float and assigns rangeDistance on the camera at index 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_rangeDistance(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791780));
            }
            UICamera o = (UICamera)obj;
            o.rangeDistance = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// The three axis-name members are per-camera strings. Getters push them as Lua strings.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_scrollAxisName(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791870));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.scrollAxisName);
            return 1;
        }

        /// <summary>
        /// GetString's result is assigned as-is, with no trimming or validation in this handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_scrollAxisName(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(791962));
            }
            UICamera o = (UICamera)obj;
            o.scrollAxisName = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_verticalAxisName(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792054));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.verticalAxisName);
            return 1;
        }

        /// <summary>
        /// Assigns verticalAxisName from the string at index 3, using the same pattern as
        /// scrollAxisName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_verticalAxisName(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792150));
            }
            UICamera o = (UICamera)obj;
            o.verticalAxisName = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_horizontalAxisName(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792246));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.horizontalAxisName);
            return 1;
        }

        /// <summary>
        /// Assigns horizontalAxisName. It is independent of the other two axis names.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_horizontalAxisName(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792346));
            }
            UICamera o = (UICamera)obj;
            o.horizontalAxisName = LuaManager.GetString(L, 3);
            return 0;
        }

        /// <summary>
        /// Submit and cancel keys are UnityEngine.KeyCode values crossing as plain ints. Lua reads
        /// a number and must write a number back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_submitKey0(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792446));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, (int)o.submitKey0);
            return 1;
        }

        /// <summary>
        /// A Lua 13 stored here becomes the KeyCode whose numeric value is 13. A fractional 13.8
        /// truncates to the same value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_submitKey0(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792530));
            }
            UICamera o = (UICamera)obj;
            o.submitKey0 = (UnityEngine.KeyCode)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_submitKey1(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792614));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, (int)o.submitKey1);
            return 1;
        }

        /// <summary>
        /// Same int-to-KeyCode conversion for submitKey1. The enum cast accepts any integer, named
        /// or not.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_submitKey1(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792698));
            }
            UICamera o = (UICamera)obj;
            o.submitKey1 = (UnityEngine.KeyCode)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cancelKey0(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792782));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, (int)o.cancelKey0);
            return 1;
        }

        /// <summary>
        /// Writes cancelKey0 from the number at index 3 through int to KeyCode.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_cancelKey0(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792866));
            }
            UICamera o = (UICamera)obj;
            o.cancelKey0 = (UnityEngine.KeyCode)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cancelKey1(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(792950));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, (int)o.cancelKey1);
            return 1;
        }

        /// <summary>
        /// Writes cancelKey1. This is the last of the instance setters in this class.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_cancelKey1(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(793034));
            }
            UICamera o = (UICamera)obj;
            o.cancelKey1 = (UnityEngine.KeyCode)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Back to static members. onCustomInput is a UICamera.OnCustomInput delegate shared by all
        /// cameras.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onCustomInput(IntPtr L) {
            LuaManager.Push(L, UICamera.onCustomInput);
            return 1;
        }

        /// <summary>
        /// Replaces the static onCustomInput hook. A delegate of any other type fails the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onCustomInput(IntPtr L) {
            UICamera.onCustomInput = (UICamera.OnCustomInput)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// showTooltips is static, so the getter pushes it without looking at index 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_showTooltips(IntPtr L) {
            LuaManager.Push(L, UICamera.showTooltips);
            return 1;
        }

        /// <summary>
        /// Setting showTooltips from Lua changes it for every camera, since the field is static.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_showTooltips(IntPtr L) {
            UICamera.showTooltips = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// lastTouchPosition is a Vector2 pushed through LuaManager's Vector2 overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_lastTouchPosition(IntPtr L) {
            LuaManager.Push(L, UICamera.lastTouchPosition);
            return 1;
        }

        /// <summary>
        /// GetVector2 reads index 3, so the setter expects a Vector2-shaped value rather than a
        /// Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_lastTouchPosition(IntPtr L) {
            UICamera.lastTouchPosition = LuaManager.GetVector2(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_lastWorldPosition(IntPtr L) {
            LuaManager.Push(L, UICamera.lastWorldPosition);
            return 1;
        }

        /// <summary>
        /// Uses GetVector3, matching the Vector3 type of lastWorldPosition.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_lastWorldPosition(IntPtr L) {
            UICamera.lastWorldPosition = LuaManager.GetVector3(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_lastHit(IntPtr L) {
            LuaManager.Push(L, UICamera.lastHit);
            return 1;
        }

        /// <summary>
        /// RaycastHit is a struct, so this cast unboxes. It throws if index 3 yields null or a
        /// boxed value of another type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_lastHit(IntPtr L) {
            UICamera.lastHit = (UnityEngine.RaycastHit)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_current(IntPtr L) {
            LuaManager.Push(L, UICamera.current);
            return 1;
        }

        /// <summary>
        /// Overwrites the static UICamera.current with the camera at index 3. The cast throws for
        /// any other type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_current(IntPtr L) {
            UICamera.current = (UICamera)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_currentCamera(IntPtr L) {
            LuaManager.Push(L, UICamera.currentCamera);
            return 1;
        }

        /// <summary>
        /// Assigns a UnityEngine.Camera to the static currentCamera slot.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_currentCamera(IntPtr L) {
            UICamera.currentCamera = (UnityEngine.Camera)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// currentScheme is a UICamera.ControlScheme enum pushed as its int value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_currentScheme(IntPtr L) {
            LuaManager.Push(L, (int)UICamera.currentScheme);
            return 1;
        }

        /// <summary>
        /// Converts the number through int to ControlScheme, truncating fractions exactly as the
        /// other enum setters do.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_currentScheme(IntPtr L) {
            UICamera.currentScheme = (UICamera.ControlScheme)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_currentTouchID(IntPtr L) {
            LuaManager.Push(L, UICamera.currentTouchID);
            return 1;
        }

        /// <summary>
        /// Truncates the index-3 number to int, so 1.5 stores 1 and -1.5 stores -1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_currentTouchID(IntPtr L) {
            UICamera.currentTouchID = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_currentKey(IntPtr L) {
            LuaManager.Push(L, (int)UICamera.currentKey);
            return 1;
        }

        /// <summary>
        /// currentKey crosses as an int on read and is cast back to KeyCode on write.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_currentKey(IntPtr L) {
            UICamera.currentKey = (UnityEngine.KeyCode)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_currentTouch(IntPtr L) {
            LuaManager.Push(L, UICamera.currentTouch);
            return 1;
        }

        /// <summary>
        /// Casts index 3 to UICamera.MouseOrTouch and stores it as the static currentTouch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_currentTouch(IntPtr L) {
            UICamera.currentTouch = (UICamera.MouseOrTouch)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_inputHasFocus(IntPtr L) {
            LuaManager.Push(L, UICamera.inputHasFocus);
            return 1;
        }

        /// <summary>
        /// Writes the static inputHasFocus flag from the boolean at index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_inputHasFocus(IntPtr L) {
            UICamera.inputHasFocus = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_fallThrough(IntPtr L) {
            LuaManager.Push(L, UICamera.fallThrough);
            return 1;
        }

        /// <summary>
        /// Stores a GameObject into the static fallThrough slot. The cast throws for non-GameObject
        /// values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_fallThrough(IntPtr L) {
            UICamera.fallThrough = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// The event hooks share a pattern but not a delegate type. onClick, onDoubleClick,
        /// onDragStart and onDragEnd use VoidDelegate; onHover, onPress, onSelect and onTooltip use
        /// BoolDelegate; onDragOver, onDragOut and onDrop use ObjectDelegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onClick(IntPtr L) {
            LuaManager.Push(L, UICamera.onClick);
            return 1;
        }

        /// <summary>
        /// Setters replace the whole static delegate, so handlers combined into it earlier are
        /// discarded. To keep them, combine in C# first and assign the result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onClick(IntPtr L) {
            UICamera.onClick = (UICamera.VoidDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDoubleClick(IntPtr L) {
            LuaManager.Push(L, UICamera.onDoubleClick);
            return 1;
        }

        /// <summary>
        /// onDoubleClick uses the same VoidDelegate type as onClick. A delegate read from one can
        /// be assigned to the other.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDoubleClick(IntPtr L) {
            UICamera.onDoubleClick = (UICamera.VoidDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onHover(IntPtr L) {
            LuaManager.Push(L, UICamera.onHover);
            return 1;
        }

        /// <summary>
        /// onHover takes a BoolDelegate. A VoidDelegate here fails the cast even if it wraps the
        /// same target.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onHover(IntPtr L) {
            UICamera.onHover = (UICamera.BoolDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onPress(IntPtr L) {
            LuaManager.Push(L, UICamera.onPress);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onPress(IntPtr L) {
            UICamera.onPress = (UICamera.BoolDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onSelect(IntPtr L) {
            LuaManager.Push(L, UICamera.onSelect);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onSelect(IntPtr L) {
            UICamera.onSelect = (UICamera.BoolDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onScroll(IntPtr L) {
            LuaManager.Push(L, UICamera.onScroll);
            return 1;
        }

        /// <summary>
        /// onScroll is the only hook typed UICamera.FloatDelegate in this binding.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onScroll(IntPtr L) {
            UICamera.onScroll = (UICamera.FloatDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDrag(IntPtr L) {
            LuaManager.Push(L, UICamera.onDrag);
            return 1;
        }

        /// <summary>
        /// onDrag uses VectorDelegate, which differs from the ObjectDelegate used by the drag-over,
        /// drag-out and drop hooks.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDrag(IntPtr L) {
            UICamera.onDrag = (UICamera.VectorDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDragStart(IntPtr L) {
            LuaManager.Push(L, UICamera.onDragStart);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDragStart(IntPtr L) {
            UICamera.onDragStart = (UICamera.VoidDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDragOver(IntPtr L) {
            LuaManager.Push(L, UICamera.onDragOver);
            return 1;
        }

        /// <summary>
        /// Assigns an ObjectDelegate to onDragOver. It shares the replace-on-assign behaviour of
        /// every other hook setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDragOver(IntPtr L) {
            UICamera.onDragOver = (UICamera.ObjectDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDragOut(IntPtr L) {
            LuaManager.Push(L, UICamera.onDragOut);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDragOut(IntPtr L) {
            UICamera.onDragOut = (UICamera.ObjectDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDragEnd(IntPtr L) {
            LuaManager.Push(L, UICamera.onDragEnd);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDragEnd(IntPtr L) {
            UICamera.onDragEnd = (UICamera.VoidDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDrop(IntPtr L) {
            LuaManager.Push(L, UICamera.onDrop);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDrop(IntPtr L) {
            UICamera.onDrop = (UICamera.ObjectDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onKey(IntPtr L) {
            LuaManager.Push(L, UICamera.onKey);
            return 1;
        }

        /// <summary>
        /// onKey expects a UICamera.KeyCodeDelegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onKey(IntPtr L) {
            UICamera.onKey = (UICamera.KeyCodeDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onTooltip(IntPtr L) {
            LuaManager.Push(L, UICamera.onTooltip);
            return 1;
        }

        /// <summary>
        /// onTooltip shares BoolDelegate with onHover, onPress and onSelect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onTooltip(IntPtr L) {
            UICamera.onTooltip = (UICamera.BoolDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onMouseMove(IntPtr L) {
            LuaManager.Push(L, UICamera.onMouseMove);
            return 1;
        }

        /// <summary>
        /// onMouseMove is the only hook typed UICamera.MoveDelegate here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onMouseMove(IntPtr L) {
            UICamera.onMouseMove = (UICamera.MoveDelegate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_controller(IntPtr L) {
            LuaManager.Push(L, UICamera.controller);
            return 1;
        }

        /// <summary>
        /// controller is a static MouseOrTouch slot, assigned the same way as currentTouch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_controller(IntPtr L) {
            UICamera.controller = (UICamera.MouseOrTouch)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isDragging(IntPtr L) {
            LuaManager.Push(L, UICamera.isDragging);
            return 1;
        }

        /// <summary>
        /// Writes the static isDragging flag from index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_isDragging(IntPtr L) {
            UICamera.isDragging = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_hoveredObject(IntPtr L) {
            LuaManager.Push(L, UICamera.hoveredObject);
            return 1;
        }

        /// <summary>
        /// Assigns the static hoveredObject from a GameObject at index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_hoveredObject(IntPtr L) {
            UICamera.hoveredObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// currentRay has no setter in the field table. This getter is its only binding.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_currentRay(IntPtr L) {
            LuaManager.Push(L, UICamera.currentRay);
            return 1;
        }

        /// <summary>
        /// cachedCamera is the one read-only member that belongs to an instance. Unlike the other
        /// read-only fields, it resolves and null-checks the camera at index 1 first.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cachedCamera(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if(obj == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(793118));
            }
            UICamera o = (UICamera)obj;
            LuaManager.Push(L, o.cachedCamera);
            return 1;
        }

        /// <summary>
        /// isOverUI is read-only and static. The getter pushes the current value each time it is
        /// read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isOverUI(IntPtr L) {
            LuaManager.Push(L, UICamera.isOverUI);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selectedObject(IntPtr L) {
            LuaManager.Push(L, UICamera.selectedObject);
            return 1;
        }

        /// <summary>
        /// selectedObject is writable, unlike the read-only members around it. A GameObject at
        /// index 3 is assigned straight to the static.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selectedObject(IntPtr L) {
            UICamera.selectedObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// touchCount is read-only from Lua and pushed as a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_touchCount(IntPtr L) {
            LuaManager.Push(L, UICamera.touchCount);
            return 1;
        }

        /// <summary>
        /// dragCount is read-only from Lua, and the handler is shaped the same as touchCount.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_dragCount(IntPtr L) {
            LuaManager.Push(L, UICamera.dragCount);
            return 1;
        }

        /// <summary>
        /// mainCamera has no setter registered, so Lua can only read it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_mainCamera(IntPtr L) {
            LuaManager.Push(L, UICamera.mainCamera);
            return 1;
        }

        /// <summary>
        /// eventHandler is pushed as an object and has no setter in the field table.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_eventHandler(IntPtr L) {
            LuaManager.Push(L, UICamera.eventHandler);
            return 1;
        }

        /// <summary>
        /// IsClickNguiCollider is the last read-only static. Its value is pushed unchanged through
        /// LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsClickNguiCollider(IntPtr L) {
            LuaManager.Push(L, UICamera.IsClickNguiCollider);
            return 1;
        }

    }
}
