/*
 * Exposes UnityEngine.Camera to Lua scripts as a set of native callbacks. Register builds two
 * tables, one of named methods and one of named properties with getter and optional setter
 * callbacks, and passes them to LuaManager.RegisterLib together with the Camera type and its
 * Behaviour base type. Each callback receives only the Lua state pointer. It checks or reads stack
 * slots, converts them to .NET values through LuaManager, calls the matching Camera member, pushes
 * any result and returns how many results it pushed. Instance calls find the camera in slot 1, and
 * property setters read the new value from slot 3. Enum values cross the boundary as plain
 * integers.
 */
namespace Lua.AutoWrap {
    using System;
    using Lua;
    using LuaInterface;


    /// <summary>
    /// Holds no fields or state. Every callback and Register are static, so the class serves only
    /// to group the binding code for one .NET type.
    /// </summary>
    public class CameraWrap {
        /// <summary>
        /// Empty constructor. Nothing in the binding needs an instance of this class, because
        /// registration and all callbacks run through static members.
        /// </summary>
        public CameraWrap() {
        }
        
        /// <summary>
        /// Must run against a Lua state before any script uses UnityEngine.Camera. It creates no
        /// Camera objects and only builds the two binding tables and hands them over. Calling it
        /// again on the same state passes the same tables to RegisterLib again, and what that does
        /// depends on RegisterLib.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // Maps each Lua-visible method name to its static callback. The names match the Camera
            // member names, except ".ctor", which is bound to New. Overloaded Camera methods such
            // as RenderToCubemap and SetTargetBuffers get a single entry each, and their callbacks
            // choose the overload at call time from the argument count and types.
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod(".ctor", New), 
                new LuaMethod("GetClassType", GetClassType), 
                new LuaMethod("AddCommandBuffer", AddCommandBuffer), 
                new LuaMethod("CalculateObliqueMatrix", CalculateObliqueMatrix), 
                new LuaMethod("CopyFrom", CopyFrom), 
                new LuaMethod("GetAllCameras", GetAllCameras), 
                new LuaMethod("GetCommandBuffers", GetCommandBuffers), 
                new LuaMethod("GetStereoProjectionMatrix", GetStereoProjectionMatrix), 
                new LuaMethod("GetStereoViewMatrix", GetStereoViewMatrix), 
                new LuaMethod("RemoveAllCommandBuffers", RemoveAllCommandBuffers), 
                new LuaMethod("RemoveCommandBuffer", RemoveCommandBuffer), 
                new LuaMethod("RemoveCommandBuffers", RemoveCommandBuffers), 
                new LuaMethod("Render", Render), 
                new LuaMethod("RenderDontRestore", RenderDontRestore), 
                new LuaMethod("RenderToCubemap", RenderToCubemap), 
                new LuaMethod("RenderWithShader", RenderWithShader), 
                new LuaMethod("ResetAspect", ResetAspect), 
                new LuaMethod("ResetCullingMatrix", ResetCullingMatrix), 
                new LuaMethod("ResetFieldOfView", ResetFieldOfView), 
                new LuaMethod("ResetProjectionMatrix", ResetProjectionMatrix), 
                new LuaMethod("ResetReplacementShader", ResetReplacementShader), 
                new LuaMethod("ResetStereoProjectionMatrices", ResetStereoProjectionMatrices), 
                new LuaMethod("ResetStereoViewMatrices", ResetStereoViewMatrices), 
                new LuaMethod("ResetWorldToCameraMatrix", ResetWorldToCameraMatrix), 
                new LuaMethod("ScreenPointToRay", ScreenPointToRay), 
                new LuaMethod("ScreenToViewportPoint", ScreenToViewportPoint), 
                new LuaMethod("ScreenToWorldPoint", ScreenToWorldPoint), 
                new LuaMethod("SetReplacementShader", SetReplacementShader), 
                new LuaMethod("SetStereoProjectionMatrices", SetStereoProjectionMatrices), 
                new LuaMethod("SetStereoProjectionMatrix", SetStereoProjectionMatrix), 
                new LuaMethod("SetStereoViewMatrices", SetStereoViewMatrices), 
                new LuaMethod("SetStereoViewMatrix", SetStereoViewMatrix), 
                new LuaMethod("SetTargetBuffers", SetTargetBuffers), 
                new LuaMethod("SetupCurrent", SetupCurrent), 
                new LuaMethod("ViewportPointToRay", ViewportPointToRay), 
                new LuaMethod("ViewportToScreenPoint", ViewportToScreenPoint), 
                new LuaMethod("ViewportToWorldPoint", ViewportToWorldPoint), 
                new LuaMethod("WorldToScreenPoint", WorldToScreenPoint), 
                new LuaMethod("WorldToViewportPoint", WorldToViewportPoint)
            };
            
