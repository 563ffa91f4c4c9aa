/*
 * A condition on a named counter: flags for the kind of key, the key string, an op code and a
 * value, then the inherited fields.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class OnNamedCounterDescriptor : ConditionDescriptor, ILoadable
	{
		public OnNamedCounterDescriptor()
		{
			// op starts at 2 when no data has been loaded; Load overwrites it.
			this.op = 2;
		}

		public override void Load(IOctetsReader reader)
		{
			this.customKey = reader.ReadBoolean();
			this.localKey = reader.ReadBoolean();
			this.key = reader.ReadString();
			this.op = reader.ReadInt32();
			this.value = reader.ReadInt32();
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10452;
		}

		/// <summary>
		/// The counter is named by a string, not by a stage object, so no unit reference exists.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public bool customKey;

		public bool localKey;

		public string key;

		public int op;

		public int value;
	}
}
