/*
 * Reads an image atlas path and then a sprite name from a stream. UILevelParamConfig fills its
 * attributes array with these entries.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LevelAttribute : IMetadata, ILoadable
	{
			public string image_atlas_path;
			public string image_sprite_name;
		public LevelAttribute()
		{
		}
		public void Load(IOctetsReader reader)
		{
			image_atlas_path = reader.ReadString();
			image_sprite_name = reader.ReadString();
		}
		public ushort GetMetadataType()
		{
			return 10353;
		}
	}
}