            // Pairs each property name with a getter and a setter callback. The entries for
            // actualRenderingPath, pixelWidth, pixelHeight, cameraToWorldMatrix, velocity,
            // stereoEnabled, main, current, allCameras, allCamerasCount and commandBufferCount
            // pass null as the setter, so no write callback is supplied for them. main, current,
            // allCameras and allCamerasCount read static Camera properties, and their getters do
            // not read the stack at all.
            LuaField[] fields = new LuaField[]{
                new LuaField("fieldOfView", get_fieldOfView, set_fieldOfView), 
                new LuaField("nearClipPlane", get_nearClipPlane, set_nearClipPlane), 
                new LuaField("farClipPlane", get_farClipPlane, set_farClipPlane), 
                new LuaField("renderingPath", get_renderingPath, set_renderingPath), 
                new LuaField("actualRenderingPath", get_actualRenderingPath, null), 
                new LuaField("hdr", get_hdr, set_hdr), 
                new LuaField("orthographicSize", get_orthographicSize, set_orthographicSize), 
                new LuaField("orthographic", get_orthographic, set_orthographic), 
                new LuaField("opaqueSortMode", get_opaqueSortMode, set_opaqueSortMode), 
                new LuaField("transparencySortMode", get_transparencySortMode, set_transparencySortMode), 
                new LuaField("depth", get_depth, set_depth), 
                new LuaField("aspect", get_aspect, set_aspect), 
                new LuaField("cullingMask", get_cullingMask, set_cullingMask), 
                new LuaField("eventMask", get_eventMask, set_eventMask), 
                new LuaField("backgroundColor", get_backgroundColor, set_backgroundColor), 
                new LuaField("rect", get_rect, set_rect), 
                new LuaField("pixelRect", get_pixelRect, set_pixelRect), 
                new LuaField("targetTexture", get_targetTexture, set_targetTexture), 
                new LuaField("pixelWidth", get_pixelWidth, null), 
                new LuaField("pixelHeight", get_pixelHeight, null), 
                new LuaField("cameraToWorldMatrix", get_cameraToWorldMatrix, null), 
                new LuaField("worldToCameraMatrix", get_worldToCameraMatrix, set_worldToCameraMatrix), 
                new LuaField("projectionMatrix", get_projectionMatrix, set_projectionMatrix), 
                new LuaField("nonJitteredProjectionMatrix", get_nonJitteredProjectionMatrix, set_nonJitteredProjectionMatrix), 
                new LuaField("velocity", get_velocity, null), 
                new LuaField("clearFlags", get_clearFlags, set_clearFlags), 
                new LuaField("stereoEnabled", get_stereoEnabled, null), 
                new LuaField("stereoSeparation", get_stereoSeparation, set_stereoSeparation), 
                new LuaField("stereoConvergence", get_stereoConvergence, set_stereoConvergence), 
                new LuaField("cameraType", get_cameraType, set_cameraType), 
                new LuaField("stereoMirrorMode", get_stereoMirrorMode, set_stereoMirrorMode), 
                new LuaField("stereoTargetEye", get_stereoTargetEye, set_stereoTargetEye), 
                new LuaField("targetDisplay", get_targetDisplay, set_targetDisplay), 
                new LuaField("main", get_main, null), 
                new LuaField("current", get_current, null), 
                new LuaField("allCameras", get_allCameras, null), 
                new LuaField("allCamerasCount", get_allCamerasCount, null), 
                new LuaField("useOcclusionCulling", get_useOcclusionCulling, set_useOcclusionCulling), 
                new LuaField("cullingMatrix", get_cullingMatrix, set_cullingMatrix), 
                new LuaField("layerCullDistances", get_layerCullDistances, set_layerCullDistances), 
                new LuaField("layerCullSpherical", get_layerCullSpherical, set_layerCullSpherical), 
                new LuaField("depthTextureMode", get_depthTextureMode, set_depthTextureMode), 
                new LuaField("clearStencilAfterLightingPass", get_clearStencilAfterLightingPass, set_clearStencilAfterLightingPass), 
                new LuaField("commandBufferCount", get_commandBufferCount, null)
            };
            
