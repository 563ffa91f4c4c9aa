/*
 * Holds per-career lists of offsets for an animation config and converts them into an
 * AnimCareerMetaDataConfig.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Metadata;
namespace Anim
{
    [Serializable]
    public class AnimCareerConfig : AnimConfig
    {
        public static string fileName = "AnimCareerTemplate";
        public List<int> careerTypes = new List<int>();
        public List<Vector3> offSets = new List<Vector3>();
        public List<Vector3> female_offSets = new List<Vector3>();

        /// <summary>
        /// The three lists are handed over by reference, not copied, so later edits to either
        /// object's lists show up in the other.
        /// </summary>
        public Config ConvertToMetadata()
        {
            var metadata = new AnimCareerMetaDataConfig();
            metadata.careerTypes = careerTypes;
            metadata.offSets = offSets;
            metadata.female_offSets = female_offSets;
            return metadata;
        }
    }
}
