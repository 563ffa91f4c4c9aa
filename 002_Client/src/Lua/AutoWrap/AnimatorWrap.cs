/*
 * Exposes UnityEngine.Animator to Lua. Register builds two tables, one of callable methods and one
 * of properties, each pairing a Lua-visible name with a static callback, and hands both to
 * LuaManager.RegisterLib. Every callback receives only the Lua state pointer and reads its
 * arguments from the Lua stack, with the Animator instance in slot 1. It then calls the matching
 * Animator member, pushes any result and returns the number of values it pushed. Where two
 * overloads take the same number of arguments, a CheckTypes test picks one and its failure falls
 * through to the other. Property accessors raise a Lua error on a nil target, and setters take the
 * new value from slot 3.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;

    /// <summary>
    /// Carries no state of its own. Apart from the empty constructor every member is static, so the
    /// class is only ever used through Register and the callbacks it hands out.
    /// </summary>
    public class AnimatorWrap
    {
        /// <summary>
        /// Empty; no member of the class reads instance data, so an instance has nothing to set up.
        /// </summary>
        public AnimatorWrap()
        {
        }

        /// <summary>
        /// Must be run against a Lua state before scripts in it can reach UnityEngine.Animator. The
        /// quoted names in both arrays are the keys scripts use, so renaming one changes the
        /// script-facing API even though the C# callback stays the same.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Method table. Instance methods expect the Animator as their first Lua argument,
            // which Lua's colon call syntax supplies. GetClassType, New and StringToHash never
            // read an instance. Several names, such as Play or CrossFade, cover more than one
            // Animator overload, and the callback picks one at call time.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("ApplyBuiltinRootMotion", ApplyBuiltinRootMotion),
                new LuaMethod("CrossFade", CrossFade),
                new LuaMethod("CrossFadeInFixedTime", CrossFadeInFixedTime),
                new LuaMethod("GetAnimatorTransitionInfo", GetAnimatorTransitionInfo),
                new LuaMethod("GetBoneTransform", GetBoneTransform),
                new LuaMethod("GetBool", GetBool),
                new LuaMethod("GetCurrentAnimatorClipInfo", GetCurrentAnimatorClipInfo),
                new LuaMethod("GetCurrentAnimatorStateInfo", GetCurrentAnimatorStateInfo),
                new LuaMethod("GetFloat", GetFloat),
                new LuaMethod("GetIKHintPosition", GetIKHintPosition),
                new LuaMethod("GetIKHintPositionWeight", GetIKHintPositionWeight),
                new LuaMethod("GetIKPosition", GetIKPosition),
                new LuaMethod("GetIKPositionWeight", GetIKPositionWeight),
                new LuaMethod("GetIKRotation", GetIKRotation),
                new LuaMethod("GetIKRotationWeight", GetIKRotationWeight),
                new LuaMethod("GetInteger", GetInteger),
                new LuaMethod("GetLayerIndex", GetLayerIndex),
                new LuaMethod("GetLayerName", GetLayerName),
                new LuaMethod("GetLayerWeight", GetLayerWeight),
                new LuaMethod("GetNextAnimatorClipInfo", GetNextAnimatorClipInfo),
                new LuaMethod("GetNextAnimatorStateInfo", GetNextAnimatorStateInfo),
                new LuaMethod("GetParameter", GetParameter),
                new LuaMethod("HasState", HasState),
                new LuaMethod("InterruptMatchTarget", InterruptMatchTarget),
                new LuaMethod("IsInTransition", IsInTransition),
                new LuaMethod("IsParameterControlledByCurve", IsParameterControlledByCurve),
                new LuaMethod("MatchTarget", MatchTarget),
                new LuaMethod("Play", Play),
                new LuaMethod("PlayInFixedTime", PlayInFixedTime),
                new LuaMethod("Rebind", Rebind),
                new LuaMethod("ResetTrigger", ResetTrigger),
                new LuaMethod("SetBoneLocalRotation", SetBoneLocalRotation),
                new LuaMethod("SetBool", SetBool),
                new LuaMethod("SetFloat", SetFloat),
                new LuaMethod("SetIKHintPosition", SetIKHintPosition),
                new LuaMethod("SetIKHintPositionWeight", SetIKHintPositionWeight),
                new LuaMethod("SetIKPosition", SetIKPosition),
                new LuaMethod("SetIKPositionWeight", SetIKPositionWeight),
                new LuaMethod("SetIKRotation", SetIKRotation),
                new LuaMethod("SetIKRotationWeight", SetIKRotationWeight),
                new LuaMethod("SetInteger", SetInteger),
                new LuaMethod("SetLayerWeight", SetLayerWeight),
                new LuaMethod("SetLookAtPosition", SetLookAtPosition),
                new LuaMethod("SetLookAtWeight", SetLookAtWeight),
                new LuaMethod("SetTarget", SetTarget),
                new LuaMethod("SetTrigger", SetTrigger),
                new LuaMethod("StartPlayback", StartPlayback),
                new LuaMethod("StartRecording", StartRecording),
                new LuaMethod("StopPlayback", StopPlayback),
                new LuaMethod("StopRecording", StopRecording),
                new LuaMethod("StringToHash", StringToHash),
                new LuaMethod("Update", Update)
            };

            // Property table. Each LuaField names a getter and an optional setter; a null setter
            // means no callback is supplied for assignment, as for isHuman, layerCount or
            // recorderMode. The enum-typed entries updateMode, cullingMode and recorderMode cross
            // into Lua as plain integers, because their accessors cast to and from int.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("isOptimizable", get_isOptimizable, null),
                new LuaField("isHuman", get_isHuman, null),
                new LuaField("hasRootMotion", get_hasRootMotion, null),
                new LuaField("humanScale", get_humanScale, null),
                new LuaField("isInitialized", get_isInitialized, null),
                new LuaField("deltaPosition", get_deltaPosition, null),
                new LuaField("deltaRotation", get_deltaRotation, null),
                new LuaField("velocity", get_velocity, null),
                new LuaField("angularVelocity", get_angularVelocity, null),
                new LuaField("rootPosition", get_rootPosition, set_rootPosition),
                new LuaField("rootRotation", get_rootRotation, set_rootRotation),
                new LuaField("applyRootMotion", get_applyRootMotion, set_applyRootMotion),
                new LuaField("linearVelocityBlending", get_linearVelocityBlending, set_linearVelocityBlending),
                new LuaField("updateMode", get_updateMode, set_updateMode),
                new LuaField("hasTransformHierarchy", get_hasTransformHierarchy, null),
                new LuaField("gravityWeight", get_gravityWeight, null),
                new LuaField("bodyPosition", get_bodyPosition, set_bodyPosition),
                new LuaField("bodyRotation", get_bodyRotation, set_bodyRotation),
                new LuaField("stabilizeFeet", get_stabilizeFeet, set_stabilizeFeet),
                new LuaField("layerCount", get_layerCount, null),
                new LuaField("parameters", get_parameters, null),
                new LuaField("parameterCount", get_parameterCount, null),
                new LuaField("feetPivotActive", get_feetPivotActive, set_feetPivotActive),
                new LuaField("pivotWeight", get_pivotWeight, null),
                new LuaField("pivotPosition", get_pivotPosition, null),
                new LuaField("isMatchingTarget", get_isMatchingTarget, null),
                new LuaField("speed", get_speed, set_speed),
                new LuaField("targetPosition", get_targetPosition, null),
                new LuaField("targetRotation", get_targetRotation, null),
                new LuaField("cullingMode", get_cullingMode, set_cullingMode),
                new LuaField("playbackTime", get_playbackTime, set_playbackTime),
                new LuaField("recorderStartTime", get_recorderStartTime, set_recorderStartTime),
                new LuaField("recorderStopTime", get_recorderStopTime, set_recorderStopTime),
                new LuaField("recorderMode", get_recorderMode, null),
                new LuaField("runtimeAnimatorController", get_runtimeAnimatorController, set_runtimeAnimatorController),
                new LuaField("avatar", get_avatar, set_avatar),
                new LuaField("layersAffectMassCenter", get_layersAffectMassCenter, set_layersAffectMassCenter),
                new LuaField("leftFeetBottomHeight", get_leftFeetBottomHeight, null),
                new LuaField("rightFeetBottomHeight", get_rightFeetBottomHeight, null),
                new LuaField("logWarnings", get_logWarnings, set_logWarnings),
                new LuaField("fireEvents", get_fireEvents, set_fireEvents)
            };

            // The string is the name scripts use for the class; the method error messages below
            // quote the same prefix, so a rename should change both. The arrays built above are
            // passed unchanged, together with the runtime type and the DirectorPlayer type.
            LuaManager.RegisterLib(L, "UnityEngine.Animator", typeof(UnityEngine.Animator), methods, fields, typeof(UnityEngine.Experimental.Director.DirectorPlayer));
        }

        /// <summary>
        /// Constructor binding, accepted only with zero arguments. An explicit nil still counts
        /// toward lua_gettop, so New(nil) is rejected. On success the new Animator is pushed and 1
        /// is returned, meaning one result is left for the caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // For a C function called from Lua, lua_gettop equals the number of arguments it
            // received, so every callback in this class dispatches on this count.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                UnityEngine.Animator animator = new UnityEngine.Animator();
                LuaManager.Push(L, animator);
                return 1;
            }
            else
            {
                // luaL_error raises a Lua error and, per the Lua C API, does not return normally,
                // so the return that follows only completes the C# method. A call with two
                // arguments produces "invalid arguments to ctor method: UnityEngine.Animator.New,
                // cur:2".
                LuaDLL.luaL_error(L, ((( (("invalid arguments to ctor method: UnityEngine.Animator.New") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Reads no arguments and always returns exactly one value, the System.Type for Animator,
        /// so scripts can get the type object without holding an instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(UnityEngine.Animator));
            return 1;
        }

        /// <summary>
        /// Takes exactly one argument, the Animator, and forwards to ApplyBuiltinRootMotion.
        /// Nothing is pushed, so 0 results are reported back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ApplyBuiltinRootMotion(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UnityEngine.Animator animator;
                // The object from slot 1 is cast straight to Animator with no null test in the
                // method callbacks. A value of another type makes the cast throw
                // InvalidCastException.
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                animator.ApplyBuiltinRootMotion();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.ApplyBuiltinRootMotion") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Dispatches on 3, 4 or 5 arguments, with two overloads per count. For 3 and 4 arguments
        /// the hash form is tried first, and any call failing that check goes to the string form.
        /// So CrossFade(a, "Run", 0.2) reaches CrossFade(string, float). For 5 arguments the order
        /// is reversed: the string form is checked first and the hash form is the fallback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CrossFade(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The type list passed to CheckTypes lines up one entry with each stack slot from 1
            // onward: Animator, int hash, float duration.
            if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                // The (int) cast truncates toward zero, so 3.9 becomes 3. Hashes returned by
                // StringToHash are whole numbers and survive the trip through Lua exactly, since
                // every 32-bit int fits exactly in a double.
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                float transitionDuration;
                // The Lua number is narrowed to float, so a duration such as 0.1 is passed as the
                // nearest float value.
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                animator.CrossFade(stateNameHash, transitionDuration);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                animator.CrossFade(stateName, transitionDuration);
                return 0;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(float), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                animator.CrossFade(stateNameHash, transitionDuration, layer);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                animator.CrossFade(stateName, transitionDuration, layer);
                return 0;
            }
            else if (count == 5 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(float), typeof(int), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                float normalizedTime;
                normalizedTime = (float)LuaManager.GetNumber(L, 5);
                animator.CrossFade(stateName, transitionDuration, layer, normalizedTime);
                return 0;
            }
            else if (count == 5)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                float normalizedTime;
                normalizedTime = (float)LuaManager.GetNumber(L, 5);
                animator.CrossFade(stateNameHash, transitionDuration, layer, normalizedTime);
                return 0;
            }
            else
            {
                // With two arguments the message reads "invalid arguments to method:
                // UnityEngine.Animator.CrossFade, cur:2". Counts below 3 and above 5 all end here.
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.CrossFade") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Same dispatch shape as CrossFade: hash first for 3 and 4 arguments, string first for 5.
        /// It forwards to CrossFadeInFixedTime, and slot 5 is read into fixedTime rather than
        /// normalizedTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CrossFadeInFixedTime(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Three arguments with an int in slot 2 select the hash overload; a string name in
            // slot 2 falls to the next branch.
            if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                animator.CrossFadeInFixedTime(stateNameHash, transitionDuration);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                animator.CrossFadeInFixedTime(stateName, transitionDuration);
                return 0;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(float), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                animator.CrossFadeInFixedTime(stateNameHash, transitionDuration, layer);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                animator.CrossFadeInFixedTime(stateName, transitionDuration, layer);
                return 0;
            }
            else if (count == 5 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(float), typeof(int), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                float fixedTime;
                fixedTime = (float)LuaManager.GetNumber(L, 5);
                animator.CrossFadeInFixedTime(stateName, transitionDuration, layer, fixedTime);
                return 0;
            }
            else if (count == 5)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                float transitionDuration;
                transitionDuration = (float)LuaManager.GetNumber(L, 3);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 4);
                float fixedTime;
                fixedTime = (float)LuaManager.GetNumber(L, 5);
                animator.CrossFadeInFixedTime(stateNameHash, transitionDuration, layer, fixedTime);
                return 0;
            }
            else
            {
                // Any count other than 3, 4 or 5 reports the actual count after "cur:", for
                // example "cur:6".
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.CrossFadeInFixedTime") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator and a layer index. The AnimatorTransitionInfo struct returned by
        /// Unity goes to LuaManager.Push, and one result is reported.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetAnimatorTransitionInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                // The layer index arrives as a Lua number and is truncated, so 0.9 selects layer
                // 0.
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.AnimatorTransitionInfo transitionInfo;
                transitionInfo = animator.GetAnimatorTransitionInfo(layerIndex);
                LuaManager.Push(L, transitionInfo);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetAnimatorTransitionInfo") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator and a bone identifier given as the numeric HumanBodyBones value.
        /// Whatever Transform Unity returns is pushed as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetBoneTransform(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.HumanBodyBones humanBoneId;
                // The double goes to int and then to the enum. A C# enum cast accepts any int, so
                // a number outside the defined bones still becomes a HumanBodyBones value and is
                // passed on unchanged.
                humanBoneId = (UnityEngine.HumanBodyBones)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Transform boneTransform;
                boneTransform = animator.GetBoneTransform(humanBoneId);
                LuaManager.Push(L, boneTransform);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetBoneTransform") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Reads an Animator parameter by int id or by name. The id form is tried first through
        /// CheckTypes, and the bool result is pushed with lua_pushboolean so scripts receive true
        /// or false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetBool(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                bool value;
                value = animator.GetBool(id);
                LuaDLL.lua_pushboolean(L, value);
                return 1;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                bool value;
                value = animator.GetBool(name);
                LuaDLL.lua_pushboolean(L, value);
                return 1;
            }
            else
            {
                // Only two arguments are accepted. Calling GetBool with just the Animator reports
                // "cur:1".
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetBool") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator and a layer index and returns the clips of that layer's current
        /// state. The array is pushed through the generic Push with AnimatorClipInfo named as the
        /// element type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetCurrentAnimatorClipInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.AnimatorClipInfo[] clipInfo;
                clipInfo = animator.GetCurrentAnimatorClipInfo(layerIndex);
                LuaManager.Push<UnityEngine.AnimatorClipInfo>(L, clipInfo);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetCurrentAnimatorClipInfo") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Same argument layout as GetCurrentAnimatorClipInfo, but the AnimatorStateInfo struct for
        /// the layer's current state is pushed as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetCurrentAnimatorStateInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.AnimatorStateInfo stateInfo;
                stateInfo = animator.GetCurrentAnimatorStateInfo(layerIndex);
                LuaManager.Push(L, stateInfo);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetCurrentAnimatorStateInfo") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Like GetBool: the id form is tried first and the name form is the fallback. The float
        /// result is widened to a Lua number by lua_pushnumber.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetFloat(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                float value;
                value = animator.GetFloat(id);
                LuaDLL.lua_pushnumber(L, value);
                return 1;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                float value;
                value = animator.GetFloat(name);
                LuaDLL.lua_pushnumber(L, value);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetFloat") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes an IK hint as its numeric AvatarIKHint value and pushes the Vector3 position Unity
        /// reports for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetIKHintPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKHint hint;
                // The numeric hint is truncated and then cast to the enum without a range check,
                // as with every enum argument in this class.
                hint = (UnityEngine.AvatarIKHint)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Vector3 position;
                position = animator.GetIKHintPosition(hint);
                LuaManager.Push(L, position);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetIKHintPosition") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Same hint argument as GetIKHintPosition; the float weight goes back with lua_pushnumber.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetIKHintPositionWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKHint hint;
                hint = (UnityEngine.AvatarIKHint)(int)LuaManager.GetNumber(L, 2);
                float weight;
                weight = animator.GetIKHintPositionWeight(hint);
                LuaDLL.lua_pushnumber(L, weight);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetIKHintPositionWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes an IK goal as its numeric AvatarIKGoal value and pushes that goal's Vector3
        /// position through LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetIKPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Vector3 position;
                position = animator.GetIKPosition(goal);
                LuaManager.Push(L, position);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetIKPosition") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Goal given as a number, as in GetIKPosition; the position weight is returned as a plain
        /// Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetIKPositionWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                float weight;
                weight = animator.GetIKPositionWeight(goal);
                LuaDLL.lua_pushnumber(L, weight);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetIKPositionWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Same goal conversion as GetIKPosition; the Quaternion result is pushed through
        /// LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetIKRotation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Quaternion rotation;
                rotation = animator.GetIKRotation(goal);
                LuaManager.Push(L, rotation);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetIKRotation") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Goal given as a number; the rotation weight is returned as a Lua number, mirroring
        /// GetIKPositionWeight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetIKRotationWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                float weight;
                weight = animator.GetIKRotationWeight(goal);
                LuaDLL.lua_pushnumber(L, weight);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetIKRotationWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Reads an integer parameter by id or, as fallback, by name. The int result is pushed with
        /// lua_pushnumber, so Lua receives an ordinary number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetInteger(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                int value;
                value = animator.GetInteger(id);
                LuaDLL.lua_pushnumber(L, value);
                return 1;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                int value;
                value = animator.GetInteger(name);
                LuaDLL.lua_pushnumber(L, value);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetInteger") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a layer name and pushes the int index Unity returns for it, converted to a Lua
        /// number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetLayerIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string layerName;
                layerName = LuaManager.GetString(L, 2);
                int layerIndex;
                layerIndex = animator.GetLayerIndex(layerName);
                LuaDLL.lua_pushnumber(L, layerIndex);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetLayerIndex") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a truncated layer index and pushes the layer's name as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetLayerName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                string layerName;
                layerName = animator.GetLayerName(layerIndex);
                LuaDLL.lua_pushstring(L, layerName);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetLayerName") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a layer index and pushes that layer's weight as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetLayerWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                float weight;
                weight = animator.GetLayerWeight(layerIndex);
                LuaDLL.lua_pushnumber(L, weight);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetLayerWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Counterpart of GetCurrentAnimatorClipInfo for the layer's next state. The array goes
        /// through the same generic Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetNextAnimatorClipInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.AnimatorClipInfo[] clipInfo;
                clipInfo = animator.GetNextAnimatorClipInfo(layerIndex);
                LuaManager.Push<UnityEngine.AnimatorClipInfo>(L, clipInfo);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetNextAnimatorClipInfo") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Counterpart of GetCurrentAnimatorStateInfo for the next state; one AnimatorStateInfo
        /// struct is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetNextAnimatorStateInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.AnimatorStateInfo stateInfo;
                stateInfo = animator.GetNextAnimatorStateInfo(layerIndex);
                LuaManager.Push(L, stateInfo);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetNextAnimatorStateInfo") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes an index, truncated to int, and pushes the AnimatorControllerParameter at that
        /// position. The parameterCount property gives the number of parameters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetParameter(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int index;
                index = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.AnimatorControllerParameter parameter;
                parameter = animator.GetParameter(index);
                LuaManager.Push(L, parameter);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.GetParameter") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Needs exactly three arguments: the Animator, a layer index, then a state id. There is no
        /// name overload here, so scripts must pass a hash, for example one from StringToHash.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int HasState(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                int stateID;
                stateID = (int)LuaManager.GetNumber(L, 3);
                bool result;
                result = animator.HasState(layerIndex, stateID);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.HasState") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// One argument calls the parameterless overload. Two arguments read slot 2 with GetBoolean
        /// and pass it as completeMatch, with no CheckTypes test on that slot.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int InterruptMatchTarget(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                animator.InterruptMatchTarget();
                return 0;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                bool completeMatch;
                completeMatch = LuaManager.GetBoolean(L, 2);
                animator.InterruptMatchTarget(completeMatch);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.InterruptMatchTarget") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator and a layer index and pushes a Lua boolean for whether that layer is
        /// transitioning.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsInTransition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                bool result;
                result = animator.IsInTransition(layerIndex);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.IsInTransition") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Chooses between the id and name overloads just as GetBool does, and returns the result
        /// as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsParameterControlledByCurve(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                bool result;
                result = animator.IsParameterControlledByCurve(id);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                bool result;
                result = animator.IsParameterControlledByCurve(name);
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.IsParameterControlledByCurve") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Needs 6 or 7 arguments. With 7, slot 7 is passed as targetNormalizedTime; with 6, the
        /// overload without that argument is used. Slot order is Animator, position, rotation,
        /// numeric AvatarTarget, weight mask, then start time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int MatchTarget(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 6)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 matchPosition;
                // Position and rotation are converted with LuaManager's Vector3 and Quaternion
                // readers rather than the generic object reader.
                matchPosition = LuaManager.GetVector3(L, 2);
                UnityEngine.Quaternion matchRotation;
                matchRotation = LuaManager.GetQuaternion(L, 3);
                UnityEngine.AvatarTarget targetBodyPart;
                targetBodyPart = (UnityEngine.AvatarTarget)(int)LuaManager.GetNumber(L, 4);
                UnityEngine.MatchTargetWeightMask weightMask;
                // MatchTargetWeightMask is a struct, so this cast unboxes the object from slot 5.
                // A null there throws NullReferenceException, and an object of another type throws
                // InvalidCastException.
                weightMask = (UnityEngine.MatchTargetWeightMask)LuaManager.GetNetObject(L, 5);
                float startNormalizedTime;
                startNormalizedTime = (float)LuaManager.GetNumber(L, 6);
                animator.MatchTarget(matchPosition, matchRotation, targetBodyPart, weightMask, startNormalizedTime);
                return 0;
            }
            else if (count == 7)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 matchPosition;
                matchPosition = LuaManager.GetVector3(L, 2);
                UnityEngine.Quaternion matchRotation;
                matchRotation = LuaManager.GetQuaternion(L, 3);
                UnityEngine.AvatarTarget targetBodyPart;
                targetBodyPart = (UnityEngine.AvatarTarget)(int)LuaManager.GetNumber(L, 4);
                UnityEngine.MatchTargetWeightMask weightMask;
                weightMask = (UnityEngine.MatchTargetWeightMask)LuaManager.GetNetObject(L, 5);
                float startNormalizedTime;
                startNormalizedTime = (float)LuaManager.GetNumber(L, 6);
                float targetNormalizedTime;
                targetNormalizedTime = (float)LuaManager.GetNumber(L, 7);
                animator.MatchTarget(matchPosition, matchRotation, targetBodyPart, weightMask, startNormalizedTime, targetNormalizedTime);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.MatchTarget") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Handles 2, 3 or 4 arguments. For 2 and 3 the hash form is checked first. For 4 the
        /// string form (Animator, string, int, float) is checked first and the hash form is the
        /// fallback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Play(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                animator.Play(stateNameHash);
                return 0;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                animator.Play(stateName);
                return 0;
            }
            else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                animator.Play(stateNameHash, layer);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                animator.Play(stateName, layer);
                return 0;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(int), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                float normalizedTime;
                normalizedTime = (float)LuaManager.GetNumber(L, 4);
                animator.Play(stateName, layer, normalizedTime);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                float normalizedTime;
                normalizedTime = (float)LuaManager.GetNumber(L, 4);
                animator.Play(stateNameHash, layer, normalizedTime);
                return 0;
            }
            else
            {
                // Any count outside 2 to 4 raises the error; calling Play with only the Animator
                // gives "cur:1".
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.Play") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Mirrors Play's dispatch, with hash first at 2 and 3 arguments and string first at 4. It
        /// forwards to PlayInFixedTime, and slot 4 is read into fixedTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int PlayInFixedTime(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                animator.PlayInFixedTime(stateNameHash);
                return 0;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                animator.PlayInFixedTime(stateName);
                return 0;
            }
            else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                animator.PlayInFixedTime(stateNameHash, layer);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                animator.PlayInFixedTime(stateName, layer);
                return 0;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(string), typeof(int), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string stateName;
                stateName = LuaManager.GetString(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                float fixedTime;
                fixedTime = (float)LuaManager.GetNumber(L, 4);
                animator.PlayInFixedTime(stateName, layer, fixedTime);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int stateNameHash;
                stateNameHash = (int)LuaManager.GetNumber(L, 2);
                int layer;
                layer = (int)LuaManager.GetNumber(L, 3);
                float fixedTime;
                fixedTime = (float)LuaManager.GetNumber(L, 4);
                animator.PlayInFixedTime(stateNameHash, layer, fixedTime);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.PlayInFixedTime") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes only the Animator and forwards to Rebind; nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Rebind(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                animator.Rebind();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.Rebind") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Clears a trigger by int id, tried first, or by name as fallback; returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ResetTrigger(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                animator.ResetTrigger(id);
                return 0;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                animator.ResetTrigger(name);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.ResetTrigger") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator, a numeric HumanBodyBones value and a Quaternion read with
        /// GetQuaternion, then forwards them to SetBoneLocalRotation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetBoneLocalRotation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.HumanBodyBones humanBoneId;
                humanBoneId = (UnityEngine.HumanBodyBones)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Quaternion rotation;
                rotation = LuaManager.GetQuaternion(L, 3);
                animator.SetBoneLocalRotation(humanBoneId, rotation);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetBoneLocalRotation") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Sets a bool parameter. The id form is checked with a CheckTypes list that includes bool
        /// for slot 3. Any three-argument call that fails, whether because of slot 2 or slot 3,
        /// takes the name branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetBool(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(bool)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                bool value;
                // GetBoolean reads slot 3 here and in the fallback; how it treats a non-boolean
                // value is decided inside LuaManager.
                value = LuaManager.GetBoolean(L, 3);
                animator.SetBool(id, value);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                bool value;
                value = LuaManager.GetBoolean(L, 3);
                animator.SetBool(name, value);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetBool") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes 3 or 5 arguments. Three set a value directly. Five use the damped overload, which
        /// adds dampTime and deltaTime in slots 4 and 5. Each count tries the id form first and
        /// uses the name form as fallback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetFloat(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                float value;
                value = (float)LuaManager.GetNumber(L, 3);
                animator.SetFloat(id, value);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                float value;
                value = (float)LuaManager.GetNumber(L, 3);
                animator.SetFloat(name, value);
                return 0;
            }
            else if (count == 5 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(float), typeof(float), typeof(float)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                float value;
                value = (float)LuaManager.GetNumber(L, 3);
                float dampTime;
                dampTime = (float)LuaManager.GetNumber(L, 4);
                float deltaTime;
                deltaTime = (float)LuaManager.GetNumber(L, 5);
                animator.SetFloat(id, value, dampTime, deltaTime);
                return 0;
            }
            else if (count == 5)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                float value;
                value = (float)LuaManager.GetNumber(L, 3);
                float dampTime;
                dampTime = (float)LuaManager.GetNumber(L, 4);
                float deltaTime;
                deltaTime = (float)LuaManager.GetNumber(L, 5);
                animator.SetFloat(name, value, dampTime, deltaTime);
                return 0;
            }
            else
            {
                // Four arguments have no branch, so SetFloat(a, "Speed", 1, 0.1) reports "cur:4".
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetFloat") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a numeric AvatarIKHint and a Vector3 read with GetVector3, and forwards both to
        /// SetIKHintPosition.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetIKHintPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKHint hint;
                hint = (UnityEngine.AvatarIKHint)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Vector3 hintPosition;
                hintPosition = LuaManager.GetVector3(L, 3);
                animator.SetIKHintPosition(hint, hintPosition);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetIKHintPosition") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a numeric AvatarIKHint and a weight narrowed to float, and forwards both to
        /// SetIKHintPositionWeight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetIKHintPositionWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKHint hint;
                hint = (UnityEngine.AvatarIKHint)(int)LuaManager.GetNumber(L, 2);
                float value;
                value = (float)LuaManager.GetNumber(L, 3);
                animator.SetIKHintPositionWeight(hint, value);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetIKHintPositionWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a numeric AvatarIKGoal and a Vector3, and forwards both to SetIKPosition.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetIKPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Vector3 goalPosition;
                goalPosition = LuaManager.GetVector3(L, 3);
                animator.SetIKPosition(goal, goalPosition);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetIKPosition") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a numeric AvatarIKGoal and a float weight for that goal's position, and forwards
        /// both to SetIKPositionWeight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetIKPositionWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                float value;
                value = (float)LuaManager.GetNumber(L, 3);
                animator.SetIKPositionWeight(goal, value);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetIKPositionWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a numeric AvatarIKGoal and a Quaternion read with GetQuaternion, and forwards both
        /// to SetIKRotation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetIKRotation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                UnityEngine.Quaternion goalRotation;
                goalRotation = LuaManager.GetQuaternion(L, 3);
                animator.SetIKRotation(goal, goalRotation);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetIKRotation") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a numeric AvatarIKGoal and a float rotation weight, and forwards both to
        /// SetIKRotationWeight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetIKRotationWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarIKGoal goal;
                goal = (UnityEngine.AvatarIKGoal)(int)LuaManager.GetNumber(L, 2);
                float value;
                value = (float)LuaManager.GetNumber(L, 3);
                animator.SetIKRotationWeight(goal, value);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetIKRotationWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Sets an integer parameter by id or by name. Both slot 2 and slot 3 are checked as int in
        /// the id branch, and the value is truncated, so 2.8 is stored as 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetInteger(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                int value;
                value = (int)LuaManager.GetNumber(L, 3);
                animator.SetInteger(id, value);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                int value;
                value = (int)LuaManager.GetNumber(L, 3);
                animator.SetInteger(name, value);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetInteger") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a truncated layer index and a float weight, and forwards both to SetLayerWeight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLayerWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int layerIndex;
                layerIndex = (int)LuaManager.GetNumber(L, 2);
                float weight;
                weight = (float)LuaManager.GetNumber(L, 3);
                animator.SetLayerWeight(layerIndex, weight);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetLayerWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator and a Vector3 look-at point read with GetVector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLookAtPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 lookAtPosition;
                lookAtPosition = LuaManager.GetVector3(L, 2);
                animator.SetLookAtPosition(lookAtPosition);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetLookAtPosition") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Accepts 2 to 6 arguments, and each extra argument fills the next weight in order:
        /// weight, bodyWeight, headWeight, eyesWeight, clampWeight. With 4 arguments, for example,
        /// the call is SetLookAtWeight(weight, bodyWeight, headWeight), and the remaining weights
        /// are left to the shorter Unity overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLookAtWeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                float weight;
                weight = (float)LuaManager.GetNumber(L, 2);
                animator.SetLookAtWeight(weight);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                float weight;
                weight = (float)LuaManager.GetNumber(L, 2);
                float bodyWeight;
                bodyWeight = (float)LuaManager.GetNumber(L, 3);
                animator.SetLookAtWeight(weight, bodyWeight);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                float weight;
                weight = (float)LuaManager.GetNumber(L, 2);
                float bodyWeight;
                bodyWeight = (float)LuaManager.GetNumber(L, 3);
                float headWeight;
                headWeight = (float)LuaManager.GetNumber(L, 4);
                animator.SetLookAtWeight(weight, bodyWeight, headWeight);
                return 0;
            }
            else if (count == 5)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                float weight;
                weight = (float)LuaManager.GetNumber(L, 2);
                float bodyWeight;
                bodyWeight = (float)LuaManager.GetNumber(L, 3);
                float headWeight;
                headWeight = (float)LuaManager.GetNumber(L, 4);
                float eyesWeight;
                eyesWeight = (float)LuaManager.GetNumber(L, 5);
                animator.SetLookAtWeight(weight, bodyWeight, headWeight, eyesWeight);
                return 0;
            }
            else if (count == 6)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                float weight;
                weight = (float)LuaManager.GetNumber(L, 2);
                float bodyWeight;
                bodyWeight = (float)LuaManager.GetNumber(L, 3);
                float headWeight;
                headWeight = (float)LuaManager.GetNumber(L, 4);
                float eyesWeight;
                eyesWeight = (float)LuaManager.GetNumber(L, 5);
                float clampWeight;
                clampWeight = (float)LuaManager.GetNumber(L, 6);
                animator.SetLookAtWeight(weight, bodyWeight, headWeight, eyesWeight, clampWeight);
                return 0;
            }
            else
            {
                // Only the Animator, or more than six arguments, ends here, for example "cur:1".
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetLookAtWeight") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes a numeric AvatarTarget and a normalized time, and forwards both to SetTarget.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetTarget(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                UnityEngine.AvatarTarget targetIndex;
                targetIndex = (UnityEngine.AvatarTarget)(int)LuaManager.GetNumber(L, 2);
                float targetNormalizedTime;
                targetNormalizedTime = (float)LuaManager.GetNumber(L, 3);
                animator.SetTarget(targetIndex, targetNormalizedTime);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetTarget") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Fires a trigger by int id, tried first, or by name as fallback. Like the other setters
        /// it pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetTrigger(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Animator), typeof(int)))
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int id;
                id = (int)LuaManager.GetNumber(L, 2);
                animator.SetTrigger(id);
                return 0;
            }
            else if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                string name;
                name = LuaManager.GetString(L, 2);
                animator.SetTrigger(name);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.SetTrigger") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes only the Animator and forwards to StartPlayback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int StartPlayback(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                animator.StartPlayback();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.StartPlayback") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator and a frame count, truncated to int, so 30.6 records with a count of
        /// 30.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int StartRecording(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                int frameCount;
                frameCount = (int)LuaManager.GetNumber(L, 2);
                animator.StartRecording(frameCount);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.StartRecording") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes only the Animator and forwards to StopPlayback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int StopPlayback(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                animator.StopPlayback();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.StopPlayback") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes only the Animator and forwards to StopRecording.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int StopRecording(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                animator.StopRecording();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.StopRecording") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Static: slot 1 holds the name string, and no Animator is read. The int hash is pushed as
        /// a Lua number and can be passed straight to the id overloads above, such as Play, SetBool
        /// or HasState.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int StringToHash(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                string name;
                name = LuaManager.GetString(L, 1);
                int hash;
                hash = UnityEngine.Animator.StringToHash(name);
                LuaDLL.lua_pushnumber(L, hash);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.StringToHash") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Takes the Animator and a delta time narrowed to float, and forwards both to
        /// Animator.Update.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Update(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Animator animator;
                animator = (UnityEngine.Animator)LuaManager.GetNetObject(L, 1);
                float deltaTime;
                deltaTime = (float)LuaManager.GetNumber(L, 2);
                animator.Update(deltaTime);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, ((( (("invalid arguments to method: UnityEngine.Animator.Update") + ", cur:")) + count)));
                return 0;
            }
        }

        /// <summary>
        /// Getter pattern shared by every property below: GetLuaObject fetches slot 1, and a null
        /// result raises "attempt to index isOptimizable on a nil value". Because luaL_error does
        /// not return, the cast and push after the if run only for a non-null target. Getters push
        /// one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isOptimizable(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index isOptimizable on a nil value"));
            }

            // A slot-1 object that is not an Animator makes this cast throw InvalidCastException.
            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.isOptimizable);
            return 1;
        }

        /// <summary>
        /// Read-only bool; pushed through LuaManager.Push like the other non-enum getters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isHuman(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index isHuman on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.isHuman);
            return 1;
        }

        /// <summary>
        /// Read-only bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_hasRootMotion(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index hasRootMotion on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.hasRootMotion);
            return 1;
        }

        /// <summary>
        /// Read-only float, pushed as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_humanScale(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index humanScale on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.humanScale);
            return 1;
        }

        /// <summary>
        /// Read-only bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isInitialized(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index isInitialized on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.isInitialized);
            return 1;
        }

        /// <summary>
        /// Read-only Vector3 pushed through LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_deltaPosition(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index deltaPosition on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.deltaPosition);
            return 1;
        }

        /// <summary>
        /// Read-only Quaternion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_deltaRotation(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index deltaRotation on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.deltaRotation);
            return 1;
        }

        /// <summary>
        /// Read-only Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_velocity(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index velocity on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.velocity);
            return 1;
        }

        /// <summary>
        /// Read-only Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_angularVelocity(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index angularVelocity on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.angularVelocity);
            return 1;
        }

        /// <summary>
        /// Readable and writable; this getter pushes the Vector3 and set_rootPosition below handles
        /// assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_rootPosition(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index rootPosition on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.rootPosition);
            return 1;
        }

        /// <summary>
        /// Setter pattern for every writable property: slot 1 holds the object and slot 3 holds the
        /// value being assigned; no setter reads slot 2. A nil object raises the same "attempt to
        /// index" error as the getter, and setters return 0 because they push nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_rootPosition(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index rootPosition on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // The value in slot 3 is converted with GetVector3 before assignment.
            animator.rootPosition = LuaManager.GetVector3(L, 3);
            return 0;
        }

        /// <summary>
        /// Quaternion getter paired with set_rootRotation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_rootRotation(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index rootRotation on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.rootRotation);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_rootRotation(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index rootRotation on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is converted with GetQuaternion.
            animator.rootRotation = LuaManager.GetQuaternion(L, 3);
            return 0;
        }

        /// <summary>
        /// Bool getter paired with set_applyRootMotion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_applyRootMotion(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index applyRootMotion on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.applyRootMotion);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_applyRootMotion(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index applyRootMotion on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is read with GetBoolean before assignment.
            animator.applyRootMotion = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Bool getter paired with a setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_linearVelocityBlending(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index linearVelocityBlending on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.linearVelocityBlending);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_linearVelocityBlending(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index linearVelocityBlending on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is read with GetBoolean.
            animator.linearVelocityBlending = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Enum property exposed as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_updateMode(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index updateMode on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // The enum is cast to int before pushing, so scripts see the numeric
            // AnimatorUpdateMode value, not an object.
            LuaManager.Push(L, (int)animator.updateMode);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_updateMode(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index updateMode on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // The reverse of the getter: the number in slot 3 is truncated to int and cast to
            // AnimatorUpdateMode with no range check, so assigning back the getter's value
            // restores the same mode.
            animator.updateMode = (UnityEngine.AnimatorUpdateMode)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_hasTransformHierarchy(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index hasTransformHierarchy on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.hasTransformHierarchy);
            return 1;
        }

        /// <summary>
        /// Read-only float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gravityWeight(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index gravityWeight on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.gravityWeight);
            return 1;
        }

        /// <summary>
        /// Vector3 getter paired with set_bodyPosition.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_bodyPosition(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index bodyPosition on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.bodyPosition);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_bodyPosition(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index bodyPosition on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is converted with GetVector3.
            animator.bodyPosition = LuaManager.GetVector3(L, 3);
            return 0;
        }

        /// <summary>
        /// Quaternion getter paired with set_bodyRotation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_bodyRotation(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index bodyRotation on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.bodyRotation);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_bodyRotation(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index bodyRotation on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is converted with GetQuaternion.
            animator.bodyRotation = LuaManager.GetQuaternion(L, 3);
            return 0;
        }

        /// <summary>
        /// Bool getter paired with set_stabilizeFeet.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_stabilizeFeet(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index stabilizeFeet on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.stabilizeFeet);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_stabilizeFeet(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index stabilizeFeet on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is read with GetBoolean.
            animator.stabilizeFeet = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only int, usable as the exclusive upper bound for layer indices passed to the layer
        /// methods.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_layerCount(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index layerCount on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.layerCount);
            return 1;
        }

        /// <summary>
        /// Read-only array, pushed through the generic Push with AnimatorControllerParameter named
        /// as the element type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_parameters(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index parameters on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push<UnityEngine.AnimatorControllerParameter>(L, animator.parameters);
            return 1;
        }

        /// <summary>
        /// Read-only count of controller parameters, matching the index range GetParameter accepts.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_parameterCount(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index parameterCount on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.parameterCount);
            return 1;
        }

        /// <summary>
        /// Getter paired with set_feetPivotActive; despite the name, the value is a float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_feetPivotActive(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index feetPivotActive on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.feetPivotActive);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_feetPivotActive(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index feetPivotActive on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is narrowed to float rather than read as a boolean, so scripts assign a
            // number here.
            animator.feetPivotActive = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pivotWeight(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index pivotWeight on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.pivotWeight);
            return 1;
        }

        /// <summary>
        /// Read-only Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pivotPosition(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index pivotPosition on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.pivotPosition);
            return 1;
        }

        /// <summary>
        /// Read-only bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isMatchingTarget(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index isMatchingTarget on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.isMatchingTarget);
            return 1;
        }

        /// <summary>
        /// Float getter paired with set_speed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_speed(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index speed on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.speed);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_speed(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index speed on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is narrowed from a Lua number to float.
            animator.speed = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_targetPosition(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index targetPosition on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.targetPosition);
            return 1;
        }

        /// <summary>
        /// Read-only Quaternion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_targetRotation(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index targetRotation on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.targetRotation);
            return 1;
        }

        /// <summary>
        /// Enum property exposed as an integer, like updateMode.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cullingMode(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index cullingMode on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // The AnimatorCullingMode is cast to int before pushing.
            LuaManager.Push(L, (int)animator.cullingMode);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_cullingMode(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index cullingMode on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // The number in slot 3 is truncated and cast to AnimatorCullingMode without a range
            // check.
            animator.cullingMode = (UnityEngine.AnimatorCullingMode)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Float getter paired with set_playbackTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_playbackTime(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index playbackTime on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.playbackTime);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_playbackTime(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index playbackTime on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is narrowed to float.
            animator.playbackTime = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Float getter paired with set_recorderStartTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_recorderStartTime(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index recorderStartTime on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.recorderStartTime);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_recorderStartTime(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index recorderStartTime on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is narrowed to float.
            animator.recorderStartTime = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Float getter paired with set_recorderStopTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_recorderStopTime(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index recorderStopTime on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.recorderStopTime);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_recorderStopTime(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index recorderStopTime on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is narrowed to float.
            animator.recorderStopTime = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only enum; it has no setter entry in the field table.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_recorderMode(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index recorderMode on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Pushed as the int behind the enum value, the same convention as updateMode and
            // cullingMode.
            LuaManager.Push(L, (int)animator.recorderMode);
            return 1;
        }

        /// <summary>
        /// Object getter paired with set_runtimeAnimatorController.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_runtimeAnimatorController(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index runtimeAnimatorController on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.runtimeAnimatorController);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_runtimeAnimatorController(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index runtimeAnimatorController on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // GetNetObject's result is cast to RuntimeAnimatorController. A null passes through
            // this reference cast, and an object of another type throws InvalidCastException.
            animator.runtimeAnimatorController = (UnityEngine.RuntimeAnimatorController)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Avatar getter paired with set_avatar.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_avatar(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index avatar on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.avatar);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_avatar(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index avatar on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Same conversion as set_runtimeAnimatorController, with Avatar as the target type.
            animator.avatar = (UnityEngine.Avatar)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Bool getter paired with a setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_layersAffectMassCenter(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index layersAffectMassCenter on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.layersAffectMassCenter);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_layersAffectMassCenter(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index layersAffectMassCenter on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is read with GetBoolean.
            animator.layersAffectMassCenter = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_leftFeetBottomHeight(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index leftFeetBottomHeight on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.leftFeetBottomHeight);
            return 1;
        }

        /// <summary>
        /// Read-only float, the right-side counterpart of leftFeetBottomHeight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_rightFeetBottomHeight(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index rightFeetBottomHeight on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.rightFeetBottomHeight);
            return 1;
        }

        /// <summary>
        /// Bool getter paired with set_logWarnings.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_logWarnings(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index logWarnings on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.logWarnings);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_logWarnings(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index logWarnings on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is read with GetBoolean.
            animator.logWarnings = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Bool getter paired with set_fireEvents.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_fireEvents(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index fireEvents on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            LuaManager.Push(L, animator.fireEvents);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_fireEvents(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index fireEvents on a nil value"));
            }

            UnityEngine.Animator animator = (UnityEngine.Animator)target;
            // Slot 3 is read with GetBoolean; this is the last setter in the table.
            animator.fireEvents = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