            // Registers everything under the full .NET type name and hands over Behaviour as the
            // base type alongside the Camera type. The inheritance link is passed on here, and how
            // members of the base type become reachable is up to RegisterLib.
            LuaManager.RegisterLib(L, "UnityEngine.Camera", typeof(UnityEngine.Camera), methods, fields, typeof(UnityEngine.Behaviour));
        }
        
        /// <summary>
        /// Lua-side constructor, registered as ".ctor". For a C function, lua_gettop returns the
        /// number of values on the stack, which is its argument count. Only a call with no
        /// arguments is accepted. The new camera is pushed with LuaManager.Push, and the return
        /// value 1 tells Lua that one result sits on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 0)) {
                // Builds the Camera with plain new instead of adding it to a GameObject. The
                // pushed object is therefore not attached to anything in a scene.
                UnityEngine.Camera _obj_ = new UnityEngine.Camera();
                LuaManager.Push(L, _obj_);
                return 1;
            }
            else {
                // luaL_error raises a Lua error and does not come back normally, so the following
                // return 0 only completes the C# method. The argument count is appended with no
                // separator, so a call with two arguments produces a message ending in "New2".
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.New" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Pushes the System.Type object for Camera as its one result. The stack is not inspected,
        /// so any arguments passed are ignored and never cause an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(System.IntPtr L) {
            LuaManager.Push(L, typeof(UnityEngine.Camera));
            return 1;
        }
        
        /// <summary>
        /// Needs exactly three stack values: the camera, a CameraEvent number and a CommandBuffer.
        /// The buffer is attached at the given event, and nothing is pushed, so the method returns
        /// 0. A call with two or four values goes to the error branch before any conversion runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int AddCommandBuffer(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                // The camera is taken through GetNetObject and a reference cast. A null result
                // passes the cast as null and fails only when the method is called on it. A
                // non-null object of another type makes the cast throw InvalidCastException.
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                // The Lua number is cast to int, which truncates toward zero (2.9 becomes 2), and
                // then to CameraEvent. C# enum casts accept any integer, so an undefined value is
                // not rejected here and reaches Unity as given.
                UnityEngine.Rendering.CameraEvent _evt = ((UnityEngine.Rendering.CameraEvent)((int)(LuaManager.GetNumber(L, 2))));
                UnityEngine.Rendering.CommandBuffer _buffer = ((UnityEngine.Rendering.CommandBuffer)(LuaManager.GetNetObject(L, 3)));
                _this.AddCommandBuffer(_evt,_buffer);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.AddCommandBuffer" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Takes the camera and a clip plane. The plane is read through GetVector4, the dedicated
        /// vector helper, while the camera comes through GetNetObject. The oblique projection
        /// matrix that Unity computes is pushed as one result and is not assigned to the camera.
        /// Lua code must write it to projectionMatrix itself to use it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CalculateObliqueMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector4 _clipPlane = LuaManager.GetVector4(L, 2);
                UnityEngine.Matrix4x4 ret = _this.CalculateObliqueMatrix(_clipPlane);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.CalculateObliqueMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Copies the settings of the camera in slot 2 onto the camera in slot 1. With Lua colon
        /// syntax, cam:CopyFrom(other) puts cam in slot 1, so the receiver is the destination.
        /// Nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CopyFrom(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Camera _other = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 2)));
                _this.CopyFrom(_other);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.CopyFrom" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Binds a static Camera method, so slot 1 holds the destination array instead of a
        /// receiver camera. Unity writes the cameras into that Camera[] and returns how many it
        /// wrote. The array must be created beforehand, for example with allCamerasCount elements,
        /// because its length caps the count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetAllCameras(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera[] _cameras = ((UnityEngine.Camera[])(LuaManager.GetNetObject(L, 1)));
                int ret = UnityEngine.Camera.GetAllCameras(_cameras);
                // Pushes the int count with lua_pushnumber directly instead of LuaManager.Push.
                // The value arrives in Lua as a number, so a count of 3 reads as 3.
                LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.GetAllCameras" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Returns the command buffers attached at one event as a CommandBuffer array, pushed
        /// through LuaManager.Push as a single value. The event number is converted the same way as
        /// in AddCommandBuffer: truncated to int, then cast without range checking.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCommandBuffers(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Rendering.CameraEvent _evt = ((UnityEngine.Rendering.CameraEvent)((int)(LuaManager.GetNumber(L, 2))));
                UnityEngine.Rendering.CommandBuffer[] ret = _this.GetCommandBuffers(_evt);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.GetCommandBuffers" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Reads an eye number from slot 2, truncates it and casts it to Camera.StereoscopicEye,
        /// then pushes that eye's projection matrix. As with the event casts, an integer outside
        /// the enum is passed through unchecked.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetStereoProjectionMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Camera.StereoscopicEye _eye = ((UnityEngine.Camera.StereoscopicEye)((int)(LuaManager.GetNumber(L, 2))));
                UnityEngine.Matrix4x4 ret = _this.GetStereoProjectionMatrix(_eye);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.GetStereoProjectionMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Same two-slot shape and eye conversion as GetStereoProjectionMatrix, but pushes the
        /// per-eye view matrix. Values set through SetStereoViewMatrix or SetStereoViewMatrices are
        /// what this reads back until ResetStereoViewMatrices runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetStereoViewMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Camera.StereoscopicEye _eye = ((UnityEngine.Camera.StereoscopicEye)((int)(LuaManager.GetNumber(L, 2))));
                UnityEngine.Matrix4x4 ret = _this.GetStereoViewMatrix(_eye);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.GetStereoViewMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Accepts only the camera and detaches every command buffer from every event. A call with
        /// an extra value, such as cam:RemoveAllCommandBuffers(0), puts two values on the stack and
        /// is rejected by the count check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int RemoveAllCommandBuffers(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.RemoveAllCommandBuffers();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.RemoveAllCommandBuffers" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Counterpart of AddCommandBuffer with the same three-slot layout. Removal is tied to the
        /// event, so a buffer added at event N must be removed with the same N.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int RemoveCommandBuffer(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Rendering.CameraEvent _evt = ((UnityEngine.Rendering.CameraEvent)((int)(LuaManager.GetNumber(L, 2))));
                UnityEngine.Rendering.CommandBuffer _buffer = ((UnityEngine.Rendering.CommandBuffer)(LuaManager.GetNetObject(L, 3)));
                _this.RemoveCommandBuffer(_evt,_buffer);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.RemoveCommandBuffer" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Takes the camera and one event number and removes every buffer registered at that event
        /// only. Buffers attached at other events stay in place, and commandBufferCount drops by
        /// the number removed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int RemoveCommandBuffers(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Rendering.CameraEvent _evt = ((UnityEngine.Rendering.CameraEvent)((int)(LuaManager.GetNumber(L, 2))));
                _this.RemoveCommandBuffers(_evt);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.RemoveCommandBuffers" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Renders the camera once, immediately, with its current settings. Only the one-argument
        /// form is bound, and no result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Render(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.Render();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.Render" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Same one-argument shape as Render, binding Camera.RenderDontRestore. The count check
        /// rejects any extra arguments, and nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int RenderDontRestore(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.RenderDontRestore();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.RenderDontRestore" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Chooses among four RenderToCubemap overloads, first by argument count and then by type.
        /// For each count, the RenderTexture form is tested first with CheckTypes from slot 1, and
        /// any other value falls through to the Cubemap form. The order matters: if the bare count
        /// test came first, a RenderTexture would be cast to Cubemap and the cast would throw.
        /// Every branch pushes the boolean result, so a successful call returns one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int RenderToCubemap(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if (((_ops == 2) 
                        && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Camera), typeof(UnityEngine.RenderTexture)))) {
                // Reached only when CheckTypes accepted slot 1 as a Camera and slot 2 as a
                // RenderTexture, so both casts match the checked types.
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.RenderTexture _cubemap = ((UnityEngine.RenderTexture)(LuaManager.GetNetObject(L, 2)));
                bool ret = _this.RenderToCubemap(_cubemap);
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else if ((_ops == 2)) {
                // Fallback for two arguments. Slot 2 is cast to Cubemap with no type check, so a
                // non-null object of some third type makes the cast throw here instead of raising
                // the Lua error used for bad counts.
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Cubemap _cubeMap = ((UnityEngine.Cubemap)(LuaManager.GetNetObject(L, 2)));
                bool ret = _this.RenderToCubemap(_cubeMap);
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else if (((_ops == 3) 
                        && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Camera), typeof(UnityEngine.RenderTexture), typeof(int)))) {
                // Three-argument form with a face mask. Including int in the CheckTypes list makes
                // the check cover the mask slot as well as the texture slot.
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.RenderTexture _cubemap = ((UnityEngine.RenderTexture)(LuaManager.GetNetObject(L, 2)));
                // The mask is a bit field read as a number and truncated, so 5.0 arrives as 5,
                // with bits 0 and 2 set.
                int _faceMask = ((int)(LuaManager.GetNumber(L, 3)));
                bool ret = _this.RenderToCubemap(_cubemap, _faceMask);
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else if ((_ops == 3)) {
                // Three-argument fallback: slot 2 is treated as a Cubemap without a type check,
                // and the mask is converted the same way as in the RenderTexture branch.
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Cubemap _cubeMap = ((UnityEngine.Cubemap)(LuaManager.GetNetObject(L, 2)));
                int _faceMask = ((int)(LuaManager.GetNumber(L, 3)));
                bool ret = _this.RenderToCubemap(_cubeMap, _faceMask);
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.RenderToCubemap" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Takes the camera, a shader and a replacement tag string read through GetString. It
        /// renders once with shader replacement and, unlike SetReplacementShader, leaves no
        /// replacement setting on the camera afterwards.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int RenderWithShader(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Shader _shader = ((UnityEngine.Shader)(LuaManager.GetNetObject(L, 2)));
                string _replacementTag = LuaManager.GetString(L, 3);
                _this.RenderWithShader(_shader,_replacementTag);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.RenderWithShader" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Takes only the camera. It returns the aspect to the value derived from the screen,
        /// undoing any value written through the aspect setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetAspect(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetAspect();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetAspect" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Undoes a matrix assigned through the cullingMatrix setter, so culling again follows the
        /// camera's own projection and view.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetCullingMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetCullingMatrix();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetCullingMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Restores the default field of view. Only the one-argument form is accepted.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetFieldOfView(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetFieldOfView();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetFieldOfView" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Undoes a matrix written through the projectionMatrix setter, so projection is once again
        /// computed from properties such as fieldOfView, nearClipPlane and farClipPlane.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetProjectionMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetProjectionMatrix();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetProjectionMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Clears the replacement shader installed by SetReplacementShader. RenderWithShader leaves
        /// no setting behind, so it needs no such call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetReplacementShader(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetReplacementShader();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetReplacementShader" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Counterpart of SetStereoProjectionMatrices and SetStereoProjectionMatrix: both eyes go
        /// back to their default projection matrices.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetStereoProjectionMatrices(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetStereoProjectionMatrices();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetStereoProjectionMatrices" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Counterpart of SetStereoViewMatrices and SetStereoViewMatrix, restoring the default view
        /// matrix for both eyes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetStereoViewMatrices(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetStereoViewMatrices();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetStereoViewMatrices" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Undoes a value written through the worldToCameraMatrix setter, so the view matrix again
        /// follows the camera's transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetWorldToCameraMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                _this.ResetWorldToCameraMatrix();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ResetWorldToCameraMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Reads a screen position in pixels from slot 2 through GetVector3. The resulting Ray
        /// struct is pushed as one result, carrying the origin and direction that a raycast from
        /// that pixel would use.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ScreenPointToRay(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _pos = LuaManager.GetVector3(L, 2);
                UnityEngine.Ray ret = _this.ScreenPointToRay(_pos);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ScreenPointToRay" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Converts a pixel position into normalized viewport coordinates. For a full-screen camera
        /// on an 800x600 screen, (400, 300, z) becomes (0.5, 0.5, z).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ScreenToViewportPoint(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _position = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 ret = _this.ScreenToViewportPoint(_position);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ScreenToViewportPoint" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// The z component of the input is the distance from the camera in world units. A point of
        /// (x, y, 10) therefore comes back as the world position 10 units in front of the camera
        /// under that pixel.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ScreenToWorldPoint(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _position = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 ret = _this.ScreenToWorldPoint(_position);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ScreenToWorldPoint" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Same three-slot layout as RenderWithShader: camera, shader, tag string. Here the
        /// replacement persists for later renders until ResetReplacementShader is called.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetReplacementShader(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Shader _shader = ((UnityEngine.Shader)(LuaManager.GetNetObject(L, 2)));
                string _replacementTag = LuaManager.GetString(L, 3);
                _this.SetReplacementShader(_shader,_replacementTag);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.SetReplacementShader" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Reads the left-eye matrix from slot 2 and the right-eye matrix from slot 3. Matrices are
        /// taken through GetNetObject and an unboxing cast, while vectors elsewhere use GetVector3
        /// or GetVector4, so slots 2 and 3 must hold boxed Matrix4x4 values. A null there makes the
        /// unboxing cast throw.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetStereoProjectionMatrices(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Matrix4x4 _leftMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 2)));
                UnityEngine.Matrix4x4 _rightMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
                _this.SetStereoProjectionMatrices(_leftMatrix,_rightMatrix);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.SetStereoProjectionMatrices" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Sets one eye only: the eye number in slot 2 is truncated and cast to StereoscopicEye,
        /// and the matrix in slot 3 is unboxed. The other eye keeps its current matrix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetStereoProjectionMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Camera.StereoscopicEye _eye = ((UnityEngine.Camera.StereoscopicEye)((int)(LuaManager.GetNumber(L, 2))));
                UnityEngine.Matrix4x4 _matrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
                _this.SetStereoProjectionMatrix(_eye,_matrix);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.SetStereoProjectionMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Same layout as SetStereoProjectionMatrices, with the left-eye view matrix in slot 2 and
        /// the right-eye one in slot 3. They stay in effect until ResetStereoViewMatrices.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetStereoViewMatrices(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Matrix4x4 _leftMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 2)));
                UnityEngine.Matrix4x4 _rightMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
                _this.SetStereoViewMatrices(_leftMatrix,_rightMatrix);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.SetStereoViewMatrices" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Per-eye form of SetStereoViewMatrices. The eye number in slot 2 is converted as in
        /// SetStereoProjectionMatrix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetStereoViewMatrix(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 3)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Camera.StereoscopicEye _eye = ((UnityEngine.Camera.StereoscopicEye)((int)(LuaManager.GetNumber(L, 2))));
                UnityEngine.Matrix4x4 _matrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
                _this.SetStereoViewMatrix(_eye,_matrix);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.SetStereoViewMatrix" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Both overloads take three values, so only the type of slot 2 separates them. When
        /// CheckTypes sees a RenderBuffer array there, the multiple-color-target form runs.
        /// Otherwise slot 2 is unboxed as a single RenderBuffer. As in RenderToCubemap, the typed
        /// test must come first.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetTargetBuffers(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if (((_ops == 3) 
                        && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Camera), typeof(UnityEngine.RenderBuffer[]), typeof(UnityEngine.RenderBuffer)))) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.RenderBuffer[] _colorBuffer = ((UnityEngine.RenderBuffer[])(LuaManager.GetNetObject(L, 2)));
                UnityEngine.RenderBuffer _depthBuffer = ((UnityEngine.RenderBuffer)(LuaManager.GetNetObject(L, 3)));
                _this.SetTargetBuffers(_colorBuffer,_depthBuffer);
                return 0;
            }
            else if ((_ops == 3)) {
                // Fallback branch. Slots 2 and 3 are unboxed as RenderBuffer structs, so a null or
                // a value of another type in either slot makes the cast throw.
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.RenderBuffer _colorBuffer = ((UnityEngine.RenderBuffer)(LuaManager.GetNetObject(L, 2)));
                UnityEngine.RenderBuffer _depthBuffer = ((UnityEngine.RenderBuffer)(LuaManager.GetNetObject(L, 3)));
                _this.SetTargetBuffers(_colorBuffer,_depthBuffer);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.SetTargetBuffers" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Binds a static Camera method, so slot 1 is the camera to make current rather than a
        /// receiver. Nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetupCurrent(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 1)) {
                UnityEngine.Camera _cur = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Camera.SetupCurrent(_cur);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.SetupCurrent" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Like ScreenPointToRay, but the input is in normalized viewport units: (0.5, 0.5, z)
        /// gives the ray through the centre of the camera's view.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ViewportPointToRay(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _pos = LuaManager.GetVector3(L, 2);
                UnityEngine.Ray ret = _this.ViewportPointToRay(_pos);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ViewportPointToRay" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Inverse of ScreenToViewportPoint. For a full-screen camera on an 800x600 screen,
        /// viewport (0.25, 1, z) maps to pixel (200, 600, z), and z passes through unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ViewportToScreenPoint(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _position = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 ret = _this.ViewportToScreenPoint(_position);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ViewportToScreenPoint" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Treats z as the world-unit distance from the camera, just as ScreenToWorldPoint does,
        /// but takes x and y in the 0 to 1 viewport range.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ViewportToWorldPoint(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _position = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 ret = _this.ViewportToWorldPoint(_position);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.ViewportToWorldPoint" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Projects a world position to pixels. The z of the result is the distance in front of the
        /// camera in world units, and it is negative for points behind the camera, which Lua
        /// callers can test before using x and y.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int WorldToScreenPoint(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _position = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 ret = _this.WorldToScreenPoint(_position);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.WorldToScreenPoint" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Same projection as WorldToScreenPoint, but x and y come back normalized, so on-screen
        /// points in front of the camera lie between 0 and 1 on both axes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int WorldToViewportPoint(System.IntPtr L) {
            int _ops = LuaDLL.lua_gettop(L);
            if ((_ops == 2)) {
                UnityEngine.Camera _this = ((UnityEngine.Camera)(LuaManager.GetNetObject(L, 1)));
                UnityEngine.Vector3 _position = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 ret = _this.WorldToViewportPoint(_position);
                LuaManager.Push(L, ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: UnityEngine.Camera.WorldToViewportPoint" + _ops));
                return 0;
            }
        }
        
        /// <summary>
        /// Instance getters use GetLuaObject to read the camera from slot 1, not GetNetObject. A
        /// null object makes luaL_error raise "attempt to index fieldOfView on a nil value", which
        /// stops the callback before the cast. The float field of view is pushed as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_fieldOfView(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index fieldOfView on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.fieldOfView);
            return 1;
        }
        
        /// <summary>
        /// Setters read the object from slot 1 and the new value from slot 3, the order of a Lua
        /// __newindex call (object, key, value). Slot 2 is never read. The number narrows from
        /// double to float, so 60.0000001 is stored as 60.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_fieldOfView(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index fieldOfView on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.fieldOfView = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the near clipping distance as a number. Same null check and slot layout as
        /// get_fieldOfView.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_nearClipPlane(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index nearClipPlane on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.nearClipPlane);
            return 1;
        }
        
        /// <summary>
        /// Writes the near clipping distance from slot 3 after narrowing to float. No range check
        /// happens here, so a value above farClipPlane is passed to Unity unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_nearClipPlane(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index nearClipPlane on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.nearClipPlane = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the far clipping distance. Together with nearClipPlane it bounds what
        /// ScreenToWorldPoint and the projection use.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_farClipPlane(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index farClipPlane on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.farClipPlane);
            return 1;
        }
        
        /// <summary>
        /// Writes the far clipping distance from slot 3. As with nearClipPlane, it is narrowed to
        /// float and not range-checked.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_farClipPlane(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index farClipPlane on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.farClipPlane = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Enum getters push the integer value of the enum, so Lua sees a number, not a name. Lua
        /// code must compare against the numeric values of RenderingPath.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_renderingPath(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index renderingPath on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.renderingPath)));
            return 1;
        }
        
        /// <summary>
        /// The number from slot 3 is truncated to int and cast to RenderingPath. The enum cast does
        /// not check for defined values, so an integer outside the enum is stored as is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_renderingPath(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index renderingPath on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.renderingPath = ((UnityEngine.RenderingPath)((int)(LuaManager.GetNumber(L, 3))));
            return 0;
        }
        
        /// <summary>
        /// Exposed without a setter in Register. It is pushed as an int, the same way as
        /// renderingPath, and reports the path the camera actually uses, which can differ from the
        /// requested renderingPath.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_actualRenderingPath(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index actualRenderingPath on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.actualRenderingPath)));
            return 1;
        }
        
        /// <summary>
        /// Pushes the HDR flag as a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_hdr(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index hdr on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.hdr);
            return 1;
        }
        
        /// <summary>
        /// The new flag is read from slot 3 through GetBoolean, so how non-boolean Lua values are
        /// treated is decided by that helper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_hdr(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index hdr on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.hdr = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Pushes the half-height of the view volume that is used while orthographic is true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_orthographicSize(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index orthographicSize on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.orthographicSize);
            return 1;
        }
        
        /// <summary>
        /// Writes the orthographic half-height from slot 3, narrowed to float. It affects rendering
        /// only while orthographic is true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_orthographicSize(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index orthographicSize on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.orthographicSize = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes whether the camera uses an orthographic projection instead of a perspective one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_orthographic(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index orthographic on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.orthographic);
            return 1;
        }
        
        /// <summary>
        /// Switches between orthographic and perspective projection. A projection matrix set
        /// earlier through projectionMatrix stays in force until ResetProjectionMatrix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_orthographic(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index orthographic on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.orthographic = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Pushes the opaque sort mode as its integer enum value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_opaqueSortMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index opaqueSortMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.opaqueSortMode)));
            return 1;
        }
        
        /// <summary>
        /// Truncates and casts the slot 3 number to Rendering.OpaqueSortMode without validation,
        /// like the other enum setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_opaqueSortMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index opaqueSortMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.opaqueSortMode = ((UnityEngine.Rendering.OpaqueSortMode)((int)(LuaManager.GetNumber(L, 3))));
            return 0;
        }
        
        /// <summary>
        /// Pushes the transparency sort mode as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_transparencySortMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index transparencySortMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.transparencySortMode)));
            return 1;
        }
        
        /// <summary>
        /// Converts slot 3 to TransparencySortMode by truncation and an unchecked cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_transparencySortMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index transparencySortMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.transparencySortMode = ((UnityEngine.TransparencySortMode)((int)(LuaManager.GetNumber(L, 3))));
            return 0;
        }
        
        /// <summary>
        /// Pushes the camera depth, which orders this camera among the others: a camera with higher
        /// depth is drawn after one with lower depth.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_depth(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.depth);
            return 1;
        }
        
        /// <summary>
        /// Writes the depth from slot 3 as a float. Fractional values are kept, so 1.5 sorts
        /// between cameras at depth 1 and depth 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_depth(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.depth = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the width-to-height ratio. For a full-screen camera on an 800x600 screen this is
        /// 800 / 600, about 1.333.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_aspect(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index aspect on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.aspect);
            return 1;
        }
        
        /// <summary>
        /// Writing the aspect fixes it at that value until ResetAspect is called, even if the
        /// screen size changes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_aspect(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index aspect on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.aspect = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the layer bit mask as an int: bit n set means layer n is drawn. For example, 1 |
        /// 4 = 5 draws only layers 0 and 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_cullingMask(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index cullingMask on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.cullingMask);
            return 1;
        }
        
        /// <summary>
        /// The mask number is truncated to int. -1 sets all 32 bits and so selects every layer,
        /// while 0 draws no layers.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_cullingMask(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index cullingMask on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.cullingMask = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the event mask as an int, a layer bit mask in the same format as cullingMask.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_eventMask(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index eventMask on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.eventMask);
            return 1;
        }
        
        /// <summary>
        /// Writes the event mask from slot 3, truncated to int, with the same bit layout as
        /// cullingMask.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_eventMask(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index eventMask on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.eventMask = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the Color struct used to clear the background. The setter reads it back with
        /// GetColor rather than GetNetObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_backgroundColor(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index backgroundColor on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.backgroundColor);
            return 1;
        }
        
        /// <summary>
        /// Reads the colour from slot 3 through LuaManager.GetColor, the dedicated colour
        /// conversion, unlike the Rect and Matrix4x4 setters, which unbox from GetNetObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_backgroundColor(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index backgroundColor on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.backgroundColor = LuaManager.GetColor(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Pushes the viewport rectangle in normalized units, where (0, 0, 1, 1) covers the whole
        /// screen.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_rect(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index rect on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.rect);
            return 1;
        }
        
        /// <summary>
        /// The rectangle is unboxed from GetNetObject, so slot 3 must hold a boxed Rect. A null
        /// result makes the unboxing cast throw.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_rect(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index rect on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.rect = ((UnityEngine.Rect)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the same area as rect, but in pixels. On an 800x600 screen, rect (0, 0, 0.5, 1)
        /// reads back as (0, 0, 400, 600).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pixelRect(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index pixelRect on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.pixelRect);
            return 1;
        }
        
        /// <summary>
        /// Writes the viewport in pixels, which also changes what rect returns. As with set_rect,
        /// slot 3 must hold a boxed Rect for the unboxing cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_pixelRect(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index pixelRect on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.pixelRect = ((UnityEngine.Rect)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the RenderTexture the camera draws into, or null when it draws to the screen.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_targetTexture(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index targetTexture on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.targetTexture);
            return 1;
        }
        
        /// <summary>
        /// A null result from GetNetObject passes the reference cast as null and sends the camera
        /// back to rendering on screen. A non-null object that is not a RenderTexture makes the
        /// cast throw.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_targetTexture(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index targetTexture on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.targetTexture = ((UnityEngine.RenderTexture)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Read-only in Register. Pushes the width of the camera's viewport in pixels, an int.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pixelWidth(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index pixelWidth on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.pixelWidth);
            return 1;
        }
        
        /// <summary>
        /// Read-only in Register. Pushes the viewport height in pixels.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pixelHeight(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index pixelHeight on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.pixelHeight);
            return 1;
        }
        
        /// <summary>
        /// Read-only in Register. Pushes the camera-to-world matrix, whose value Lua code can read
        /// but cannot assign through this binding.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_cameraToWorldMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index cameraToWorldMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.cameraToWorldMatrix);
            return 1;
        }
        
        /// <summary>
        /// Pushes the view matrix. It follows the transform unless the setter below has fixed it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_worldToCameraMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index worldToCameraMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.worldToCameraMatrix);
            return 1;
        }
        
        /// <summary>
        /// Once assigned, the matrix is used as given and no longer follows the camera's transform,
        /// until ResetWorldToCameraMatrix. Slot 3 must hold a boxed Matrix4x4 for the unboxing
        /// cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_worldToCameraMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index worldToCameraMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.worldToCameraMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the current projection matrix, either derived from camera properties or the one
        /// last assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_projectionMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index projectionMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.projectionMatrix);
            return 1;
        }
        
        /// <summary>
        /// Assigning fixes the projection, so later changes to fieldOfView or the clip planes have
        /// no effect until ResetProjectionMatrix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_projectionMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index projectionMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.projectionMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the projection matrix without jitter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_nonJitteredProjectionMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index nonJitteredProjectionMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.nonJitteredProjectionMatrix);
            return 1;
        }
        
        /// <summary>
        /// Writes the non-jittered projection matrix from slot 3 through an unboxing cast, like the
        /// other matrix setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_nonJitteredProjectionMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index nonJitteredProjectionMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.nonJitteredProjectionMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Read-only in Register. Pushes the camera's velocity as a Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_velocity(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index velocity on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.velocity);
            return 1;
        }
        
        /// <summary>
        /// Pushes the clear flags as their integer enum value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_clearFlags(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index clearFlags on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.clearFlags)));
            return 1;
        }
        
        /// <summary>
        /// Truncates the number from slot 3 and casts it to CameraClearFlags. Out-of-range integers
        /// are not rejected by the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_clearFlags(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index clearFlags on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.clearFlags = ((UnityEngine.CameraClearFlags)((int)(LuaManager.GetNumber(L, 3))));
            return 0;
        }
        
        /// <summary>
        /// Read-only in Register. Pushes whether the camera is currently rendering in stereo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_stereoEnabled(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoEnabled on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.stereoEnabled);
            return 1;
        }
        
        /// <summary>
        /// Pushes the distance between the two virtual eyes as a float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_stereoSeparation(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoSeparation on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.stereoSeparation);
            return 1;
        }
        
        /// <summary>
        /// Writes the eye separation from slot 3, narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_stereoSeparation(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoSeparation on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.stereoSeparation = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the stereo convergence distance as a float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_stereoConvergence(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoConvergence on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.stereoConvergence);
            return 1;
        }
        
        /// <summary>
        /// Writes the convergence distance from slot 3, narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_stereoConvergence(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoConvergence on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.stereoConvergence = ((float)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the camera type as its integer enum value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_cameraType(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index cameraType on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.cameraType)));
            return 1;
        }
        
        /// <summary>
        /// Converts slot 3 to CameraType by truncation and an unchecked enum cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_cameraType(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index cameraType on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.cameraType = ((UnityEngine.CameraType)((int)(LuaManager.GetNumber(L, 3))));
            return 0;
        }
        
        /// <summary>
        /// Pushes the stereo mirror flag as a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_stereoMirrorMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoMirrorMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.stereoMirrorMode);
            return 1;
        }
        
        /// <summary>
        /// Reads the mirror flag from slot 3 through GetBoolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_stereoMirrorMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoMirrorMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.stereoMirrorMode = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Pushes the target-eye mask as an integer. The enum is a flag mask, so a camera aimed at
        /// both eyes reads as the OR of the two eye bits.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_stereoTargetEye(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoTargetEye on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.stereoTargetEye)));
            return 1;
        }
        
        /// <summary>
        /// Truncates slot 3 to int and casts it to StereoTargetEyeMask. Combined bit values pass
        /// through the cast intact.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_stereoTargetEye(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index stereoTargetEye on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.stereoTargetEye = ((UnityEngine.StereoTargetEyeMask)((int)(LuaManager.GetNumber(L, 3))));
            return 0;
        }
        
        /// <summary>
        /// Pushes the display index as an int, where 0 is the first display.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_targetDisplay(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index targetDisplay on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.targetDisplay);
            return 1;
        }
        
        /// <summary>
        /// Writes the display index from slot 3, truncated to int, so 1.9 selects display 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_targetDisplay(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index targetDisplay on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.targetDisplay = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Reads a static property: there is no object check and the stack is not read, so the
        /// result does not depend on how Lua calls it. Camera.main is null when no camera
        /// qualifies, and that null is handed to Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_main(System.IntPtr L) {
            LuaManager.Push(L, UnityEngine.Camera.main);
            return 1;
        }
        
        /// <summary>
        /// Reads a static property like get_main. Camera.current is set only while a camera is
        /// rendering, so outside rendering this pushes null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_current(System.IntPtr L) {
            LuaManager.Push(L, UnityEngine.Camera.current);
            return 1;
        }
        
        /// <summary>
        /// Pushes a fresh array of all enabled cameras each time it is read. GetAllCameras instead
        /// fills an array that the caller supplies.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_allCameras(System.IntPtr L) {
            LuaManager.Push(L, UnityEngine.Camera.allCameras);
            return 1;
        }
        
        /// <summary>
        /// Pushes the number of enabled cameras, which is the length needed for the array passed to
        /// GetAllCameras.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_allCamerasCount(System.IntPtr L) {
            LuaManager.Push(L, UnityEngine.Camera.allCamerasCount);
            return 1;
        }
        
        /// <summary>
        /// Pushes whether occlusion culling is enabled for this camera.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_useOcclusionCulling(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index useOcclusionCulling on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.useOcclusionCulling);
            return 1;
        }
        
        /// <summary>
        /// Reads the new occlusion-culling flag from slot 3 through GetBoolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_useOcclusionCulling(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index useOcclusionCulling on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.useOcclusionCulling = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Pushes the matrix used for culling. It equals the normal view-projection matrix unless
        /// it has been overridden.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_cullingMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index cullingMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.cullingMatrix);
            return 1;
        }
        
        /// <summary>
        /// An assigned matrix overrides culling until ResetCullingMatrix is called. Slot 3 must
        /// hold a boxed Matrix4x4.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_cullingMatrix(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index cullingMatrix on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.cullingMatrix = ((UnityEngine.Matrix4x4)(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the per-layer cull distances as a float array with one entry per layer. An entry
        /// of 0 means that layer uses farClipPlane.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_layerCullDistances(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index layerCullDistances on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.layerCullDistances);
            return 1;
        }
        
        /// <summary>
        /// Slot 3 is cast to float[], and the array is then assigned to the camera. Changing an
        /// element on the camera takes a new assignment, not an edit to a previously read array.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_layerCullDistances(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index layerCullDistances on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.layerCullDistances = ((float[])(LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Pushes whether per-layer cull distances are measured spherically rather than along the
        /// view plane.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_layerCullSpherical(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index layerCullSpherical on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.layerCullSpherical);
            return 1;
        }
        
        /// <summary>
        /// Reads the spherical-culling flag from slot 3 through GetBoolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_layerCullSpherical(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index layerCullSpherical on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.layerCullSpherical = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Pushes the depth-texture request as an integer. The enum is a set of flags, so several
        /// requests read back as their bitwise OR.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_depthTextureMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index depthTextureMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, ((int)(_this.depthTextureMode)));
            return 1;
        }
        
        /// <summary>
        /// Truncates slot 3 to int and casts it to DepthTextureMode. Lua code combines flags
        /// numerically before assigning, and the cast keeps all bits.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_depthTextureMode(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index depthTextureMode on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.depthTextureMode = ((UnityEngine.DepthTextureMode)((int)(LuaManager.GetNumber(L, 3))));
            return 0;
        }
        
        /// <summary>
        /// Pushes whether the stencil is cleared after the lighting pass.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_clearStencilAfterLightingPass(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index clearStencilAfterLightingPass on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.clearStencilAfterLightingPass);
            return 1;
        }
        
        /// <summary>
        /// Reads the stencil-clear flag from slot 3 through GetBoolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_clearStencilAfterLightingPass(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index clearStencilAfterLightingPass on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            _this.clearStencilAfterLightingPass = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Read-only in Register. Pushes the total number of command buffers attached across all
        /// events, which drops to 0 after RemoveAllCommandBuffers.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_commandBufferCount(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "attempt to index commandBufferCount on a nil value");
            }
            UnityEngine.Camera _this = ((UnityEngine.Camera)(o));
            LuaManager.Push(L, _this.commandBufferCount);
            return 1;
        }
    }
}
