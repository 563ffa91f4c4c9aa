/*
 * Action descriptor whose single flag selects appearing or leaving, read together with the base
 * layer; it refers to no stage unit.
 */
using Unique.IO;
using Metadata;

namespace Metadata
{
	public sealed class SwitchAudio2BossStateDescriptor : ActionDescriptor, ILoadable
	{
		//出场还是退场
		public bool appear = true;
					
		public SwitchAudio2BossStateDescriptor()
		{
		}
	
		public override void Load(IOctetsReader reader)
		{
			// appear is read before layer; swapping them would misread the stream.
			this.appear = reader.ReadBoolean();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10700;
		}

		public override int descType
		{
			get
			{
				return 15;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}
	}
}
