/*
 * Holds sound-effect groups keyed by group name, starting with an empty dictionary.
 */
using System.Collections.Generic;

namespace Unique.Audio
{
    public class SceneSFXDataMap
    {
        public Dictionary<string, SceneSFXData> SFXDataMap;

        public SceneSFXDataMap()
        {
            SFXDataMap = new Dictionary<string, SceneSFXData>();
        }
    }
}
