/*
 * Loads guide path data. A list object holds show and hide times and a list of paths, and each
 * path is an id plus a list of point indices. GuidePathListMetadata.Load builds each present path
 * through MetaFactory and then has it load its own indices from the same reader. Together the two
 * Load methods consume one continuous record.
 */
using Unique.IO;
using static Unique.MathUtility;
using System.Collections.Generic;
using UnityEngine;

namespace Metadata
{
    public sealed class GuidePathListMetadata : ILoadable, IMetadata
    {
        public float showTime;
        public float hideTime;

        public List<GuidePathMetadata> pathList;

        public GuidePathListMetadata()
        {
            // showTime starts at 100 and hideTime at 0 until Load replaces them.
            showTime = 100f;
            pathList = new List<GuidePathMetadata>();
        }

        #region implement of iloadable

        public void Load(IOctetsReader reader)
        {
            showTime = reader.ReadSingle();
            hideTime = reader.ReadSingle();
            // The path list is cleared and refilled. Each entry has a presence flag, and entries
            // whose flag is false stay null, so pathList can contain null slots.
            int pathListCount = reader.ReadInt32();
            if (pathList == null)
            {
                pathList = new List<GuidePathMetadata>(pathListCount);
            }
            else
            {
                pathList.Clear();
            }
            for(int i = 0; i < pathListCount; i++)
            {
                pathList.Add(default(GuidePathMetadata));
                if (reader.ReadBoolean())
                {
                    pathList[i] = MetaFactory.Create((ushort)(MetadataType.MetaType_GuidePath)) as GuidePathMetadata;
                    pathList[i].Load(reader);
                }
            }
        }

        #endregion

        #region iloadable implementation

        public ushort GetMetadataType()
        {
            return 10301;
        }

        #endregion
    }

    public sealed class GuidePathMetadata : ILoadable, IMetadata
    {
        public int pathID;
        public List<int> pointIndexList;

        public GuidePathMetadata()
        {
            pointIndexList = new List<int>();
        }

        public void Load(IOctetsReader reader)
        {
            pathID = reader.ReadInt32();
            // Point indices are plain ints with no presence flags; for example, count 3 reads
            // exactly three ints. A count of zero or less leaves an existing list empty.
            int pointIndexListCount = reader.ReadInt32();
            if(pointIndexList == null)
            {
                pointIndexList = new List<int>(pointIndexListCount);
            }
            else
            {
                pointIndexList.Clear();
            }
            for(int i = 0; i < pointIndexListCount; i++)
            {
                pointIndexList.Add(default(int));
                pointIndexList[i] = reader.ReadInt32();
            }
        }

        #region iloadable implementation

        public ushort GetMetadataType()
        {
            return 10302;
        }

        #endregion
    }
}
