/*
 * Builds a small stage's metadata in memory, layers it over the shipped metadata, and runs each
 * test against the managers, the stage proxy and GameStageUnitManager that OnStage sets up and
 * tears down. Tests spawn the stage's monsters through the proxy and then check lookup, ticking,
 * navigation, area-count conditions, stage achievements, health globes, a portal-gate action and
 * gold drops. Every test depends on the order in OnStage: metadata loaded, spawn checks off,
 * managers constructed, stage made current, proxy created. The finally block then undoes all of
 * it, so one test's units, spawn flag or metadata never reach the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Client;
using Client.Character;
using Client.Stages;
using Client.StageUnits;
using Metadata;
using Unique;
using Unique.IO;
using Unique.Loot;
using Unique.Navigation;
using Unique.StageUnits;
using UnityEngine;
using Xunit;

namespace Tests.StageUnits
{
    /// <summary>
    /// A stage's units as its load makes them: the managers Game creates, the stage made current,
    /// the stage proxy (ClientStage._ResetStageAI) spawning each unit of the stage's data through
    /// the game's simulator, and GameStageUnitManager holding them.
    /// </summary>
    public class StageUnitTests
    {
        /// <summary>
        /// These ids are written into Data and read back by the tests. Changing one here without
        /// the matching record would make lookups by that id return null.
        /// </summary>
        const int Npc = 501, StageID = 9, AreaID = 5, KillAchievement = 30;

        /// <summary>
        /// Writes a vector as three floats in x, y, z order. Data uses it for every position in the
        /// stage records.
        /// </summary>
        static void V(BinaryWriter w, float x, float y, float z) { w.Write(x); w.Write(y); w.Write(z); }

        /// <summary>
        /// One affix; NPC 501 (no AI, no model); stage 9 with monsters 1 and 2 at x = 1 and 2 inside
        /// area 5 (an upright cylinder of radius 3 at the origin) and monster 3 at x = 9 outside;
        /// achievement 30: kill two of NPC 501, victory required.
        /// </summary>
        static byte[] Data()
        {
            // The using block disposes the writer before ToArray runs, so everything written is in
            // the stream. MemoryStream.ToArray still returns the bytes after the stream is closed.
            var stream = new MemoryStream();
            using (var w = new OctetsWriter(stream, OctetsMode.LittleEndian))
            {
                w.Write(1); w.Write(4);
                w.Write((ushort)MetadataType.AffixTemplate); w.Write(0); w.Write(900); w.Write("#a"); w.Write(1);
                w.Write((ushort)MetadataType.NPCTemplate); w.Write(false); w.Write(false); w.Write(true);
                w.Write(-1); w.Write(0); w.Write(0);
                for (int i = 0; i < 12; i++) w.Write(1f);
                w.Write(2); w.Write(0); w.Write(0); w.Write(0); w.Write(0f); w.Write(2f); w.Write((ushort)0); w.Write(2.5f);
                w.Write(""); w.Write(""); w.Write(""); w.Write(0); w.Write(0); w.Write(0);
                w.Write(true); for (int i = 0; i < 6; i++) w.Write(0f); w.Write(0);
                // Each template record ends with its name string and then its id. Here that id is
                // Npc, which every monster record and the achievement refer to.
                w.Write(false); w.Write(0); w.Write("#npc"); w.Write(Npc);

                w.Write((ushort)MetadataType.StageTemplate); w.Write("#s"); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(false); w.Write(false);
                w.Write(3);
                // Three monster records of the same NPC template.
                foreach (int id in new[] { 1, 2, 3 })
                {
                    w.Write(true); w.Write((ushort)MetadataType.NormalMonsterMetadata); w.Write(Npc); w.Write(id); w.Write(0);
                    // Monsters 1 and 2 sit at x = 1 and x = 2, and monster 3 at x = 9. The
                    // area-count and loot tests rely on the first two being inside the area at the
                    // origin and the third being outside it.
                    w.Write((ushort)StageUnitMetadataType.NormalMonster); V(w, id == 3 ? 9f : id, 0f, 0f); V(w, 0f, 0f, 0f);
                }
                for (int i = 0; i < 5; i++) w.Write(0);
                w.Write(1); w.Write(true); w.Write((ushort)MetadataType.AreaUnitMetadata); w.Write(false);
                // The area's shape is a cylinder centred at the origin with its axis along +y.
                w.Write(true); w.Write((ushort)MetadataType.CylinderMetadata); V(w, 0f, 0f, 0f); w.Write(4f); w.Write(3f); V(w, 0f, 1f, 0f);
                // AreaID is the unit id that GetStageUnit(StageUnitType.AreaUnit, AreaID) and the
                // area-count conditions look up.
                w.Write(0); V(w, 1f, 1f, 1f); w.Write(AreaID); w.Write(0); w.Write((ushort)StageUnitMetadataType.AreaUnit); V(w, 0f, 0f, 0f); V(w, 0f, 0f, 0f);
                for (int i = 0; i < 6; i++) w.Write(0);
                w.Write(false); w.Write("#s"); w.Write(StageID);

                // The achievement refers to Npc and the number 2, matching the summary's kill two
                // of NPC 501.
                w.Write((ushort)MetadataType.StageAchievementTemplate); w.Write(0); w.Write(1); w.Write(true); w.Write(0); w.Write(1); w.Write(Npc); w.Write(2);
                w.Write(""); w.Write(""); w.Write(false); w.Write(true); w.Write(false); w.Write(true); w.Write(true); w.Write("#t"); w.Write(KillAchievement);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Loads the shipped metadata and the stage's data over it, makes the managers as Game does
        /// and stage 9 current, and runs test with the stage proxy. The simulator's spawn checks
        /// read Game's sub-state, which a test has not, so they are switched off as MonkeyTestState does.
        /// </summary>
        static void OnStage(Action<StageProxy, GameStageUnitManager> test)
        {
            // The current manager is kept so the finally block can put it back after the test has
            // used a fresh one.
            MetadataManager metadata = MetadataManager.Instance;
            MetadataManager.Instance = new MetadataManager();
            MetadataManager.Instance.Deserialize(Path.Combine(Application.streamingAssetsPath, "Metadata"));
            // The stage's records are loaded after the shipped metadata, so both sets of templates
            // are available when the stage and its units are created.
            MetadataManager.Instance.LoadRawStream(new MemoryStream(Data()), false);
            // Switched back on in the finally block even when the test fails.
            GameSimulator.Instance.CheckSpawnStageUnit = false;
            using (PlayerLoop.Isolate())
            {
                // Created before the try so the finally block can always destroy whatever units
                // the test spawned.
                var units = new GameStageUnitManager();
                try
                {
                    // These managers are constructed only for their side effects and the results
                    // are discarded. The tests then reach them through their Instance properties,
                    // as GameStageManager.Instance shows on the next line.
                    new GamePlayerManager(); new GamePetManager(); new GameNPCManager(); new GamePalletManager();
                    new GameStageManager(); new GameLootManager(); new GameStageAchievementManager();
                    GameStageManager stages = GameStageManager.Instance;
                    // The stage has to be current before the proxy is created, because the tests
                    // read the stage's template through proxy.Stage.
                    stages.CurrentStage = stages.CreateStage(new ClientStageDescriptor(StageID, LevelDifficulty.Normal));
                    // The cast uses as, so a unit of another type would arrive in the test as
                    // null.
                    var proxy = units.CreateStageUnit(new StageProxyDescriptor { unitID = 0, simulator = GameSimulator.Instance }) as StageProxy;
                    test(proxy, units);
                }
                finally
                {
                    // Destroys units in the finally block so that characters registered with the
                    // NPC manager do not survive into the next test.
                    units.DestroyAllStageUnit();
                    GameSimulator.Instance.CheckSpawnStageUnit = true;
                    MetadataManager.Instance = metadata;
                }
            }
        }

        /// <summary>
        /// Asserts that every monster comes back non-null. A monster already present is not spawned
        /// again and returns null, as the first test checks, so calling this twice in one test
        /// would fail.
        /// </summary>
        static void SpawnMonsters(StageProxy proxy)
        {
            foreach (StageUnitMetadata monster in proxy.Stage.template.normalMonsterDatas)
                Assert.NotNull(proxy.SpawnStageUnit(monster, false));
        }

        /// <summary>
        /// The area is referred to by object type and id, not by shape. That lets a condition name
        /// an area that is missing from the stage data, as in the area-id-6 test.
        /// </summary>
        static Condition AreaCount(int areaID, Area_In_Or_Out inOrOut, int count)
        {
            var descriptor = new OnAreaMonsterCountDescriptor { npcTemplate = Npc, count = count, in_or_out = inOrOut, expectResult = true };
            descriptor.areaObject.objectType = ObjectType.AreaUnit;
            descriptor.areaObject.id = areaID;
            return ConditionFactory.Instance.Create(descriptor);
        }

        [Fact]
        public void StageLoadSpawnsItsUnitsAndTheManagerFindsThemByIdAndType()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                // The area unit is spawned from the stage template's first area entry, which is
                // the cylinder with AreaID.
                Assert.NotNull(proxy.SpawnStageUnit(proxy.Stage.template.areaUnits[0], false));
                // A unit already present is not spawned twice.
                Assert.Null(proxy.SpawnStageUnit(proxy.Stage.template.normalMonsterDatas[0], false));

                // Looks the monster up by unit type and the id from its stage record. Monster 2
                // was placed at x = 2, which the next asserts confirm.
                var monster = units.GetStageUnit(StageUnitType.Monster, 2) as Monster;
                Assert.Equal(Npc, monster.NPCTemplate.id);
                Assert.Equal(2f, monster.GetPosition().x);
                Assert.IsType<AreaUnit>(units.GetStageUnit(StageUnitType.AreaUnit, AreaID));
                int count = 0;
                // The monsters come back as an enumerator, so they are counted by stepping through
                // it. The result is the three spawned monsters, with the area unit not included.
                var monsters = units.GetStageUnits(StageUnitType.Monster);
                while (monsters.MoveNext())
                    count++;
                Assert.Equal(3, count);

                // Its character is the NPC registered under type * 10000 + id.
                Assert.Same(monster, units.GetStageUnitByCharacterID(660002));
                // Under the rule in the comment above, monster 2 gives character id 660002. The
                // stage unit and the NPC manager share the same character object.
                Assert.Same(monster.ClientCharacter, NPCManager.Instance.GetNPC(660002));

                // Destroying the unit also removes its character from the NPC manager and frees
                // the id for lookups.
                units.DestroyStageUnit(monster);
                Assert.True(monster.IsDestroyed);
                Assert.Null(units.GetStageUnit(StageUnitType.Monster, 2));
                Assert.Null(NPCManager.Instance.GetNPC(660002));
            });
        }

        [Fact]
        public void StageUnitTickLeavesAMonstersCharacterToTheNpcManager()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                var monster = units.GetStageUnit(StageUnitType.Monster, 1) as Monster;
                Vector3 start = monster.GetPosition();
                // The move covers 4 units of z in 1 s. If the unit tick also moved the character,
                // half a second would show it at start z + 2 instead of at start.
                monster.TranslateTo(start + new Vector3(0f, 0f, 4f), 1f);
                // Game ticks the stage units and then the NPC manager ticks the characters: a
                // character ticked by its unit as well would move at twice its speed.
                units.Tick(0.5f);
                Assert.Equal(start, monster.GetPosition());
            });
        }

        [Fact]
        public void MonsterWalkingTheNavigationPathGoesRoundTheWallToItsGoal()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                // Floor cells x -1..11, z -6..6 at height 0; a wall at 4 < x < 5 open only at z > 4.
                var stream = new MemoryStream();
                var writer = new BinaryWriter(stream);
                // The width, height and the x and z origin -1 and -6 place cell (i, j) at world x
                // from -1 + i and z from -6 + j, with the floor at height 0.
                writer.Write(12); writer.Write(12); writer.Write(-1f); writer.Write(-6f); writer.Write(1f); writer.Write(0f);
                for (int z = 0; z < 12; ++z)
                    for (int x = 0; x < 12; ++x)
                        writer.Write((byte)(x == 5 && z < 10 ? 0 : 1));
                stream.Position = 0;
                NavigationManager.Instance.Init(new DetourNavmeshManager());
                Assert.True(NavigationManager.Instance.LoadScene(stream));
                // The box's top face lies at y = 0, the floor height, and covers x from -10 to 20
                // and z from -15 to 15.
                var ground = new GameObject("ground").AddComponent<BoxCollider>();
                ground.center = new Vector3(5f, -0.5f, 0f);
                ground.size = new Vector3(30f, 1f, 30f);
                // The stage's element attributes read Game's battle type, which a test has not.
                GameStageManager.Instance.CurrentStage = null;

                // Monster 1 starts at x = 1, on the other side of the wall column from the x = 8
                // goal.
                var monster = units.GetStageUnit(StageUnitType.Monster, 1) as Monster;
                MoveHelper helper = MoveHelper.Create(monster.ClientCharacter);
                var goal = new Vector3(8f, 0f, 0f);
                float maxZ = 0f;
                // The loop allows at most 600 frames, which is 20 s at 1/30 s, and stops early
                // once the monster is within 0.3 of the goal.
                for (int frame = 0; frame < 600 && (monster.GetPosition() - goal).magnitude > 0.3f; ++frame)
                {
                    helper.Update(1f / 30f, goal, 0.2f);
                    // The NPC manager's tick is what moves the character; the helper's update
                    // alone does not change its position.
                    NPCManager.Instance.Tick(1f / 30f);
                    Vector3 at = monster.GetPosition();
                    // At every frame, no position may fall in the wall's x band below the opening.
                    Assert.False(at.x > 4f && at.x < 5f && at.z < 4f);
                    // Keeps the largest z reached. If it ends above 4, the monster went round
                    // through the gap rather than through the wall.
                    maxZ = Mathf.Max(maxZ, at.z);
                }
                helper.Dispose();
                // Clears the navigation scene so later tests do not path against this floor.
                NavigationManager.Instance.ClearScene();
                Assert.True((monster.GetPosition() - goal).magnitude <= 0.3f);
                Assert.True(maxZ > 4f);
            });
        }

        [Fact]
        public void AreaMonsterCountConditionAnswersFromTheMonstersInTheArea()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                Condition twoInside = AreaCount(AreaID, Area_In_Or_Out.In, 2);
                Assert.IsType<ConditionOnAreaMonsterCount>(twoInside);
                // With monsters 1 and 2 inside and 3 outside, these four answers match two
                // monsters in the area and one outside it.
                Assert.True(twoInside.CheckEnough());
                Assert.False(AreaCount(AreaID, Area_In_Or_Out.In, 3).CheckEnough());
                Assert.True(AreaCount(AreaID, Area_In_Or_Out.Out, 1).CheckEnough());
                Assert.False(AreaCount(AreaID, Area_In_Or_Out.Out, 2).CheckEnough());

                // The condition is checked again on the same object, so it counts the monsters
                // alive now. Only monster 2 is left inside.
                units.DestroyStageUnit(StageUnitType.Monster, 1);
                Assert.False(twoInside.CheckEnough());
            });
        }

        [Fact]
        public void AreaMissingFromTheStageDataIsTakenFromALiveAreaUnitAndWithoutOneIsFalse()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                Condition count = AreaCount(6, Area_In_Or_Out.In, 1);
                // Area 6 is not in the stage data and no unit with that id exists yet, so the
                // check answers false.
                Assert.False(count.CheckEnough());

                // A unit of that id made later is found on the next check.
                var shape = new Cylinder { center = new Vector3(9f, 0f, 0f), height = 4f, radius = 1f, dir = Vector3.up };
                // This cylinder of radius 1 at x = 9 holds only monster 3.
                units.CreateStageUnit(new AreaUnitDescriptor { unitID = 6, shape = shape });
                Assert.True(count.CheckEnough());
                Assert.False(AreaCount(6, Area_In_Or_Out.In, 2).CheckEnough());
            });
        }

        [Fact]
        public void KillAchievementFromTheStageDataCountsEachMonsterDeathOnce()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                var achievements = GameStageAchievementManager.Instance;
                // Monster 1 died before the achievement became active: it counts on activation.
                units.MonsterDead(units.GetStageUnit(StageUnitType.Monster, 1) as Monster);
                // A non-null Target shows the achievement is active after monster 1's death.
                Assert.NotNull(achievements.ActiveAchievement(KillAchievement).Target);
                Assert.False(achievements.IsCompleted(KillAchievement));

                // A second report of the same death is no new kill.
                units.MonsterDead(units.GetStageUnit(StageUnitType.Monster, 1) as Monster);
                Assert.False(achievements.IsCompleted(KillAchievement));
                units.MonsterDead(units.GetStageUnit(StageUnitType.Monster, 3) as Monster);
                Assert.True(achievements.IsCompleted(KillAchievement));
                // Three death reports were made but only two distinct monsters died, so two are
                // recorded for the NPC.
                Assert.Equal(2, units.GetDeadMonster(Npc).Length);

                achievements.OnStageCompleteUpdateAchievements(KillAchievement);
                // The achievement was written to require victory, so it counts as complete only
                // when the stage ended in victory.
                Assert.True(achievements.IsCompletedWithVictory(KillAchievement, true));
                Assert.False(achievements.IsCompletedWithVictory(KillAchievement, false));
                // Clears the achievement tasks so they do not carry into later tests.
                achievements.ClearAllAchievementTasks();
            });
        }

        [Fact]
        public void GroupSurvivorGoalActivatedAfterADeathLeavesTheDeadMonsterOut()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                var group = new List<StageUnitMetadata>();
                // Fills the list with the stage units of group 0. Its count becomes the goal's
                // threshold.
                proxy.Stage.template.GetStageUnitMetadataList(0, ref group);
                units.MonsterDead(units.GetStageUnit(StageUnitType.Monster, 1) as Monster);

                // Type 15: fewer survivors of group 0 than it lists, so one death meets it.
                var goal = new Unique.Achievement.StageSubAchievementDescriptor(0, 15, 0, group.Count, 0);
                var achievement = new Unique.Achievement.StageAchievement(new Unique.Achievement.StageAchievementDescriptor(
                    31, 0, "", false, false, false, true, true, new[] { goal }));
                // There is one sub-goal, so the total is 1.
                Assert.Equal(1f, achievement.Total);
                Assert.True(achievement.IsCompleted);
                // Destroys the achievement it built itself, which is not destroyed with the stage
                // units.
                achievement.Destroy();
            });
        }

        [Fact]
        public void GroupDeathLimitActivatedAfterADeathCountsTheDeadMonster()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                units.MonsterDead(units.GetStageUnit(StageUnitType.Monster, 1) as Monster);

                // Type 16: fewer than one death in group 0, which the death before activation breaks.
                var goal = new Unique.Achievement.StageSubAchievementDescriptor(0, 16, 0, 1, 0);
                var achievement = new Unique.Achievement.StageAchievement(new Unique.Achievement.StageAchievementDescriptor(
                    32, 0, "", false, false, false, true, true, new[] { goal }));
                Assert.False(achievement.IsCompleted);
                achievement.Destroy();
            });
        }

        [Fact]
        public void DamageLimitGoalFailsOnceTheHostTakesMoreDamage()
        {
            OnStage((proxy, units) =>
            {
                // Initialising the player manager creates the host player the goals read from.
                PlayerManager.Instance.Init();
                HostPlayer host = PlayerManager.Instance.GetHostPlayer();
                // Type 7: the host loses less than 10 HP.
                var goal = new Unique.Achievement.StageSubAchievementDescriptor(0, 7, 10, 0, 0);
                var achievement = new Unique.Achievement.StageAchievement(new Unique.Achievement.StageAchievementDescriptor(
                    33, 0, "", false, false, false, true, true, new[] { goal }));
                Assert.True(achievement.IsCompleted);
                // 20 damage is more than the 10 HP limit, so the goal that held a moment ago now
                // fails.
                host.Damage(new Unique.Skill.DamageInfo { ReceiverID = host.ID, Damage = 20f });
                Assert.False(achievement.IsCompleted);
                achievement.Destroy();
            });
        }

        [Fact]
        public void AggressiveMonsterCalmsOnceNoPlayerIsWithinTheAudioDistance()
        {
            OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                PlayerManager.Instance.Init();
                var monster = units.GetStageUnit(StageUnitType.Monster, 1) as Monster;
                // The aggressive audio distance comes from the shipped client config, so the test
                // follows whatever value ships.
                float audio = MetadataManager.Instance.GetConfig<ClientConfig>().gameAudioDistConfig.monsterAggressiveAudioDistance;
                HostPlayer host = PlayerManager.Instance.GetHostPlayer();
                monster.IsAggressive = true;
                // Half the audio distance away keeps the host within range, so the tick leaves the
                // monster aggressive.
                host.SetPosition(monster.GetPosition() + new Vector3(audio / 2f, 0f, 0f));
                units.Tick(1f / 30f);
                Assert.True(monster.IsAggressive);
                // Twice the audio distance away: beyond it, though well within its square.
                host.SetPosition(monster.GetPosition() + new Vector3(2f * audio, 0f, 0f));
                units.Tick(1f / 30f);
                Assert.False(monster.IsAggressive);
            });
        }

        /// <summary>
        /// Health globe 1 heals a flat 30 HP within radius 3; globe 2 has heal radius 0.
        /// </summary>
        static byte[] Globes()
        {
            var stream = new MemoryStream();
            using (var w = new OctetsWriter(stream, OctetsMode.LittleEndian))
            {
                w.Write(1); w.Write(2);
                foreach (int id in new[] { 1, 2 })
                {
                    w.Write((ushort)MetadataType.HealthGlobeTemplate);
                    // Both globes share these fields; the next line is the only difference between
                    // them.
                    w.Write(true); w.Write(30f); w.Write(0f); w.Write(true); w.Write(0f); w.Write(0f);
                    // Globe 1 gets heal radius 3 and globe 2 gets 0, each followed by its id.
                    w.Write(id == 1 ? 3f : 0f); w.Write(id);
                }
            }
            return stream.ToArray();
        }

        [Fact]
        public void HealthGlobeTriggeredHealsThePlayersInHealRangeAndGoesOnce()
        {
            OnStage((proxy, units) =>
            {
                // Loads the globe templates on top of the stage metadata that OnStage already
                // installed.
                MetadataManager.Instance.LoadRawStream(new MemoryStream(Globes()), false);
                PlayerManager.Instance.Init();
                Character[] players = { PlayerManager.Instance.GetHostPlayer(), PlayerManager.Instance.CreatePlayer(7) };
                foreach (Character player in players)
                {
                    player.SetPosition(Vector3.zero);
                    // Starting at 10 HP, a flat heal of 30 gives the 40 that the asserts expect.
                    player.GetCharacterData().HealthPoint.Value = 10f;
                }

                // Both players within heal range: each is healed, and the globe goes once.
                StageUnit globe = units.SummonHealthGlobe(1, Vector3.zero);
                // One tick is enough for the players at the globe's position to trigger it.
                units.Tick(1f / 30f);
                Assert.True(globe.IsDestroyed);
                foreach (Character player in players)
                    Assert.Equal(40f, player.GetCharacterData().HealthPoint.Value);

                // A player in trigger range with no one in heal range still takes the globe.
                globe = units.SummonHealthGlobe(2, Vector3.zero);
                units.Tick(1f / 30f);
                Assert.True(globe.IsDestroyed);
            });
        }

        [Fact]
        public void SummonPortalGateActionOpensTheGateAndCompletes()
        {
            OnStage((proxy, units) =>
            {
                // The gate leads to this stage and is placed at x = 4. The position checked below
                // comes from this descriptor.
                var descriptor = new SummonPortalGateActionDescriptor { targetStageID = StageID, position = new Vector3(4f, 0f, 0f) };
                ActionBase action = ActionFactory.Instance.Create(descriptor);
                // The action needs a context and the proxy's behaviour manager before Start can
                // run.
                action.SetBehaviourData(new BehaviourContext(), proxy.behaviourManager);
                action.Start();

                var gates = units.GetStageUnits(StageUnitType.PortalGate);
                Assert.True(gates.MoveNext());
                Assert.Equal(4f, ((PortalGate)gates.Current).GetPosition().x);
                // A one-shot action completes in Start, so the behaviour manager drops it.
                Assert.True(action.IsCompleted);
            });
        }

        [Fact]
        public void MonsterKilledInTheStageDropsItsGoldInTheHeapsTheClientConfigSays()
        {
            // The loot manager clears the scene texts of the game's UI as it resets.
            Tests.UI.MessageWindowTests._WithUI(() => OnStage((proxy, units) =>
            {
                SpawnMonsters(proxy);
                var loot = GameLootManager.Instance;
                ClientConfig.GoldHeapConfig heap = MetadataManager.Instance.GetConfig<ClientConfig>().goldheapConfig[0];
                // Twice the minimum of the money range, so the amount is split over several heaps.
                long money = 2L * heap.moneyRange.min;
                // What EnterStageRe carries for the stage: monster point 1 holds that much gold.
                var entered = new EnterStageConverter { stageId = StageID, pointInfoKeys = new List<int> { StageID * GameLootManager.s_UnitIDRangeMask + 1 }, subStagePointKeys = new List<int>(), subStagePointValues = new List<int>() };
                entered.pointInfoValues.Add(new BornPointInfoConverter(Npc, null, money));
                // The data is cached, loaded for this stage and then the manager initialised, in
                // that order, before any death.
                loot.CacheAllLootData(entered);
                loot.LoadLootData(StageID);
                loot.Init();
                try
                {
                    units.MonsterDead(units.GetStageUnit(StageUnitType.Monster, 1) as Monster);
                    // The drop shows up in the memento after the loot manager has ticked once
                    // following the death.
                    loot.Tick(1f / 30f);

                    DroppedItemDescriptor[] dropped = ((LootMemento)loot.CreateMemento()).droppedItems;
                    // With this amount, the drop is split into the config's minimum heap count.
                    Assert.Equal(heap.heapCountMin, dropped.Length);
                    long total = 0;
                    foreach (DroppedItemDescriptor gold in dropped)
                    {
                        Assert.Equal(1, gold.dropID);
                        Assert.True(gold.money >= heap.heapSize.min);
                        // Below the model range's minimum a heap is stiver, below its maximum
                        // middling, otherwise lots. Each heap's level has to match that band.
                        var level = gold.money < heap.modelRange.min ? LootManager.GoldLevel.stiver : gold.money < heap.modelRange.max ? LootManager.GoldLevel.middling : LootManager.GoldLevel.lots;
                        Assert.Equal((int)level, gold.moneyLevel);
                        total += gold.money;
                    }
                    // The heaps together hold exactly the money given to monster point 1, with
                    // nothing lost and nothing added in the split.
                    Assert.Equal(money, total);
                    // Nobody picked it up, so none is reported as picked (stage completion sends that list).
                    Assert.Empty(loot.GetAllPickedLoot());
                }
                finally
                {
                    // Runs in the finally block so cached loot data does not leak into later
                    // tests.
                    loot.Clear();
                }
            }));
        }
    }
}
