/*
 * Drives the Lua bridge from C#. It registers C functions into a library table, steps a
 * MonoBehaviour sample through one isolated frame, loads a script bundle whose modules come in
 * through a Require global, calls generated wrappers, reads a table returned by Lua, and resumes
 * coroutines through LuaThread. Lua numbers come back as double, which is why the expected values
 * are written as 5.0 or 3.0.
 */
using System;
using System.IO;
using Lua;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests.Lua
{
    public class LuaRuntimeTests
    {
        /// <summary>
        /// Follows the Lua C-function contract: the argument count is the stack top, and the return
        /// value is how many results were pushed. With two arguments it pushes their sum and
        /// returns 1. Any other count raises a Lua error carrying that count, so Sum(2) reports
        /// count = 1.
        /// </summary>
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

        /// <summary>
        /// Throws a .NET exception from inside a Lua call; the test shows that pcall turns it into
        /// false plus a message containing "broken".
        /// </summary>
        static int Throws(IntPtr L)
        {
            throw new InvalidOperationException("broken");
        }

        [Fact]
        public void CreateGameObjectSampleBuildsAnObjectWithAParticleSystem()
        {
            // Inside the isolated loop a single 1/30 s step is enough for the sample component to
            // create "NewObj" with a ParticleSystem.
            using (PlayerLoop.Isolate())
            {
                new GameObject("Sample").AddComponent<CreateGameObject>();
                PlayerLoop.Step(1f / 30f);
                GameObject created = GameObject.Find("NewObj");
                Assert.NotNull(created);
                Assert.NotNull(created.GetComponent<ParticleSystem>());
            }
        }

        [Fact]
        public void RegisteredFunctionChecksItsArgumentCount()
        {
            LuaState state = new LuaState();
            // The dotted library name makes the functions reachable from scripts as pll.Calc.Sum
            // and pll.Calc.Throws.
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
            // Calling into the state again after the caught errors shows that they left no stray
            // values on the stack.
            Assert.Equal(7.0, state.DoString("return pll.Calc.Sum(3, 4)")[0]);
        }

        /// <summary>
        /// Takes the module name from argument 1 and returns 1. The test shows Require hands back
        /// the module table, so PackageRequire leaves exactly that value on the stack.
        /// </summary>
        static int RequireLoader(IntPtr L)
        {
            LuaManager.Instance.PackageRequire(LuaDLL.lua_tostring(L, 1));
            return 1;
        }

        /// <summary>
        /// Writes a bundle: two length-prefixed strings, then the module count, then each module's
        /// name with its source's UTF-8 byte count, and then all the sources' bytes back to back in
        /// the same order. Two name/source pairs give a count of 2. LoadRawHeader below reads the
        /// second string back as gitRevision.
        /// </summary>
        static byte[] Bundle(params string[] nameAndSource)
        {
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write("1234");
                writer.Write("abcdef0123");
                writer.Write(nameAndSource.Length / 2);
                for (int i = 0; i < nameAndSource.Length; i += 2)
                {
                    writer.Write(nameAndSource[i]);
                    writer.Write(System.Text.Encoding.UTF8.GetByteCount(nameAndSource[i + 1]));
                }
                for (int i = 1; i < nameAndSource.Length; i += 2)
                {
                    writer.Write(System.Text.Encoding.UTF8.GetBytes(nameAndSource[i]));
                }
            }
            // MemoryStream.ToArray still works after the writer's disposal has closed the stream.
            return stream.ToArray();
        }

        [Fact]
        public void BundleModulesAreRequiredOnceThroughRequire()
        {
            LuaManager manager = LuaManager.Instance;
            manager.Init();
            LuaState state = manager.GetLuaState();
            // Require has to be a global before the bundle is loaded, because the luaResult chunk
            // calls it as soon as it runs.
            LuaDLL.lua_pushstdcallcfunction(state.L, new LuaCSFunction(RequireLoader), 0);
            LuaDLL.lua_setfield(state.L, LuaIndexes.LUA_GLOBALSINDEX, "Require");
            manager.LoadRawHeader(new MemoryStream(Bundle(
                "luaResult", "Client = { MainCoroutine = Require('Client.MainCoroutine') }",
                "Client.MainCoroutine", "loads = (loads or 0) + 1 return { Game_Tick = function(dt) last = dt end }")));

            // Running luaResult requires Client.MainCoroutine once. The later Require inside
            // coroutine.wrap returns the same table without running the module again, which is why
            // loads stays at 1.
            manager.OnBundleLoaded("luaResult");
            ((LuaFunction)manager.GetLuaTable("Client.MainCoroutine")["Game_Tick"]).CallAction(0.5);
            object[] r = state.DoString("local m = coroutine.wrap(function() return Require('Client.MainCoroutine') end)() return loads, last, m == Client.MainCoroutine");

            Assert.True(manager.ChunksLoaded);
            Assert.Equal("abcdef0123", manager.gitRevision);
            Assert.Equal(new object[] { 1.0, 0.5, true }, r);
            // An unknown module name comes back as a LuaScriptException in C#.
            Assert.Throws<LuaScriptException>(() => state.DoString("Require('Missing')"));
            manager.Dispose();
        }

        [Fact]
        public void GeneratedWrapperBuildsAndReadsObjectsFromLua()
        {
            LuaState state = new LuaState();
            // The script uses DropItemData both as a callable and through New. Its ItemID rejects
            // assignment as read-only, and a constructor call with one argument fails with the
            // message checked at r[3].
            global::Lua.AutoWrap.DropItemDataWrap.Register(state.L);
            global::Lua.AutoWrap.PetDutyEnumWrap.Register(state.L);

            object[] r = state.DoString(@"
                local DropItemData = Unique.Loot.DropItemData
                local a, b = DropItemData(101, 3), DropItemData.New(102, 4)
                local okSet, setError = pcall(function() a.ItemID = 7 end)
                local okNew, newError = pcall(DropItemData, 1)
                return a.ItemID, b.ItemCount, setError, newError, Client.PetDutyEnum.EnumFish, DropItemData.GetClassType()");

            Assert.Equal(101.0, r[0]);
            Assert.Equal(4.0, r[1]);
            Assert.EndsWith("field or property ItemID is read-only", (string)r[2]);
            Assert.Equal("invalid arguments to ctor method: Unique.Loot.DropItemData.New1", r[3]);
            Assert.Equal(3.0, r[4]);
            Assert.Equal(typeof(Unique.Loot.DropItemData), r[5]);
        }

        [Fact]
        public void TableReadsBackByLiteralKey()
        {
            LuaState state = new LuaState();
            // The bracketed key 'WORLD.BOSS' is one flat key, distinct from the nested WORLD.BOSS.
            // The top level holds four entries: 'WORLD.BOSS', WORLD, n and index 1, hence
            // Values.Count 4.
            state.DoString("function make() return { ['WORLD.BOSS'] = 'boss', WORLD = { BOSS = 'nested' }, n = 3, 'first' } end");
            LuaTable table = (LuaTable)state.GetFunction("make").CallFunc().GetObject();

            Assert.Equal("boss", table["WORLD.BOSS"]);
            Assert.Equal(3.0, table["n"]);
            Assert.Equal("first", table[1]);
            // Reading a missing key yields null rather than throwing.
            Assert.Null(table["missing"]);
            Assert.Equal(4, table.Values.Count);
        }

        [Fact]
        public void CoroutineRunsToItsEnd()
        {
            LuaState state = new LuaState();
            state.DoString("steps = 0 function run() for i = 1, 3 do steps = i coroutine.yield() end end");
            LuaThread thread = new LuaThread(state, state.GetFunction("run"));
            // Start runs up to the first yield with steps = 1. Each Resume then runs up to the
            // next yield, and the third Resume leaves the loop and ends the function, so the loop
            // counts 3 resumes.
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
            // Start stops at the yield, so the thread is still alive. The Resume then reaches
            // error('stop'), which kills only this thread, and the main state still runs a chunk
            // afterwards.
            thread.Start();
            Assert.False(thread.IsDead());
            thread.Resume();
            Assert.True(thread.IsDead());
            Assert.Equal(1.0, state.DoString("return 1")[0]);
        }
    }
}
