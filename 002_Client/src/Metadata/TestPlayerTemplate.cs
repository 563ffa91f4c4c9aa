/*
 * Test player template wrapping one host-player config. When the presence flag in Load is false,
 * the default config created by the constructor is kept. The text and id are read after the
 * config.
 */
using Unique.IO;
using Lua;

namespace Metadata
{
    [Export ]
	public sealed class TestPlayerTemplate : DisplayInfoTemplate, ILoadable
	{
		public HostPlayerInfoConfig	player;

		public TestPlayerTemplate()
		{
            this.player = new HostPlayerInfoConfig(); 
		}

		public override void Load(IOctetsReader reader)
		{
            if ( reader.ReadBoolean() )
            {
                this.player = (HostPlayerInfoConfig)MetaFactory.Create( (ushort)MetadataType.Section_HostPlayerInfo );
                this.player.Load( reader );
            }
            this.text = reader.ReadString ();
			this.id = reader.ReadInt32 ();
		}

		public override ushort GetMetadataType()
		{
			return (ushort)MetadataType.Section_TestPlayer;
		}
	}
}
