/*
 * Action descriptor carrying an integer timer command and a float parameter, loaded in that order
 * and followed by the layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class ControlStageTimerDescriptor : ActionDescriptor, ILoadable
	{
		public ControlStageTimerDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 124;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The command is stored exactly as read and is not interpreted here.
			this.command = reader.ReadInt32();
			this.parameter = reader.ReadSingle();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10152;
		}

		public int command;

		public float parameter;
	}
}
