/*
 * Action descriptor with an integer index and a ChaseMonsterStatus, read from the reader with the
 * layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class UpdateUIFightChaseMonsterDescriptor : ActionDescriptor, ILoadable
	{
		public UpdateUIFightChaseMonsterDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 140;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			this.index = reader.ReadInt32();
			// The status is stored as a 16-bit unsigned value and cast to the enum, between the
			// index and the layer.
			this.status = (ChaseMonsterStatus)reader.ReadUInt16();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10766;
		}

		public int index;

		public ChaseMonsterStatus status;
	}
}
