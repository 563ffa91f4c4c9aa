using System;
using Lua;
using LuaInterface;
using Xunit;

namespace Tests.Lua
{
    public class LuaRuntimeTests
    {
        static int Sum(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                LuaManager.Push(L, LuaManager.GetNumber(L, 1) + LuaManager.GetNumber(L, 2));
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Calc.Sum, count = " + count);
            return 0;
        }

        static int Throws(IntPtr L)
        {
            throw new InvalidOperationException("broken");
        }

        [Fact]
        public void RegisteredFunctionChecksItsArgumentCount()
        {
            LuaState state = new LuaState();
            LuaManager.RegisterLib(state.L, "pll.Calc", new[] { new LuaMethod("Sum", Sum), new LuaMethod("Throws", Throws) });

            Assert.Equal(5.0, state.DoString("return pll.Calc.Sum(2, 3)")[0]);
            LuaScriptException e = Assert.Throws<LuaScriptException>(() => state.DoString("pll.Calc.Sum(2)"));
            Assert.StartsWith("invalid arguments to method: Calc.Sum, count = 1", e.Message);

            // Caught inside Lua the error is an ordinary Lua error; a .NET exception becomes one too.
            object[] r = state.DoString("local ok, msg = pcall(pll.Calc.Sum, 1, 2, 3) local ok2, msg2 = pcall(pll.Calc.Throws) return ok, msg, ok2, msg2");
            Assert.Equal(false, r[0]);
            Assert.Equal("invalid arguments to method: Calc.Sum, count = 3", r[1]);
            Assert.Equal(false, r[2]);
            Assert.Contains("broken", (string)r[3]);

            // The state is left balanced and usable.
            Assert.Equal(0, LuaDLL.lua_gettop(state.L));
            Assert.Equal(7.0, state.DoString("return pll.Calc.Sum(3, 4)")[0]);
        }

        [Fact]
        public void TableReadsBackByLiteralKey()
        {
            LuaState state = new LuaState();
            state.DoString("function make() return { ['WORLD.BOSS'] = 'boss', WORLD = { BOSS = 'nested' }, n = 3, 'first' } end");
            LuaTable table = (LuaTable)state.GetFunction("make").CallFunc().GetObject();

            Assert.Equal("boss", table["WORLD.BOSS"]);
            Assert.Equal(3.0, table["n"]);
            Assert.Equal("first", table[1]);
            Assert.Null(table["missing"]);
            Assert.Equal(4, table.Values.Count);
        }

        [Fact]
        public void CoroutineRunsToItsEnd()
        {
            LuaState state = new LuaState();
            state.DoString("steps = 0 function run() for i = 1, 3 do steps = i coroutine.yield() end end");
            LuaThread thread = new LuaThread(state, state.GetFunction("run"));
            thread.Start();
            int resumes = 0;
            while (!thread.IsDead())
            {
                thread.Resume();
                resumes++;
            }
            Assert.Equal(3, resumes);
            Assert.Equal(3.0, state.DoString("return steps")[0]);
        }

        [Fact]
        public void ErrorInCoroutineEndsOnlyThatThread()
        {
            LuaState state = new LuaState();
            state.DoString("function bad() coroutine.yield() error('stop') end");
            LuaThread thread = new LuaThread(state, state.GetFunction("bad"));
            thread.Start();
            Assert.False(thread.IsDead());
            thread.Resume();
            Assert.True(thread.IsDead());
            Assert.Equal(1.0, state.DoString("return 1")[0]);
        }
    }
}
