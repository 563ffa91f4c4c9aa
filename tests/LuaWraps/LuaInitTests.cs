using System.Collections.Generic;
using Lua;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests.LuaWraps
{
    /// <summary>
    /// The Lua state as Game._InitLua makes it: LuaManager.Init starts OuterLuaBinder's binding
    /// coroutine, then the manual wrappers follow; IsInited turns true when every binder is done.
    /// </summary>
    public class LuaInitTests
    {
        /// <summary>
        /// Runs Game._InitLua in the caller's scene and steps frames until binding is done; what
        /// the engine logged as an error or exception meanwhile is returned.
        /// </summary>
        internal static List<string> InitAsTheGame()
        {
            List<string> errors = new List<string>();
            Application.LogCallback log = (text, stack, type) => { if (type != LogType.Log && type != LogType.Warning) errors.Add(text + "\n" + stack); };
            Application.logMessageReceived += log;
            Client.Game._InitLua();
            for (int i = 0; i < 10 && !LuaManager.Instance.IsInited(); i++) PlayerLoop.Step(1f / 30f);
            Application.logMessageReceived -= log;
            return errors;
        }

        [Fact]
        public void InitBindsEveryWrapperAndScriptsReachThemByTheirRegisteredNames()
        {
            using (PlayerLoop.Isolate())
            {
                try
                {
                    List<string> errors = InitAsTheGame();
                    Assert.True(errors.Count == 0, string.Join("\n----\n", errors));
                    Assert.True(LuaManager.Instance.IsInited());

                    // GameObject's library, its New and members are named by the obfuscator's
                    // tokens (StringTable.Get(0x60BC4), 0x26624, 0x60B28, 0x60B64).
                    object[] r = LuaManager.Instance.GetLuaState().DoString(@"
                        local GameObject = _G['#396228']
                        local go = GameObject['#157220']('Hero')
                        go['#396072'](go, false)
                        local info = Client.PlayerInfo.new(7, 3)
                        return go.name, go['#396132'], info.RoleID, LanraRel.NetLuaInterface.isLuaBean(5),
                            Unique.UIEngine.UITools.PadCount('ab', 0, 0), type(AudioEngine)");
                    Assert.Equal(new object[] { "Hero", false, 7.0, false, 2.0, "table" }, r);
                }
                finally
                {
                    LuaManager.Instance.Dispose();
                }
            }
        }

        [Fact]
        public void ALayerMaskReadFromLuaCanBeWrittenBack()
        {
            using (PlayerLoop.Isolate())
            {
                try
                {
                    InitAsTheGame();
                    // UICamera's library and eventReceiverMask are behind tokens (786890, 785284).
                    object[] r = LuaManager.Instance.GetLuaState().DoString(@"
                        local go = _G['#396228']['#157220']('UI Root')
                        local cam = go['#395742'](go, _G['#786890']['#157230']())
                        local ok, err = pcall(function() cam['#785284'] = cam['#785284'] - 4 end)
                        local manifest = Unique.UIEngine.UIManifest.New()
                        local ok2, err2 = pcall(function() manifest.layers = 32 end)
                        return ok, err, cam['#785284'], ok2, err2, manifest.layers");
                    Assert.Equal(new object[] { true, null, -5.0, true, null, 32.0 }, r);
                }
                finally
                {
                    LuaManager.Instance.Dispose();
                }
            }
        }
    }
}
