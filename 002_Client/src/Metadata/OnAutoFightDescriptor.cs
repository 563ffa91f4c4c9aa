/*
 * A condition with no fields of its own; it loads only the inherited values and never references a
 * stage object.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class OnAutoFightDescriptor : ConditionDescriptor, ILoadable
	{
		public OnAutoFightDescriptor()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10443;
		}

		/// <summary>
		/// No object fields exist, so this condition never references a stage unit.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}
	}
}
