/*
 * A condition on a pet: its ID and whether it is the master's and fighting, followed by the
 * inherited fields.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class OnPetDescriptor : ConditionDescriptor, ILoadable
	{
		public OnPetDescriptor()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			this.petID = reader.ReadInt32();
			this.isMaster = reader.ReadBoolean();
			this.isFighting = reader.ReadBoolean();
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10454;
		}

		/// <summary>
		/// The pet is named by ID, not by a stage object, so no unit reference exists.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public int petID;

		public bool isMaster;

		public bool isFighting;
	}
}
