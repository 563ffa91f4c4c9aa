/*
 * Action descriptor for rotating toward a character. It reads a context flag, a target filter
 * strategy, an optional target ObjectData, optional time and speed RandomSingle values and a
 * y-axis-only flag, then the layer. HasRef checks only the target reference.
 */
using System.IO;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class RotateToCharacterDurationDescriptor : ActionDescriptor, ILoadable
	{
		public RotateToCharacterDurationDescriptor()
		{
			this.time = new RandomSingle();
			this.speed = new RandomSingle();
		}

		public override int descType
		{
			get
			{
				return 78;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return this._HasRef(meta, stageTemplate, this.target);
		}

		public override void Load(IOctetsReader reader)
		{
			this.useContext = reader.ReadBoolean();
			this.targetFilterStrategy = reader.ReadInt32();
			// Each nested object is preceded by a presence flag. When the flag is false nothing is
			// read for that object and the field keeps its earlier value: null for target, or the
			// constructor's RandomSingle for time and speed.
			if (reader.ReadBoolean())
			{
				this.target = (MetaFactory.Create(10436) as ObjectData);
				this.target.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				// The factory builds a RandomSingle by type id, and it then reads its own fields
				// from the same reader.
				this.time = (MetaFactory.Create(10577) as RandomSingle);
				this.time.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.speed = (MetaFactory.Create(10577) as RandomSingle);
				this.speed.Load(reader);
			}
			this.yAxisOnly = reader.ReadBoolean();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10602;
		}

		public bool useContext;

		public int targetFilterStrategy;

		public ObjectData target;

		public RandomSingle time;

		public RandomSingle speed;

		public bool yAxisOnly;
	}
}
