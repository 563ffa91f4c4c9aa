/*
 * A named group of sound-effect placements; the list starts empty so readers can append directly.
 */
using System;
using System.Collections.Generic;

namespace Unique.Audio
{
    public class SceneSFXData
    {
        public String Name;
        public List<SceneSFXObjectData> SFXs;

        public SceneSFXData()
        {
            SFXs = new List<SceneSFXObjectData>();
        }
    }
}
