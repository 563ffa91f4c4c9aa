/*
 * Light-render action with an int index and a float smooth value that defaults to -1. It has type
 * code 10046 and descType 18, and it reports no stage object references.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class ApplyLightRenderDescriptor : ActionDescriptor, ILoadable
	{
		public int index;
		public float smooth;
		public ApplyLightRenderDescriptor()
		{
			this.smooth = -1f;
		}
		public override void Load(IOctetsReader reader)
		{
			this.index = reader.ReadInt32();
			this.smooth = reader.ReadSingle();
			// The inherited layer field is read last, after this class's own fields, matching the
			// stream layout.
			this.layer = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10046;
		}
		public override int descType
		{
			get
			{
				return 18;
			}
		}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}
	}
}
