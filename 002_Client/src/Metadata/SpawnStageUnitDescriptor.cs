/*
 * Action descriptor that lists the objects to spawn directly as ObjectMeta entries, with a
 * difficulty mask and the flags showCampIndicator and repeatSpawn. Load reads the mask and the
 * flags, then a count-prefixed list of optional entries, then the inherited layer. HasRef reports
 * whether the given meta equals one of those entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class SpawnStageUnitDescriptor : ActionDescriptor, ILoadable
    {
        public int levelDifficultyMask;

        public bool showCampIndicator;

        public bool repeatSpawn;

        public List<ObjectMeta> metaList;


        public SpawnStageUnitDescriptor()
        {
            // Every bit is set by default, and Load replaces it with the value from the stream.
            levelDifficultyMask = -1;
            metaList = new List<ObjectMeta>();
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            levelDifficultyMask = reader.ReadInt32();
            showCampIndicator = reader.ReadBoolean();
            repeatSpawn = reader.ReadBoolean();
            int metaListCount = reader.ReadInt32();
            // An existing list is cleared and refilled, so loading twice leaves only the second
            // set of entries.
            if (metaList == null)
            {
                metaList = new List<ObjectMeta>(metaListCount);
            }
            else
            {
                metaList.Clear();
            }
            for (int i = 0; i < metaListCount; ++i)
            {
                // The slot is added before its flag is read so that index i exists; a false flag
                // leaves it null, which HasRef skips.
                metaList.Add(null);
                if (reader.ReadBoolean())
                {
                    metaList[i] = (ObjectMeta)MetaFactory.Create(10437);
                    metaList[i].Load(reader);
                }
            }
            layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10661;
        }

        public override int descType
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Compares entries with Equals. A null entry left by Load is skipped.
        /// </summary>
        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            for (int i = 0; i < metaList.Count; ++i)
            {
                if (metaList[i] != null && metaList[i].Equals(meta))
                    return true;
            }
            return false;
        }
    }
}
