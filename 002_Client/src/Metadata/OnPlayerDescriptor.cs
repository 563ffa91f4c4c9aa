/*
 * A condition on the player's gender code, followed by the inherited fields; it never references a
 * stage unit.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class OnPlayerDescriptor : ConditionDescriptor, ILoadable
	{
		public OnPlayerDescriptor()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			this.gender = reader.ReadInt32();
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10455;
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public int gender;
	}
}
