/*
 * Orders mutex group templates field by field and looks up the stage unit metadata for a monster
 * object in a stage template. The comparer checks stage ID, then difficulty, then the counts of
 * group and weight, and only then their elements in order, so the first difference decides.
 */
using System;
using System.Collections.Generic;

namespace Metadata
{
    
    internal class MutexGroupTemplateComparer : IComparer<MutexGroupTemplate>
    {
        #region IComparer<MutexGroupTemplate> Members

        public int Compare(MutexGroupTemplate x, MutexGroupTemplate y)
        {
            int ret = 0;
            int count = 0;
            ret = x.stageID.CompareTo(y.stageID);
            if (ret != 0)
                return ret;
            ret = x.levelDifficulty.CompareTo(y.levelDifficulty);
            if (ret != 0)
                return ret;
            ret = x.group.Count.CompareTo(y.group.Count);
            if (ret != 0)
                return ret;
            ret = x.weight.Count.CompareTo(y.weight.Count);
            if (ret != 0)
                return ret;
            // The counts are known to be equal by this point, so indexing y with x's count stays
            // in range.
            count = x.group.Count;
            for (int i = 0; i < count; i++)
            {
                ret = x.group[i].CompareTo(y.group[i]);
                if (ret != 0)
                    return ret;
            }
            count = x.weight.Count;
            for (int i = 0; i < count; i++)
            {
                ret = x.weight[i].CompareTo(y.weight[i]);
                if (ret != 0)
                    return ret;
            }
            return 0;
        }

        #endregion
    }

    internal static class ExtendStageTemplate
    {
        /// <summary>
        /// Only monster objects get a lookup, and every other object type returns null.
        /// </summary>
        public static StageUnitMetadata GetMonsterMetadata(this StageTemplate stageTemplate,ObjectData objectData)
        {
            StageUnitMetadata result = null;
            switch (objectData.objectType)
            {
                case Unique.StageUnits.ObjectType.Monster:
                    result = stageTemplate.GetStageUnitMetadata(StageUnitMetadataType.NormalMonster, objectData.id);
                    // A monster ID not found among normal monsters is looked up again as a birth
                    // point, and the result is null if neither kind has it.
                    if (result == null)
                        result = stageTemplate.GetStageUnitMetadata(StageUnitMetadataType.MonsterBirthPoint, objectData.id);
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
