/*
 * A condition on objects being inside or outside an area, with an any-or-all mode and a list of
 * target objects. Load fills it from a stream in which each object is preceded by a presence flag.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
	public sealed class OnAreaDescriptor : ConditionDescriptor, ILoadable
	{
		public OnAreaDescriptor()
		{
			this.areaObject = new ObjectData();
			this.targets = new List<ObjectData>();
		}

		/// <summary>
		/// An absent areaObject keeps the instance that was already there. A target whose flag is
		/// false stays null in the list, so the list length always equals the read count. The
		/// inherited id, expectResult and completeWhenError are read last.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.areaObject = (ObjectData)MetaFactory.Create(10436);
				this.areaObject.Load(reader);
			}
			int count = reader.ReadInt32();
			if (this.targets == null)
			{
				this.targets = new List<ObjectData>(count);
			}
			else
			{
				this.targets.Clear();
			}
			for (int i = 0; i < count; i++)
			{
				this.targets.Add(null);
				if (reader.ReadBoolean())
				{
					this.targets[i] = (ObjectData)MetaFactory.Create(10436);
					this.targets[i].Load(reader);
				}
			}
			this.any_or_all = (Area_Any_Or_All)reader.ReadUInt16();
			this.in_or_out = (Area_In_Or_Out)reader.ReadUInt16();
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10440;
		}

		/// <summary>
		/// Only areaObject is checked for a reference; the targets list is not.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return _HasRef(meta, stageTemplate, this.areaObject);
		}

		public ObjectData areaObject;

		public List<ObjectData> targets;

		public Area_Any_Or_All any_or_all;

		public Area_In_Or_Out in_or_out;
	}
}
