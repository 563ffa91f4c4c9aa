/*
 * A list of test pets read from metadata. Load reads a count and then, for each slot, a presence
 * flag; a false flag leaves that slot null. The text and id follow the pets.
 */
using Unique.IO;
using Lua;

namespace Metadata
{
    [Export ]
	public sealed class TestPetsTemplate : DisplayInfoTemplate, ILoadable
	{
		public TestPet[]	pets;

		/// <summary>
		/// Starts with an empty array, so a template that is never loaded reports zero pets.
		/// </summary>
		public TestPetsTemplate()
		{
            this.pets = new TestPet[0];
		}

		public override void Load(IOctetsReader reader)
		{
			this.pets = new TestPet[ reader.ReadInt32 () ];
            for ( int i = 0; i < this.pets.Length; i++)
            {
                if ( reader.ReadBoolean() )
                {
                    this.pets[ i ] = (TestPet)MetaFactory.Create( (ushort)MetadataType.Section_TestPet );
                    this.pets[ i ].Load( reader );
                }
            }
            this.text = reader.ReadString ();
			this.id = reader.ReadInt32 ();
		}

		public override ushort GetMetadataType()
		{
			return (ushort)MetadataType.Section_TestPetsTemplate;
		}
	}
}
