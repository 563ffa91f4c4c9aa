/*
 * Spawns and removes stage content: single units from metadata, and whole-stage batches of
 * monsters, pallet units, birth points and gadgets.
 */
using UnityEngine;
using Lua;
using Unique.StageUnits;
using Unique.Stages;
using Unique.Skill;
using Unique.Web;

namespace Unique.Simulator
{
    public interface ISimulator
    {
        StageUnit SpawnStageUnit(Metadata.StageUnitMetadata sut);
        /// <summary>
        /// Each batch spawn takes the Stage to read from, while its matching destroy call takes no
        /// arguments.
        /// </summary>
        void SpawnAllNormalMonster(Stage stage);
        void DestroyAllNormalMonster();
        void SpawnAllPalletUnit(Stage stage);
        void DestroyAllPalletUnit();
        void SpawnAllMonsterBirthPoint(Stage stage);
        void DestroyAllMonsterBirthPoint();
        void SpawnAllGadget(Stage stage);
        void DestroyAllGadget();
    }
}
