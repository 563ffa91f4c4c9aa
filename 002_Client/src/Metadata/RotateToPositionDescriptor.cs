/*
 * Action descriptor holding a target position, a self-space flag and an optional RandomSingle
 * time, read from the reader with the layer; HasRef is always false.
 */
using System.IO;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class RotateToPositionDescriptor : ActionDescriptor, ILoadable
	{
		public RotateToPositionDescriptor()
		{
			this.time = new RandomSingle();
		}

		public override int descType
		{
			get
			{
				return 76;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			this.position = reader.ReadVector3();
			this.selfSpace = reader.ReadBoolean();
			// A presence flag guards the time value. When the flag is false, the RandomSingle
			// created by the constructor is kept.
			if (reader.ReadBoolean())
			{
				this.time = (MetaFactory.Create(10577) as RandomSingle);
				this.time.Load(reader);
			}
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10603;
		}

		public Vector3 position;

		public bool selfSpace;

		public RandomSingle time;
	}
}
