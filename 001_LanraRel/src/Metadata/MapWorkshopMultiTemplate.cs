/*
 * Holds per-template difficulty multipliers. Each template optionally has one item listing
 * Difficulty records: a difficulty number plus attack, armor and hp multipliers. GetDifficultyItem
 * finds a record by template id and difficulty number through the template table. It fetches that
 * table from MetadataManager and keeps it in a static field.
 */
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class MapWorkshopMultiTemplate : Template, ILoadable
{
	public sealed class Difficulty : IMetadata, ILoadable
	{
		public int diff;
		public float attack;
		public float armor;
		public float hp;

		/// <summary>
		/// These defaults (difficulty 1, multipliers 1.0) are what GetDifficultyItem returns when
		/// no record matches.
		/// </summary>
		public Difficulty()
		{
			diff = 1;
			attack = armor = hp = 1.0f;
		}

		public void Load(IOctetsReader reader)
		{
			this.diff = reader.ReadInt32();
			this.attack = reader.ReadSingle();
			this.armor = reader.ReadSingle();
			this.hp = reader.ReadSingle();
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.MapWorkshopMulitDifficulty;
		}
	}

	public sealed class MapWorkshopMultiItem : IMetadata, ILoadable
	{
		public Difficulty[] Difficulties;

		public void Load(IOctetsReader reader)
		{
			// Reads a count, then one Boolean flag per slot. Slots whose flag is false stay null,
			// which is why the lookup checks d for null.
			Difficulties = new Difficulty[reader.ReadInt32()];
			for (int i = 0; i < Difficulties.Length; ++i)
			{
				if (reader.ReadBoolean())
				{
					Difficulties[i] = (Difficulty)MetaFactory.Create(MetaDataTableType.MapWorkshopMulitDifficulty);
					Difficulties[i].Load(reader);
				}
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.MapWorkshopMulitMapWorkshopMultiItem;
		}
	}

	public MapWorkshopMultiItem mapWorkshopMultiItem;

	static TemplateTable _templateTable;

	/// <summary>
	/// Finds the template whose id equals level, then returns the first non-null Difficulty whose
	/// diff equals difficulty. If nothing matches, it returns a new Difficulty with diff 1 and all
	/// multipliers 1.0, so callers never receive null.
	/// </summary>
	public static Difficulty GetDifficultyItem(int level, int difficulty)
	{
		// The table is fetched only while the cache is null. A null result is retried on the next
		// call, while a non-null table is reused for every later call.
		if(_templateTable == null)
		{
			_templateTable = MetadataManager.Instance.GetTemplateTable<MapWorkshopMultiTemplate>(false);
		}

		if(_templateTable != null)
		{
			foreach(var pair in _templateTable)
			{
				MapWorkshopMultiTemplate t = pair.Value as MapWorkshopMultiTemplate;
				if(t != null)
				{
					if(t.id == level && t.mapWorkshopMultiItem != null)
					{
						// Skipped if the template had no item, since mapWorkshopMultiItem stays
						// null when its flag was false.
						foreach(Difficulty d in t.mapWorkshopMultiItem.Difficulties)
						{
							if(d != null && d.diff == difficulty)
							{
								return d;
							}
						}
					}
				}
			}
		}

		return new Difficulty();
	}

	public override void Load(IOctetsReader reader)
	{
		// A false flag leaves mapWorkshopMultiItem null. The id is read after it in either case.
		if (reader.ReadBoolean())
		{
			mapWorkshopMultiItem = (MapWorkshopMultiItem)MetaFactory.Create(MetaDataTableType.MapWorkshopMulitMapWorkshopMultiItem);
			mapWorkshopMultiItem.Load(reader);
		}

		this.id = reader.ReadInt32();
	}

	public override ushort GetMetadataType()
	{
		return MetaDataTableType.MapWorkshopMulTemplate;
	}
}

}
