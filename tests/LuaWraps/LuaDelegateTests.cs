/*
 * Runs the Client.LuaDelegate classes from a script on a state initialised as the game does it,
 * and checks their effects. FashionDelegate calls fire a PlayerInfo's OnEquipChanged, reached
 * through either the Player or the info, and a short argument list is reported as a catchable Lua
 * error. EquipPieceBag.Clear and ArenaManager.Clear, called from C#, reach a get_LuaBag global
 * that the script stubs.
 */
using Client.LuaDelegate;
using Lua;
using UnityEngine;
using Xunit;

namespace Tests.LuaWraps
{
    /// <summary>The Client.LuaDelegate classes as scripts and the C# side call them.</summary>
    public class LuaDelegateTests
    {
        [Fact]
        public void ScriptsChangeAPlayersFashionSlotsAndTheBagsAreResetThroughLua()
        {
            using (PlayerLoop.Isolate())
            {
                try
                {
                    // The errors this returns are not checked here; LuaInitTests asserts on them.
                    LuaInitTests.InitAsTheGame();
                    // Player's New and SetPlayerInfo are behind tokens (157220, 665992).
                    object[] r = LuaManager.Instance.GetLuaState().DoString(@"
                        local D = Client.LuaDelegate
                        local info = Client.PlayerInfo.new(7, 3)
                        local p = Client.Character.Player['#157220']()
                        p['#665992'](p, info)
                        local changed = {}
                        info:add_OnEquipChanged(function(pi, loc) changed[#changed + 1] = pi.RoleID .. '@' .. tostring(loc) end)
                        D.FashionDelegate.ReplaceFashion(p, 4, true, 0)
                        D.FashionDelegate.ReplaceFashion(info, 5, false, 0)
                        D.FashionDelegate.SetFashionVisible(p, 4, false)
                        local ok, err = pcall(D.FashionDelegate.SetFashionVisible, p, 4)
                        resets = {}
                        get_LuaBag = function(prefix) return { Reset = function(self) resets[#resets + 1] = prefix end } end
                        return table.concat(changed, ','), D.EquipEnhanceDelegate.IsLocationEquipped(p, 4),
                            D.EquipEnhanceDelegate.GetLocationEquipName(p, 4), ok, err");
                    // OnEquipChanged fires once for each ReplaceFashion, whether it is given the
                    // Player or the PlayerInfo, giving "7@4,7@5". SetFashionVisible adds no entry,
                    // and with one argument missing it reports argc:2.
                    Assert.Equal(new object[] { "7@4,7@5", false, "", false,
                        "invalid arguments to method: Client.LuaDelegate.FashionDelegate.SetFashionVisible, argc:2" }, r);

                    // Each Clear asks get_LuaBag for its prefix and calls Reset on what it
                    // returns, so resets records the two prefixes in call order.
                    EquipPieceBag.Clear();
                    ArenaManager.Clear();
                    Assert.Equal(new object[] { "EquipPieceWrapper.,ArenaManagerWrapper." },
                        LuaManager.Instance.GetLuaState().DoString("return table.concat(resets, ',')"));
                }
                finally
                {
                    // Dispose sits in finally so the singleton is torn down even when an assertion
                    // fails.
                    LuaManager.Instance.Dispose();
                }
            }
        }
    }
}
