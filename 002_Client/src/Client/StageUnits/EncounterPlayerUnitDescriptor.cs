/*
 * Descriptor for EncounterPlayerUnit. It reports the encounter-player subtype, and its _Create
 * makes a new EncounterPlayerUnitDescriptor.
 */
using Unique;
using UnityEngine;
using Client.Character;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class EncounterPlayerUnitDescriptor : PlayerUnitDescriptor
    {
        public EncounterPlayerUnitDescriptor()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.EncounterPlayerUnit; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new EncounterPlayerUnitDescriptor();
        }
        
    }
}
