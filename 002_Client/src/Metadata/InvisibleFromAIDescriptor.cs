/*
 * Sets an AI invisibility flag for individual objects under a difficulty mask, reading the mask,
 * the flag, a count-prefixed list of optional ObjectMeta entries and then the layer. HasRef
 * compares the given meta with each listed entry.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.IO;

namespace Metadata
{

    [Custom(10340)]
    public sealed class InvisibleFromAIDescriptor : ActionDescriptor, ILoadable
    {
        public int levelDifficultyMask;
        public bool invisible;
        public List<ObjectMeta> metaList;

        public InvisibleFromAIDescriptor()
        {
            this.levelDifficultyMask = -1;
            this.invisible = true;
            this.metaList = new List<ObjectMeta>();
        }

        public override void Load(IOctetsReader reader)
        {
            this.levelDifficultyMask = reader.ReadInt32();
            this.invisible = reader.ReadBoolean();
            int metaListCount = reader.ReadInt32();
            // The existing list is reused and cleared first, so repeated loads replace its
            // contents rather than append to them. A new list is allocated only when the field is
            // null.
            if (this.metaList == null)
            {
                this.metaList = new List<ObjectMeta>(metaListCount);
            }
            else
            {
                this.metaList.Clear();
            }
            for (int i = 0; i < metaListCount; i++)
            {
                this.metaList.Add(null);
                if (reader.ReadBoolean())
                {
                    this.metaList[i] = (ObjectMeta)MetaFactory.Create(10437);
                    this.metaList[i].Load(reader);
                }
            }
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10340;
        }

        public override int descType
        {
            get
            {
                return 25;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            for (int i = 0; i < this.metaList.Count; i++)
            {
                // Null slots left by absent entries are skipped, so Equals is never called on
                // null, and the first equal entry ends the search.
                if (this.metaList[i] != null && this.metaList[i].Equals(meta))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
