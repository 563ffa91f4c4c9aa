/*
 * Action descriptor holding an enable flag (default true) and a gadget template id, loaded from
 * the reader with the layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class GadgetEnableChangeDescriptor : ActionDescriptor, ILoadable
	{
		public GadgetEnableChangeDescriptor()
		{
			this.enable = true;
		}

		public override int descType
		{
			get
			{
				return 127;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The order is enable flag, template id, layer. Load replaces the default flag with
			// the stored one.
			this.enable = reader.ReadBoolean();
			this.gadgetTemplateID = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10266;
		}

		public bool enable;

		public int gadgetTemplateID;
	}
}
