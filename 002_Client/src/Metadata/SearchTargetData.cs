/*
 * Target-search settings: a cooldown, two integer type filters, a self-view-field flag, a
 * distance, a height, a 0–1 angle and a dead-target flag. The constructor sets default values, and
 * Load overwrites every field from the reader in declaration order.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class SearchTargetData : ILoadable, IMetadata
	{
		public SearchTargetData()
		{
			this.searchCooldown = 1f;
			this.targetObjectFilteredTypes = 25;
			this.effectTargetTypes = 4;
			this.useSelfViewField = true;
			this.specifyDistance = 10f;
			this.specifyHeight = 10f;
			this.specifyAngle_0_1 = 1f;
			this.ignoreDeadTargets = true;
		}

		/// <summary>
		/// Sets each field assigned below back to the same value the constructor gives it, so that
		/// an instance can be reused.
		/// </summary>
		public void Clear()
		{
			this.searchCooldown = 1f;
			this.targetObjectFilteredTypes = 25;
			this.effectTargetTypes = 4;
			this.useSelfViewField = true;
			this.specifyDistance = 10f;
			this.specifyAngle_0_1 = 1f;
			this.ignoreDeadTargets = true;
		}

		/// <summary>
		/// The widths and order are float, int, int, bool, float, float, float, bool, and the
		/// writer must match them exactly or every later read shifts.
		/// </summary>
		public void Load(IOctetsReader reader)
		{
			this.searchCooldown = reader.ReadSingle();
			this.targetObjectFilteredTypes = reader.ReadInt32();
			this.effectTargetTypes = reader.ReadInt32();
			this.useSelfViewField = reader.ReadBoolean();
			this.specifyDistance = reader.ReadSingle();
			this.specifyHeight = reader.ReadSingle();
			this.specifyAngle_0_1 = reader.ReadSingle();
			this.ignoreDeadTargets = reader.ReadBoolean();
		}

		/// <summary>
		/// This type implements IMetadata directly instead of overriding a descriptor base class.
		/// </summary>
		public ushort GetMetadataType()
		{
			return 10612;
		}

		public float searchCooldown;

		public int targetObjectFilteredTypes;

		public int effectTargetTypes;

		public bool useSelfViewField;

		public float specifyDistance;

		public float specifyHeight;

		public float specifyAngle_0_1;

		public bool ignoreDeadTargets;
	}
}
