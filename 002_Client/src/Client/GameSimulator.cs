/*
 * Decides whether stage units described by metadata may be spawned, then routes spawning to
 * SimulatorImpl, using a loot-assigned NPC template when one exists. IsCanSpawnStageUnit combines
 * the in-game sub-state, the battle type, removed groups, dead-monster records, and loot pick and
 * birth-point state into a single yes or no. SpawnStageUnit runs that check first and returns null
 * on refusal, while rare monster and encounter spawns pick a random configured point. A shared
 * instance holds one switch, CheckSpawnStageUnit, which turns all gating off when false.
 */
namespace Client
{
    using Unique.Simulator;
    using Client;
    using Client.GameFSM;
    using Client.Stages;
    using System;
    using System.Collections.Generic;
    using Unique;
    using Unique.Loot;
    using Unique.Stages;
    using Unique.StageUnits;
    using UnityEngine;

    public class GameSimulator : ISimulator
    {
        public GameSimulator()
        {
            // Gating is on by default.
            this._checkSpawnStageUnit = true;
        }

        /// <summary>
        /// Returns false when a refusal reason is recorded, or directly for a monster birth point
        /// outside its range; repeatSpawn lets dead or already picked monsters through, and
        /// showReason does not change the result.
        /// </summary>
        public bool IsCanSpawnStageUnit(Metadata.StageUnitMetadata sut, bool repeatSpawn, bool showReason)
        {
            if (!this.CheckSpawnStageUnit)
            {
                return true;
            }
            InGameSubStateType inGameSubStateType = Game.Instance.InGameSubStateType;
            // Main city, guild and guild war states, including their loading states, skip every
            // later check and allow the spawn.
            if  ((((inGameSubStateType == InGameSubStateType.LoadingMainCity) || (inGameSubStateType == InGameSubStateType.MainCity)) || ((inGameSubStateType == InGameSubStateType.LoadingGuild) || (inGameSubStateType == InGameSubStateType.Guild))) || ((inGameSubStateType == InGameSubStateType.LoadingGuildWar) || (inGameSubStateType == InGameSubStateType.GuildWar)))
            {
                return true;
            }
            // Birth-point range is required only outside expedition, world boss and guild tower
            // battles.
            bool checkBirthPoint = _CurrentStageChkBirthpoint();
            string reason = string.Empty;
            // A removed group refuses each unit in it, whatever its type.
            if (Client.Simulator.SimulatorImpl.IsRemovedGroup(sut.group))
            {
                reason = "群组已经被移除";
            }
            else if (sut.type == Metadata.StageUnitMetadataType.NormalMonster)
            {
                // A dead normal monster is refused unless repeatSpawn is set; with repeatSpawn the
                // birth-point and pick checks are skipped, so the spawn is allowed.
                if (GameStageUnitManager.Instance.IsDeadMonster(sut.id))
                {
                    if (!repeatSpawn)
                    {
                        reason = "MonsterID已经死亡";
                    }
                }
                else if (checkBirthPoint && !GameLootManager.Instance.HasBirthPoint(sut.id))
                {
                    reason = "MonsterID没有进入BirthPoint范围";
                }
                else if (GameLootManager.Instance.IsPicked(sut.id) && !repeatSpawn)
                {
                    reason = "MonsterID已经Pick过";
                }
            }
            else if (sut.type == Metadata.StageUnitMetadataType.MonsterBirthPoint)
            {
                if (GameStageUnitManager.Instance.IsDeadMonster(sut.id))
                {
                    if (!repeatSpawn)
                    {
                        reason = "MonsterID已经死亡";
                    }
                }
                else
                {
                    // Unlike a normal monster, a birth point outside the range returns false at
                    // once without recording a reason.
                    if (checkBirthPoint && !GameLootManager.Instance.HasBirthPoint(sut.id))
                    {
                        return false;
                    }
                    if (GameLootManager.Instance.IsPicked(sut.id) && !repeatSpawn)
                    {
                        reason = "MonsterID已经Pick过";
                    }
                }
            }
            else if ((sut.type == Metadata.StageUnitMetadataType.RareMonsterBirthPoint) && (GameStageUnitManager.Instance.IsDeadMonster(sut.id) && !repeatSpawn))
            {
                reason = "MonsterID已经死亡";
            }
            // An empty reason means the spawn is allowed; the showReason branch holds no
            // statements.
            if (!string.IsNullOrEmpty(reason))
            {
                if (showReason)
                {
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the current battle type is none of expedition, world boss or guild tower.
        /// </summary>
        private bool _CurrentStageChkBirthpoint()
        {
            return (!Client.BattleFSM.BattleFSMUtility.IsExpeditionBattle(Game.Instance.CurrentBattleType) && !Client.BattleFSM.BattleFSMUtility.IsWorldBossBattle(Game.Instance.CurrentBattleType) && !Client.BattleFSM.BattleFSMUtility.IsGuildTowerBattle(Game.Instance.CurrentBattleType));
        }

        /// <summary>
        /// The bulk spawn and destroy methods from here through DestroyAllGadget have empty bodies,
        /// so calling them changes nothing.
        /// </summary>
        public void SpawnAllNormalMonster(Stage stage)
        {
        }

        public void DestroyAllNormalMonster()
        {
        }

        public void SpawnAllPalletUnit(Stage stage)
        {
        }

        public void DestroyAllPalletUnit()
        {
        }

        public void SpawnAllMonsterBirthPoint(Stage stage)
        {
        }

        public void DestroyAllMonsterBirthPoint()
        {
        }

        public void SpawnAllDoor(Stage stage)
        {
        }

        public void DestroyAllDoor()
        {
        }

        public void SpawnAllGadget(Stage stage)
        {
        }

        public void DestroyAllGadget()
        {
        }

        /// <summary>
        /// Returns null when the gate refuses. Otherwise, for normal monsters and monster birth
        /// points, a positive template id from LootManager selects a template-specific spawn, and
        /// an id of zero or less falls back to that type's default spawn; every other type uses the
        /// generic path.
        /// </summary>
        public StageUnit SpawnStageUnit(Metadata.StageUnitMetadata sut, bool repeatSpawn)
        {
            if (!this.IsCanSpawnStageUnit(sut, repeatSpawn, true))
            {
                return null;
            }
            switch (sut.type)
            {
                case Metadata.StageUnitMetadataType.NormalMonster:
                    {
                        int birthNPCTemplateID = LootManager.Instance.GetBirthNPCTemplateID(sut.id);
                        if (birthNPCTemplateID > 0)
                        {
                            return Client.Simulator.SimulatorImpl.SpawnNormalMonster(sut as Metadata.NormalMonsterMetadata, birthNPCTemplateID);
                        }
                        return Client.Simulator.SimulatorImpl.SpawnStageUnit(sut);
                    }
                case Metadata.StageUnitMetadataType.MonsterBirthPoint:
                    {
                        int bs = LootManager.Instance.GetBirthNPCTemplateID(sut.id);
                        if (bs > 0)
                        {
                            return Client.Simulator.SimulatorImpl.SpawnMonsterBirthPoint(sut as Metadata.MonsterBirthPointMetadata, bs);
                        }
                        return Client.Simulator.SimulatorImpl.SpawnMonsterBirthPoint(sut as Metadata.MonsterBirthPointMetadata, true, null);
                    }
            }
            return Client.Simulator.SimulatorImpl.SpawnStageUnit(sut);
        }

        public StageUnit SpawnStageUnit(Metadata.StageUnitMetadata sut)
        {
            // Treats the request as a first spawn, so dead or already picked monsters are refused.
            return this.SpawnStageUnit(sut, false);
        }

        public void DestroyAllStageUnit()
        {
            StageUnitManager.Instance.DestroyAllStageUnit();
        }

        public void SpawnRareMonster(ClientStage stage)
        {
            GameStageUnitManager.RareMonsterInfo info;
            // Looks up the rare monster for this stage and difficulty; nothing happens when none
            // is found.
            bool hasRareMonster = GameStageUnitManager.Instance.GetRareMonster(stage.StageID, stage.Difficulty, out info);
            if (hasRareMonster)
            {
                // A rare monster not yet dead is summoned at one randomly chosen rare birth point,
                // using that point's position and orientation.
                if (!GameStageUnitManager.Instance.IsDeadMonsterByNPCTemplateID(info.npcTemplateID))
                {
                    List<Metadata.StageUnitMetadata> birthPoints = stage.template.GetList(Metadata.StageUnitMetadataType.RareMonsterBirthPoint);
                    if (birthPoints.Count > 0)
                    {
                        Metadata.StageUnitMetadata suData = birthPoints[MathUtility.RandomInt(birthPoints.Count)];
                        GameStageUnitManager.Instance.SummonRareMonster(info.npcTemplateID, suData.position, Quaternion.Euler(suData.orientation));
                    }
                    else
                    {
                        // With no rare birth points it logs an error and uses the first normal
                        // monster's placement, so such a stage must define at least one normal
                        // monster.
                        global::Console.Error.WriteLine("精英怪刷不出来，没有合适的由策划配置的出生点或者刷怪点!");
                        Metadata.StageUnitMetadata firstNormalMonster = stage.template.GetList(Metadata.StageUnitMetadataType.NormalMonster)[0];
                        GameStageUnitManager.Instance.SummonRareMonster(info.npcTemplateID, firstNormalMonster.position, Quaternion.Euler(firstNormalMonster.orientation));
                    }
                }
                else
                {
                    // A rare monster already dead is not summoned; the current stage data is
                    // marked with its death instead.
                    GameStageManager.Instance.CurrentStageData.SetRareMonsterDead(info.npcTemplateID);
                }
            }
        }

        public void SpawnEncounter(ClientStage stage)
        {
            // Picks one encounter unit at random from the stage template and summons it; with none
            // configured, nothing spawns.
            List<Metadata.StageUnitMetadata> encounterUnits = stage.template.GetList(Metadata.StageUnitMetadataType.EncounterUnit);
            if (encounterUnits.Count > 0)
            {
                Metadata.StageUnitMetadata suData = encounterUnits[MathUtility.RandomInt(encounterUnits.Count)];
                GameStageUnitManager.Instance.SummonEncounter(suData);
            }
        }

        public void SpawnBattlePartners()
        {
            GameStageUnitManager.Instance.SpawnBattlePartners();
        }

        /// <summary>
        /// The constructor is public, so any separately built instance keeps its own
        /// CheckSpawnStageUnit switch.
        /// </summary>
        public static GameSimulator Instance = new GameSimulator();

        private bool _checkSpawnStageUnit;

        /// <summary>
        /// When false, IsCanSpawnStageUnit returns true before any other check, so SpawnStageUnit
        /// spawns whatever it is given.
        /// </summary>
        public bool CheckSpawnStageUnit
        {
            get
            {
                return this._checkSpawnStageUnit;
            }
            set
            {
                this._checkSpawnStageUnit = value;
            }
        }
    }
}
