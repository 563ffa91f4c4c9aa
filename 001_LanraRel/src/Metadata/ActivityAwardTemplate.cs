/*
 * Award row tied to a stage and a score range, loaded from binary data; Load reads the four own
 * fields first and the inherited id last, so the order must match the data.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class ActivityAwardTemplate : Template, ILoadable
	{
		public int stage_id;

		public int scorePoint_min;

		public int scorePoint_max;

		public int award_id;

		public ActivityAwardTemplate()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			this.stage_id = reader.ReadInt32();
			this.scorePoint_min = reader.ReadInt32();
			this.scorePoint_max = reader.ReadInt32();
			this.award_id = reader.ReadInt32();
			this.id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10005;
		}
	}
}
