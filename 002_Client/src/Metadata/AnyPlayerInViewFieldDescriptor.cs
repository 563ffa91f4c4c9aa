/*
 * Condition descriptor that reads an optional monster reference, a self-view flag, a distance and
 * a 0–1 angle, then the inherited condition fields, from the reader. HasRef checks only the
 * monster reference.
 */
using System.IO;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class AnyPlayerInViewFieldDescriptor : ConditionDescriptor, ILoadable
	{
		public AnyPlayerInViewFieldDescriptor()
		{
			this.monster = new ObjectData();
			this.useSelf = true;
			this.specifyDistance = 10f;
			this.specifyAngle_0_1 = 1f;
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return this._HasRef(meta, stageTemplate, this.monster);
		}

		public override void Load(IOctetsReader reader)
		{
			// A leading boolean marks whether a monster object follows. When it is false, nothing
			// is read for it and the ObjectData built by the constructor stays in place.
			if (reader.ReadBoolean())
			{
				// The factory builds the object by type id, and the object then reads its own
				// fields from the same reader.
				this.monster = (MetaFactory.Create(10436) as ObjectData);
				this.monster.Load(reader);
			}
			this.useSelf = reader.ReadBoolean();
			this.specifyDistance = reader.ReadSingle();
			this.specifyAngle_0_1 = reader.ReadSingle();
			// id, expectResult and completeWhenError come last, after this type's own fields.
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10043;
		}

		public ObjectData monster;

		public bool useSelf;

		public float specifyDistance;

		public float specifyAngle_0_1;
	}
}
