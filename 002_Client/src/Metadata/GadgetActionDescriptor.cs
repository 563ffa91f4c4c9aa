/*
 * Action descriptor naming a gadget template and a target state for it, read from the reader with
 * the layer; it holds no object references.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class GadgetActionDescriptor : ActionDescriptor, ILoadable
	{
		public GadgetActionDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 125;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The target state is read before the template id, so the writer must emit them in
			// this order.
			this.targetState = reader.ReadInt32();
			this.gadgetTemplateID = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10264;
		}

		public int targetState;

		public int gadgetTemplateID;
	}
}
