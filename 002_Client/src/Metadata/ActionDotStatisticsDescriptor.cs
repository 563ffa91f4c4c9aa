/*
 * Action descriptor that reads an integer code and then the layer from the reader; it references
 * no stage objects, so HasRef returns false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class ActionDotStatisticsDescriptor : ActionDescriptor, ILoadable
	{
		public ActionDotStatisticsDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 139;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The order is fixed, code first and then layer, so the writer must emit them in this
			// sequence.
			this.code = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10002;
		}

		public int code;
	}
}
