using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// Same layout and loading as the area condition, but tied to a pallet object, with its own
	/// type code.
	/// </summary>
	public sealed class OnPalletDescriptor : ConditionDescriptor, ILoadable
	{
		public OnPalletDescriptor()
		{
			this.palletObject = new ObjectData();
			this.targets = new List<ObjectData>();
		}

		/// <summary>
		/// An absent palletObject keeps its previous instance, and a target whose flag is false
		/// stays null in the list.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.palletObject = (ObjectData)MetaFactory.Create(10436);
				this.palletObject.Load(reader);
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
			this.anyOrAll = (Area_Any_Or_All)reader.ReadUInt16();
			this.inOrOut = (Area_In_Or_Out)reader.ReadUInt16();
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10453;
		}

		/// <summary>
		/// Only palletObject is checked; the targets list is not.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return _HasRef(meta, stageTemplate, this.palletObject);
		}

		public ObjectData palletObject;

		public List<ObjectData> targets;

		public Area_Any_Or_All anyOrAll;

		public Area_In_Or_Out inOrOut;
	}
}
