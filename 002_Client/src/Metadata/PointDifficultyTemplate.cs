/*
 * Template linking a stage and a difficulty to a list of int ids read from a count-prefixed block,
 * with the template's own id read last, after the list.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class PointDifficultyTemplate : Template, ILoadable
    {
        public int stageID;

        public int difficulty;

        public List<int> stageUnitMetadataList;


        public PointDifficultyTemplate()
        {
            stageUnitMetadataList = new List<int>();
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            stageID = reader.ReadInt32();
            difficulty = reader.ReadInt32();
            int stageUnitMetadataListCount = reader.ReadInt32();
            // The list is reused when present, so reloading the same object replaces its entries
            // instead of appending; a fresh list sized to the count is built only if the field was
            // set to null.
            if (stageUnitMetadataList == null)
            {
                stageUnitMetadataList = new List<int>(stageUnitMetadataListCount);
            }
            else
            {
                stageUnitMetadataList.Clear();
            }
            // A count of 2 reads two ints into the list, and the next int becomes id.
            for (int i = 0; i < stageUnitMetadataListCount; ++i)
            {
                stageUnitMetadataList.Add(0);
                stageUnitMetadataList[i] = reader.ReadInt32();
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10557;
        }
    }
}
