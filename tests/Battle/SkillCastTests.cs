/*
 * Each test builds a small world: a metadata stream holding NPC template 7, and a one-skill
 * database written by SkillBinaryWriter and read back. On top of these come the managers, a host
 * player holding the skill and a monster 2 units away along x. Tests run inside
 * PlayerLoop.Isolate, and only World.Tick advances game time. The event handlers they subscribe on
 * the process-wide GameEventManager are removed in finally blocks, so they cannot fire in later
 * tests.
 */
using System.IO;
using Client;
using Client.Character;
using Client.StageUnits;
using Metadata;
using Unique.IO;
using Unique.Skill;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// The host player casts a skill read by SkillDataManager from the file SkillBinaryWriter
    /// writes, on a monster the stage-unit manager creates from its NPC template, with the
    /// managers Game sets up.
    /// </summary>
    public class SkillCastTests
    {
        /// <summary>
        /// The ID the skill is written under and looked up by in CreateSkill, CastSkill and
        /// GetSkill.
        /// </summary>
        const int SlashID = 101;

        /// <summary>
        /// Ticks the stage-unit, player and NPC managers by the same seconds, in that order, as the
        /// tests' one clock.
        /// </summary>
        sealed class World
        {
            public GamePlayerManager Players;
            public GameNPCManager Npcs;
            public GameStageUnitManager Units;
            public HostPlayer Host;
            public Monster Monster;
            public NPC Target;

            public void Tick(float seconds)
            {
                Units.Tick(seconds);
                Players.Tick(seconds);
                Npcs.Tick(seconds);
            }
        }

        /// <summary>
        /// The metadata file holds one affix (monsters draw theirs from the table) and NPC template
        /// 7 with its blocks left to the reader's defaults; the test sets the attribute block's
        /// advanced part and armor on the template the reader made.
        /// </summary>
        static World Build(float armor, float additional, float cost = 0f)
        {
            MemoryStream metadata = new MemoryStream();
            using (OctetsWriter w = new OctetsWriter(metadata, OctetsMode.LittleEndian))
            {
                // The second int is the number of records that follow, here the affix and the NPC
                // template; each record ends with its ID (1 and 7).
                w.Write(1); w.Write(2);
                w.Write((ushort)MetadataType.AffixTemplate); w.Write(0); w.Write(0); w.Write(""); w.Write(1);
                w.Write((ushort)MetadataType.NPCTemplate); w.Write(false); w.Write(false); w.Write(false); w.Write(false); w.Write(0); w.Write(""); w.Write(7);
            }
            GameMetadataManager meta = new GameMetadataManager();
            meta.LoadRawStream(new MemoryStream(metadata.ToArray()), false);
            // The reader's template object is changed in place, before the monster is created from
            // it.
            NPCTemplate template = meta.GetTemplate<NPCTemplate>(7);
            template.attribute.More = new AdvanceAttributeData();
            template.attribute.ArmorPoint = armor;

            // AreaRadius 5 covers the monster at x = 2; Cost defaults to 0, so only the magic test
            // pays for the cast.
            SkillData slash = new SkillData { ID = SlashID, Name = "slash", CoolTime = 5f, AreaRadius = 5f, Cost = cost };
            slash.ActionName = slash.ChargeActionName = slash.ChargeGFXPath = slash.ChargeSFXEvent = "";
            slash.TargetType = (int)EffectTargetType.Enemy;
            // The damage test expects attack × Rate + Additional, less the armor fraction.
            slash.EffectData.Add(new DamageEffectData { Rate = 2f, Additional = additional, TargetType = (int)EffectTargetType.Enemy });
            SkillDatabase database = new SkillDatabase();
            database.SkillData.Add(slash);
            MemoryStream file = new MemoryStream();
            // Round trip through the writer and GameSkillDataManager, so the cast uses the skill
            // as loaded from a file.
            SkillBinaryWriter.ExportSkillDatabase(file, database);
            new GameSkillDataManager().LoadSkillDatabaseBinary(new MemoryStream(file.ToArray()));

            World world = new World { Players = new GamePlayerManager(), Npcs = new GameNPCManager() };
            world.Players.Init();
            new GamePetManager().Init();
            new GameStageManager();
            world.Units = new GameStageUnitManager();
            world.Host = world.Players.GetHostPlayer();
            world.Host.CreateSkill(SlashID, 0);

            // unitID 12 is the MonsterID the death test expects.
            world.Monster = (Monster)world.Units.CreateStageUnit(new MonsterDescriptor
            {
                npcTemplateID = 7, unitID = 12, position = new Vector3(2f, 0f, 0f), rotation = Quaternion.identity
            });
            // Tests read health and ID from the monster's NPC, not from the monster itself.
            world.Target = world.Monster.npc;
            // Every manager has ticked once before a test starts.
            world.Tick(0.1f);
            return world;
        }

        [Fact]
        public void CastLowersTheTargetsHealthByTheFormulasDamage()
        {
            using (PlayerLoop.Isolate())
            {
                World world = Build(0.25f, 10f);
                float hp = world.Target.GetCharacterData().HealthPoint.Value;
                // Worked example: with an attack point of 20, (20 × 2 + 10) × (1 − 0.25) = 37.5.
                float expected = (world.Host.GetVariableValue("ATTACK_POINT") * 2f + 10f) * (1f - 0.25f);
                // Sums RealValue over the target's HpChanged events; damage comes through as a
                // negative change, hence −expected below.
                float reported = 0f;
                GameEventSource.EventHandlerDelegate onHp = args =>
                {
                    var e = (Client.GameEvent.HpChangedEvent)args;
                    if (e.ReceiverID == world.Target.ID) reported += e.RealValue;
                };
                GameEventManager.Instance.SubscribeEvent(GameEvents.HpChanged, onHp);
                try
                {
                    Assert.Equal(CastSkillResult.Cast, world.Host.CastSkill(SlashID));
                }
                finally
                {
                    GameEventManager.Instance.UnsubscribeEvent(GameEvents.HpChanged, onHp);
                }

                // Without this check, a zero expectation with no damage dealt would pass both
                // equalities below.
                Assert.True(expected > 0f);
                // Compared to 3 decimal places.
                Assert.Equal(hp - expected, world.Target.GetCharacterData().HealthPoint.Value, 3);
                Assert.Equal(-expected, reported, 3);
            }
        }

        [Fact]
        public void CastDuringCooldownIsRefusedUntilItEnds()
        {
            using (PlayerLoop.Isolate())
            {
                // Armor 0, so the whole damage lands.
                World world = Build(0f, 10f);
                Assert.Equal(CastSkillResult.Cast, world.Host.CastSkill(SlashID));
                // One second into the 5 s CoolTime.
                world.Tick(1f);
                float hp = world.Target.GetCharacterData().HealthPoint.Value;

                Assert.True(world.Host.GetSkill(SlashID).IsCooling);
                // The refused cast must leave health unchanged.
                Assert.Equal(CastSkillResult.Faild, world.Host.CastSkill(SlashID));
                Assert.Equal(hp, world.Target.GetCharacterData().HealthPoint.Value);

                // Five more seconds bring the total to 6 s, past the 5 s CoolTime.
                for (int i = 0; i < 5; i++) world.Tick(1f);
                Assert.Equal(CastSkillResult.Cast, world.Host.CastSkill(SlashID));
                Assert.True(world.Target.GetCharacterData().HealthPoint.Value < hp);
            }
        }

        [Fact]
        public void CastCostingMoreMagicThanTheCasterHasIsRefused()
        {
            using (PlayerLoop.Isolate())
            {
                // Cost 1.
                World world = Build(0f, 10f, 1f);
                // Changes magic by −MP + 0.5, leaving 0.5, half the cost.
                world.Host.ChangeMagicPointValue(-world.Host.GetCharacterData().MagicPoint.Value + 0.5f);
                float hp = world.Target.GetCharacterData().HealthPoint.Value;

                // 1 is the requirement result this shortfall gives.
                Assert.Equal(1, world.Host.CastSkillRequirement(world.Host.GetSkill(SlashID)));
                Assert.Equal(CastSkillResult.Faild, world.Host.CastSkill(SlashID));
                Assert.Equal(hp, world.Target.GetCharacterData().HealthPoint.Value);
            }
        }

        /// <summary>
        /// A sub-caster on an auto-search trail starts with no receiver, facing away from the
        /// monster 2 units to its side: it turns to the monster, flies to it and locks on.
        /// </summary>
        [Theory]
        [InlineData(FlyTrailType.FollowReceiverAndAutoSearch2D)]
        [InlineData(FlyTrailType.FollowReceiverAndAutoSearch3D)]
        public void AutoSearchSubCasterFindsTheMonsterAndLocksOn(FlyTrailType trail)
        {
            using (PlayerLoop.Isolate())
            {
                World world = Build(0f, 10f);
                // FlyRadius 10 reaches the monster 2 units away; scene and collision detection are
                // off.
                SubCasterEffectData data = new SubCasterEffectData(EffectType.SubCaster)
                {
                    TrailType = trail, FlySpeed = 5f, FlyRadius = 10f, EffectiveTime = 10f,
                    DetectScene = false, DetectCollisions = false, TargetType = (int)EffectTargetType.Enemy,
                };
                var sub = new Client.SkillSubCaster.SkillSubCaster(data, world.Host);
                sub.Camp = world.Host.GetSkillParticipantCampType();
                sub.FixRelativeTransform(world.Host.GetPosition(), Quaternion.identity);
                Vector3 start = sub.GetPosition();
                sub.CastSkill();

                // At most 10 ticks of 0.1 s, which is up to 5 units at FlySpeed 5; the loop stops
                // as soon as a receiver is set.
                for (int i = 0; i < 10 && sub.Receiver == null; i++) sub.Tick(0.1f);

                Assert.Same(world.Target, sub.Receiver);
                // The sub-caster must have moved more than 1 unit toward +x, where the monster
                // stands.
                Assert.True((sub.GetPosition() - start).x > 1f);
            }
        }

        [Fact]
        public void KillingCastRaisesMonsterDeadForTheCaster()
        {
            using (PlayerLoop.Isolate())
            {
                // Additional 1000 makes one cast enough to kill.
                World world = Build(0f, 1000f);
                int[] dead = null;
                GameEventSource.EventHandlerDelegate onDead = args =>
                {
                    var e = (Client.GameEvent.MonsterDeadEvent)args;
                    dead = new[] { e.MonsterID, e.LastAttackerID };
                };
                GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, onDead);
                try
                {
                    // A tick before the cast raises no MonsterDead.
                    world.Tick(0.1f);
                    Assert.Null(dead);
                    Assert.Equal(CastSkillResult.Cast, world.Host.CastSkill(SlashID));
                    // Health stops at 0, not below.
                    Assert.Equal(0f, world.Target.GetCharacterData().HealthPoint.Value);
                    world.Tick(0.1f);
                }
                finally
                {
                    GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterDead, onDead);
                }

                Assert.True(world.Target.IsDead());
                // Expects unit 12 from Build as the monster, and the host as the last attacker.
                Assert.Equal(new[] { 12, world.Host.ID }, dead);
            }
        }

        [Fact]
        public void RevivedHostStandsAgainOnceTheReviveTimeEnds()
        {
            using (PlayerLoop.Isolate())
            {
                World world = Build(0f, 10f);
                world.Host.Revive();
                Assert.True(world.Host.IsRevive());

                // No revive action is loaded here, so the character's revive time (3 s) applies.
                for (int i = 0; i < 4; i++) world.Tick(1f);
                Assert.Equal(FSMStateType.Stand, world.Host.GetFSMState());
                Assert.True(world.Host.IsActive());
            }
        }
    }
}
