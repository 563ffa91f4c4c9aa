/*
 * Loads an array of loading tips. An Int32 count comes first, and each tip is preceded by a
 * presence flag. A tip whose flag is false stays null in tipsData, so anything that reads tipsData
 * has to skip nulls.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LoadingTipsConfig : Config, ILoadable
	{
			public LoadingTipsConfig.LoadingTipsData[] tipsData;
		public LoadingTipsConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			tipsData = new LoadingTipsConfig.LoadingTipsData[reader.ReadInt32()];
			for (int i=0; i<tipsData.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					// The entry is created through MetaFactory with the code that LoadingTipsData
					// reports for itself. It then reads level, ratio, tags and text in stream
					// order.
					tipsData[i] = (LoadingTipsConfig.LoadingTipsData)MetaFactory.Create(10365);
					tipsData[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10364;
		}
		
		public sealed class LoadingTipsData : IMetadata, ILoadable
		{
				public int level;
				public int ratio;
				public string tags;
				public LocaleText text;
			public LoadingTipsData()
			{
			}
			public void Load(IOctetsReader reader)
			{
				level = reader.ReadInt32();
				ratio = reader.ReadInt32();
				tags = reader.ReadString();
				text.text = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10365;
			}
		}
	}
}
