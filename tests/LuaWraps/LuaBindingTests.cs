/*
 * Binds the Animator wrapper chain onto the game's Lua state and checks calls from scripts.
 * Instance and static methods, the argument-count errors that pcall can catch, an object that has
 * no wrapper of its own, and numeric arguments reaching int parameters are all covered. Each test
 * starts from LuaManager.Init and ends with Dispose on the same singleton.
 */
using Lua;
using Lua.AutoWrap;
using LuaInterface;
using Xunit;

namespace Tests.LuaWraps
{
    public class LuaBindingTests
    {
        /// <summary>
        /// The wrappers of the Animator's chain (Object, Component, Behaviour, DirectorPlayer,
        /// Animator) and of AnimatorStateInfo, on the game's Lua state, in OuterLuaBinder's order.
        /// </summary>
        static LuaState InitWithAnimatorChain()
        {
            // Init has to run first; GetLuaState returns the state it creates.
            LuaManager.Instance.Init();
            LuaState state = LuaManager.Instance.GetLuaState();
            NetObjectWrap.Register(state.L);
            UnityObjectWrap.Register(state.L);
            ComponentWrap.Register(state.L);
            AnimatorStateInfoWrap.Register(state.L);
            BehaviourWrap.Register(state.L);
            DirectorPlayerWrap.Register(state.L);
            AnimatorWrap.Register(state.L);
            return state;
        }

        [Fact]
        public void ScriptCreatesAnAnimatorAndCallsItsInstanceAndStaticMethods()
        {
            LuaState state = InitWithAnimatorChain();

            object[] r = state.DoString(@"
                local Animator = UnityEngine.Animator
                local a = Animator.New()
                a:SetFloat('Speed', 2.5)
                a:CrossFade('Run', 0.2)
                local info = a:GetCurrentAnimatorStateInfo(0)
                -- AnimatorStateInfo's wrapper names its members by the obfuscator's tokens.
                return info['#163848'](info, 'Run'), info['#163906'] == Animator.StringToHash('Run'), a:GetFloat('Speed'), a.enabled");

            // The 2.5 passed to SetFloat comes back through GetFloat as a Lua number, and enabled
            // reads true on a fresh Animator.
            Assert.Equal(new object[] { true, true, 2.5, true }, r);
            LuaManager.Instance.Dispose();
        }

        [Fact]
        public void WrongArgumentCountIsALuaErrorTheScriptCatches()
        {
            LuaState state = InitWithAnimatorChain();

            object[] r = state.DoString(@"
                local a = UnityEngine.Animator.New()
                local ok, err = pcall(a.CrossFade, a, 'Run')
                local okNew, newErr = pcall(UnityEngine.Animator.New, 1)
                return ok, err, okNew, newErr, a:GetInstanceID() ~= 0");

            Assert.Equal(false, r[0]);
            // The count after "cur:" includes the self argument: a and 'Run' make 2, one fewer
            // than CrossFade takes here.
            Assert.Equal("invalid arguments to method: UnityEngine.Animator.CrossFade, cur:2", r[1]);
            Assert.Equal(false, r[2]);
            // The constructor reports its own argument count the same way: the single 1 gives
            // cur:1.
            Assert.Equal("invalid arguments to ctor method: UnityEngine.Animator.New, cur:1", r[3]);
            Assert.Equal(true, r[4]);
            LuaManager.Instance.Dispose();
        }

        [Fact]
        public void AnObjectWithoutAWrapperKeepsItsMembersOnceSystemObjectIsBound()
        {
            LuaState state = InitWithAnimatorChain();
            // List<int> has no wrapper registered here; Count, Contains and ToString still resolve
            // from the script with only the wrappers registered above.
            LuaManager.Push(state.L, new System.Collections.Generic.List<int> { 4, 7 });
            LuaDLL.lua_setglobal(state.L, "groups");

            object[] r = state.DoString("return groups.Count, groups:Contains(7), groups:ToString()");

            Assert.Equal(new object[] { 2.0, true, "System.Collections.Generic.List`1[System.Int32]" }, r);
            LuaManager.Instance.Dispose();
        }

        [Fact]
        public void NumbersFromLuaReachIntParametersWithoutACastFault()
        {
            LuaManager.Instance.Init();
            LuaState state = LuaManager.Instance.GetLuaState();
            UIToolsWrap.Register(state.L);

            // Both literal 0s arrive from Lua as numbers and must reach PadCount's int parameters.
            // The call returns two values, 2 and 1, for this three-character string.
            object[] r = state.DoString("return Unique.UIEngine.UITools.PadCount('ab\u4e2d', 0, 0)");

            Assert.Equal(new object[] { 2.0, 1.0 }, r);
            LuaManager.Instance.Dispose();
        }
    }
}
