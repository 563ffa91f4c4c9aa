/*
 * Holds a target value with lower and upper bounds as three ints per template id, read as target,
 * minimum, maximum and then id.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class ExpeditionFCMatchTemplate : Template, ILoadable
	{
		// FCM目标值
		public int fcmatchTarget;

		// FCM下限
		public int fcmatchMin;

		// FCM上限
		public int fcmatchMax;

		public ExpeditionFCMatchTemplate() {}

		public override void Load(IOctetsReader reader)
		{
			fcmatchTarget = reader.ReadInt32();
			fcmatchMin = reader.ReadInt32();
			fcmatchMax = reader.ReadInt32();
			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.EXPEDITION_FC_MATCH_TEMPLATE;
		}
	}
}
