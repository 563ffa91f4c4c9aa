/*
 * Reads iapId, awardId, timeControllerId and timesByDay as Int32 values, then a description
 * string, and finally the template id. The stream has to follow exactly this order.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MicroFundTemplate : Template, ILoadable
	{
			public int iapId;
			public int awardId;
			public int timeControllerId;
			public int timesByDay;
			public string desc;
		public MicroFundTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			iapId = reader.ReadInt32();
			awardId = reader.ReadInt32();
			timeControllerId = reader.ReadInt32();
			timesByDay = reader.ReadInt32();
			desc = reader.ReadString();
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10404;
		}
	}
}
