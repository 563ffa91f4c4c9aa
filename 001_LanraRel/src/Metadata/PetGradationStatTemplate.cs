/*
 * Reads a count-prefixed list of PetGradationStatUp entries into gradation, then the id. Each
 * entry sits behind a presence flag and is loaded by its own class, built with code 10503.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetGradationStatTemplate : Template, ILoadable
    {
        public List<PetGradationStatUp> gradation = new List<PetGradationStatUp>(20);

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (gradation == null)
            gradation = new List<PetGradationStatUp>(count);
            else
            gradation.Clear();
            for (int i = 0; i < count; i++)
            {
                // Each present entry reads two nested StatUp lists before the next flag, so the
                // stream position depends on every nested count.
                gradation.Add(default(PetGradationStatUp));
                if (reader.ReadBoolean())
                {
                    gradation[i] = MetaFactory.Create(10503) as PetGradationStatUp;
                    gradation[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10502;
        }
    }
}
