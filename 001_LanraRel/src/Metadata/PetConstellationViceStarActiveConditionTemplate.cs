/*
 * Reads a count-prefixed list of ViceStarActiveCondition pairs into position_condition, then the
 * id last. Each pair sits behind a presence flag and is built through MetaFactory with code 10768.
 * A reused list is cleared first, so no entries survive from an earlier load.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetConstellationViceStarActiveConditionTemplate : Template, ILoadable
    {
        public List<ViceStarActiveCondition> position_condition = new List<ViceStarActiveCondition>();

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (position_condition == null)
            position_condition = new List<ViceStarActiveCondition>(count);
            else
            position_condition.Clear();
            for (int i = 0; i < count; i++)
            {
                // For example, count 3 with flags true, false, true gives [condition, null,
                // condition], so code that reads position_condition has to allow null slots.
                position_condition.Add(default(ViceStarActiveCondition));
                if (reader.ReadBoolean())
                {
                    position_condition[i] = MetaFactory.Create(10768) as ViceStarActiveCondition;
                    position_condition[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10494;
        }
    }
}
