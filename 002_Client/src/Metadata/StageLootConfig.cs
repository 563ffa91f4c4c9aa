/*
 * Holds stage loot entries read from a length-prefixed array in which each entry sits behind a
 * presence flag, and looks up an entry's experience value by its id.
 */
using System;
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class StageLootConfig : Config, ILoadable
	{
		public StageLootConfig()
		{
			this.lootItem = new StageLootConfig.StageLootItem[0];
		}
		/// <summary>
		/// Scans the array in order and returns the exp of the first entry whose id matches; for
		/// example, ids [4, 9] with id 9 return the second entry's exp. With no match, it writes an
		/// error line and returns 0.
		/// </summary>
		public int GetStageExp(int id)
		{
			StageLootConfig.StageLootItem[] items = this.lootItem;
			for (int i = 0; i < items.Length; i++)
			{
				StageLootConfig.StageLootItem stageLootItem = items[i];
				if (stageLootItem.id == id)
				{
					return stageLootItem.exp;
				}
			}
			Console.Error.WriteLine(string.Format("Can't get StageLootConfig.\t{0}", id));
			return 0;
		}
		public override void Load(IOctetsReader reader)
		{
			this.lootItem = new StageLootConfig.StageLootItem[reader.ReadInt32()];
			for (int i = 0; i < this.lootItem.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.lootItem[i] = (MetaFactory.Create(10681) as StageLootConfig.StageLootItem);
					this.lootItem[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10680;
		}
		public StageLootConfig.StageLootItem[] lootItem;
		public sealed class StageLootItem : ILoadable, IMetadata
		{
			public StageLootItem()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.id = reader.ReadInt32();
				this.stageID = reader.ReadInt32();
				this.difficulty = reader.ReadInt32();
				this.exp = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10681;
			}
			public int id;
			public int stageID;
			public int difficulty;
			public int exp;
		}
	}
}
