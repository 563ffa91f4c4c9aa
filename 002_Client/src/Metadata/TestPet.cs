/*
 * One test pet entry holding a pet template ID, level, quality and gradation, read as four Int32
 * values in that order.
 */
using Unique.IO;
using Lua;

namespace Metadata
{
    [Export ]
    public sealed class TestPet : ILoadable, IMetadata
    {
        public int  PetTemplateID;
        public int  Level;
        public int  Quality;
        public int  Gradation;

        public TestPet ()
        {
        }

        public void Load (IOctetsReader reader)
        {
            this.PetTemplateID = reader.ReadInt32 ();
            this.Level = reader.ReadInt32 ();
            this.Quality = reader.ReadInt32 ();
            this.Gradation = reader.ReadInt32 ();
        }

        public ushort GetMetadataType ()
        {
            return (ushort)MetadataType.Section_TestPet;
        }
    }
}
