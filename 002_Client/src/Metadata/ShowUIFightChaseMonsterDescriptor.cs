/*
 * Action descriptor holding a monster count, read from the reader before the layer; it references
 * no stage objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class ShowUIFightChaseMonsterDescriptor : ActionDescriptor, ILoadable
	{
		public ShowUIFightChaseMonsterDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 137;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// monsterCount has no default and is zero until Load assigns it.
			this.monsterCount = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10628;
		}

		public int monsterCount;
	}
}
