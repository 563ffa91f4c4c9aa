/*
 * Condition descriptor naming a tutorial by tutorialID, with a completed flag. Load reads these
 * two and then the inherited id, expectResult and completeWhenError; the order must match the
 * stream exactly or every later field shifts.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class OnTutorialDescriptor : ConditionDescriptor, ILoadable
    {
        public int tutorialID;

        public bool completed;

        public OnTutorialDescriptor()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            tutorialID = reader.ReadInt32();
            completed = reader.ReadBoolean();
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10464;
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
