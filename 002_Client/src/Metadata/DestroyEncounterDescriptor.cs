/*
 * Action descriptor with no fields of its own: Load reads only the inherited layer, and HasRef
 * reports no object references.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class DestroyEncounterDescriptor : ActionDescriptor, ILoadable
	{
		public DestroyEncounterDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 135;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10178;
		}
	}
}
