/*
 * Loads a list of UI opener entries, each made of a name, a UI path and an open-function string,
 * read in that order.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LuaUIOpenersConfig : Config, ILoadable
	{
			/// <summary>
			/// The field starts as an empty array, so it is not null before Load runs. Load
			/// replaces the array, and any entry whose presence flag is false stays null.
			/// </summary>
			public LuaUIOpenersConfig.LuaUIOpenerConfigItem[] items = new LuaUIOpenersConfig.LuaUIOpenerConfigItem[0];
		public LuaUIOpenersConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			items = new LuaUIOpenersConfig.LuaUIOpenerConfigItem[reader.ReadInt32()];
			for (int i=0; i<items.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					items[i] = (LuaUIOpenersConfig.LuaUIOpenerConfigItem)MetaFactory.Create(10372);
					items[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10371;
		}
		
		public sealed class LuaUIOpenerConfigItem : IMetadata, ILoadable
		{
				public string name;
				public string uiPath;
				public string openFunction;
			public LuaUIOpenerConfigItem()
			{
			}
			public void Load(IOctetsReader reader)
			{
				name = reader.ReadString();
				uiPath = reader.ReadString();
				openFunction = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10372;
			}
		}
	}
}
