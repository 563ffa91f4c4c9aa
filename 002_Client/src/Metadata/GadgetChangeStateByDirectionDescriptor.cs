/*
 * Action descriptor holding a direction flag (default forward) and a gadget template id, loaded
 * with the layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class GadgetChangeStateByDirectionDescriptor : ActionDescriptor, ILoadable
	{
		public GadgetChangeStateByDirectionDescriptor()
		{
			this.forward = true;
		}

		public override int descType
		{
			get
			{
				return 126;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The stored flag replaces the constructor's default of true. The order is flag,
			// template id, layer.
			this.forward = reader.ReadBoolean();
			this.gadgetTemplateID = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10265;
		}

		public bool forward;

		public int gadgetTemplateID;
	}
}
