/*
 * Holds one tower storey's values and loads them from a stream. A static lookup finds a storey by
 * id in the template table.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapTowerStoreyTemplate : Template, ILoadable
	{
		/// <summary>
		/// The table is cached the first time a lookup runs. While MetadataManager returns null,
		/// the cache stays null and the table is requested again on the next call.
		/// </summary>
		private static TemplateTable _templateTable;
		/// <summary>
		/// Scans every template in order and returns the first one whose id equals storey. If
		/// nothing matches, or no table exists, it returns a new default instance instead of null.
		/// Callers therefore receive zeroed numbers and null strings rather than having to check
		/// for null.
		/// </summary>
		public static MapTowerStoreyTemplate GetMapTowerStoreyItem( int storey )
		{
			if(_templateTable == null)
			{
				_templateTable = MetadataManager.Instance.GetTemplateTable<MapTowerStoreyTemplate>();
			}
			if(_templateTable != null)
			{
				SortedTable<int, Template>.Enumerator e = _templateTable.GetEnumerator ();
				while(e.MoveNext ())
				{
					MapTowerStoreyTemplate template = e.Current.Value as MapTowerStoreyTemplate;
					if(template != null && template.id == storey)
					{
						return template;
					}
				}
			}
			return new MapTowerStoreyTemplate();
		}
			public bool isKeyNode;
			public bool isShowAward;
			public int luck;
			public int stageId;
			public int lowItemId;
			public int highItemId;
			public int requiredPower;
			public int recommendPower;
			public int limitLevel;
			public string background;
			public LocaleText name;
			public LocaleText description;
			public int monsterLevel;
			public float attack;
			public float armor;
			public float hp;
			public int randomAffixesCount;
			/// <summary>
			/// The field starts as an empty array, so it is not null before Load runs.
			/// </summary>
			public int[] fixedAffixes = new int[0];
			public int elements_fire;
			public int elements_ice;
			public int elements_lightning;
			public int elements_main_element;
		public MapTowerStoreyTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			isKeyNode = reader.ReadBoolean();
			isShowAward = reader.ReadBoolean();
			luck = reader.ReadInt32();
			stageId = reader.ReadInt32();
			lowItemId = reader.ReadInt32();
			highItemId = reader.ReadInt32();
			requiredPower = reader.ReadInt32();
			recommendPower = reader.ReadInt32();
			limitLevel = reader.ReadInt32();
			background = reader.ReadString();
			name.text = reader.ReadString();
			description.text = reader.ReadString();
			monsterLevel = reader.ReadInt32();
			attack = reader.ReadSingle();
			armor = reader.ReadSingle();
			hp = reader.ReadSingle();
			randomAffixesCount = reader.ReadInt32();
			// The stream order differs from the order the fields are declared in. The four element
			// values are read before fixedAffixes.
			elements_fire = reader.ReadInt32();
			elements_ice = reader.ReadInt32();
			elements_lightning = reader.ReadInt32();
			elements_main_element = reader.ReadInt32();
			// fixedAffixes is an Int32 count followed by that many Int32 values, with no presence
			// flags. The template id comes after it.
			fixedAffixes = new int[reader.ReadInt32()];
			for (int i=0; i<fixedAffixes.Length; i++)
			{
				fixedAffixes[i] = reader.ReadInt32();
			}
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10380;
		}
	}
}
