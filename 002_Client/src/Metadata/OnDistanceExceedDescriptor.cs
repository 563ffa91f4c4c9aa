/*
 * A distance condition between a monster object and a target object, each optional in the stream,
 * followed by a float distance and the inherited fields.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class OnDistanceExceedDescriptor : ConditionDescriptor, ILoadable
	{
		public OnDistanceExceedDescriptor()
		{
			this.monster = new ObjectData();
			this.target = new ObjectData();
		}

		/// <summary>
		/// A false presence flag keeps the ObjectData built by the constructor, so monster and
		/// target are never null after loading.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.monster = (ObjectData)MetaFactory.Create(10436);
				this.monster.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.target = (ObjectData)MetaFactory.Create(10436);
				this.target.Load(reader);
			}
			this.distance = reader.ReadSingle();
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10447;
		}

		/// <summary>
		/// Reports a reference if either the monster or the target refers to the unit.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return _HasRef(meta, stageTemplate, this.monster) || _HasRef(meta, stageTemplate, this.target);
		}

		public ObjectData monster;

		public ObjectData target;

		public float distance;
	}
}
