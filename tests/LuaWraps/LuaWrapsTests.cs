/*
 * Each test builds a bare LuaState, registers only the wrappers its script needs, creates or
 * pushes objects, runs a chunk with DoString and checks the returned values before disposing the
 * state. Lua numbers come back as double, so expected counts, ids and enum codes are written as
 * doubles. Between them the tests cover wrapper constructors and field access, cloning, overload
 * choice for table arguments, enum values, and the members scripts use to tell pushed objects
 * apart.
 */
using Client;
using Lua;
using Lua.AutoWrap;
using LuaInterface;
using Xunit;

namespace Tests.LuaWraps
{
    public class LuaWrapsTests
    {
        [Fact]
        public void ScriptFillsAndClonesABornPointThroughItsWrapper()
        {
            LuaState state = new LuaState();
            // Both wrappers are needed: the script creates DropItemInfoConverter objects and reads
            // them back through BornPointInfoConverter's dropItemInfo field.
            BornPointInfoConverterWrap.Register(state.L);
            DropItemInfoConverterWrap.Register(state.L);

            object[] r = state.DoString(@"
                local point = Client.BornPointInfoConverter.New()
                point.money = 250
                local drop = Client.DropItemInfoConverter.New()
                drop.itemId = 7
                point:AddDropItemInfo(drop)
                local copy = point:Clone()
                drop.itemId = 8
                local drops = copy.dropItemInfo
                drops[2] = drop
                local okNew, newError = pcall(Client.BornPointInfoConverter.New, 1)
                return copy.money, type(drops), #drops, drops[1].itemId, #point.dropItemInfo, newError");

            Assert.Equal(250.0, r[0]);
            Assert.Equal("table", r[1]);
            // dropItemInfo comes back as a Lua table; writing drops[2] grows that table to two
            // entries while the point's own list still reads one, as r[4] shows.
            Assert.Equal(2.0, r[2]);
            // The first entry still reads 7 although drop was set to 8 after AddDropItemInfo and
            // Clone.
            Assert.Equal(7.0, r[3]);
            Assert.Equal(1.0, r[4]);
            // New called with an argument fails with the wrapper's constructor error; pcall
            // catches it and its message is the sixth returned value.
            Assert.Equal("invalid arguments to ctor method: Client.BornPointInfoConverter.New1", r[5]);
            state.Dispose();
        }

        // Quaternion tables take the quaternion overload: the result has its w.
        [Fact]
        public void SpringLerpOfTwoQuaternionsGivesAQuaternion()
        {
            LuaState state = new LuaState();
            // Only NGUIMath's wrapper is registered; the quaternions are plain Lua tables with x,
            // y, z and w.
            NGUIMathWrap.Register(state.L);

            object[] r = state.DoString(@"
                local q = NGUIMath.SpringLerp({x=0,y=0,z=0,w=1}, {x=0,y=0,z=0,w=1}, 1, 1)
                return q.w");

            // Lerping identity to identity gives w of 1, compared to three decimal places rather
            // than exactly.
            Assert.Equal(1.0, (double)r[0], 3);
            state.Dispose();
        }

        // None is the state with no marker; Remove is a marker of its own.
        [Fact]
        public void CampIndicatorNoneReadFromLuaIsTheNoneValue()
        {
            LuaState state = new LuaState();
            CampIndicatorWrap.Register(state.L);

            object[] r = state.DoString("return CampIndicator.None, CampIndicator.Hide");

            // The expected values are the C# enum members cast to double, so the test holds for
            // whatever numbers None and Hide have.
            Assert.Equal(new object[] { (double)Client.CampIndicator.None, (double)Client.CampIndicator.Hide }, r);
            state.Dispose();
        }

        // A script tells pet replies apart by BeanEnum: a spirit upgrade reads as PetUpSpiritRe (16),
        // a bless upgrade as PetUpBlessRe (15).
        [Fact]
        public void SpiritAndBlessUpgradeRepliesReachLuaWithTheirOwnBeanEnum()
        {
            LuaState state = new LuaState();
            PetLuaBeanBaseWrap.Register(state.L);
            PetLuaBean_PetUpBlessReWrap.Register(state.L);
            PetLuaBean_PetUpSpiritReWrap.Register(state.L);
            // The spirit reply is built with 3 as its fourth constructor argument, the value
            // spirit.spiritLevel reads back.
            LuaManager.Push(state.L, new PetLuaBean_PetUpSpiritRe(new LanraRel.Bean.PetUpSpiritRe(1, "", false, 3, 2, 1, 2)));
            // Push leaves the wrapped object on the Lua stack and lua_setglobal pops it into a
            // global the script can name.
            LuaDLL.lua_setglobal(state.L, "spirit");
            LuaManager.Push(state.L, new PetLuaBean_PetUpBlessRe(new LanraRel.Bean.PetUpBlessRe()));
            LuaDLL.lua_setglobal(state.L, "bless");

            // PetLuaBeanBase's wrapper registers BeanEnum under the name '#577242'.
            object[] r = state.DoString("return spirit['#577242'], spirit.spiritLevel, bless['#577242']");

            Assert.Equal(new object[] { 16.0, 3.0, 15.0 }, r);
            state.Dispose();
        }

        // A script tells the battle events apart by ID, in BattleEventType's codes: a monster's
        // death reads as monsterDead (3), the stage's exit as exitStageServerRe (8).
        [Fact]
        public void BattleEventsReachLuaWithTheirBattleEventTypeCodes()
        {
            LuaState state = new LuaState();
            EventWrap.Register(state.L);
            BattleFSMEventWrap.Register(state.L);
            LuaMonsterDeadEventWrap.Register(state.L);
            LuaExitStageServerReEventWrap.Register(state.L);
            // The monster-dead event comes from Create and is disposed by the using block after
            // the script has read it; the exit event is made with new.
            using (Client.BattleFSM.LuaMonsterDeadEvent dead = Client.BattleFSM.LuaMonsterDeadEvent.Create(1, 2))
            {
                LuaManager.Push(state.L, dead);
                LuaDLL.lua_setglobal(state.L, "dead");
                LuaManager.Push(state.L, new Client.BattleFSM.LuaExitStageServerReEvent(false));
                LuaDLL.lua_setglobal(state.L, "exit");

                object[] r = state.DoString("return dead.ID, exit.ID");

                // Both expected ids are the BattleEventType members themselves, not literal
                // numbers.
                Assert.Equal(new object[] { (double)Client.BattleFSM.BattleEventType.monsterDead, (double)Client.BattleFSM.BattleEventType.exitStageServerRe }, r);
            }
            state.Dispose();
        }
    }
}
