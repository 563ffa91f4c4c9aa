/*
 * Provides randomized login queue values from a config that is fetched from MetadataManager on
 * every call. Fixed fallbacks are used when the config is missing or its bounds are not positive.
 * RandomQueuingTime and RandomRank each draw between a pair of configured bounds. GetNextFrequency
 * looks up a frequency by matching a time against the loaded ranges. Load fills the bounds and an
 * array of frequency entries, each preceded by a presence flag.
 */
using System;
using Unique;
using Unique.Collections;
using Unique.IO;
using Metadata;

namespace Metadata
{
	public sealed class LoginQueuingConfig : Config, ILoadable
	{
		
		public static int RandomQueuingTime()
		{
			LoginQueuingConfig config = MetadataManager.Instance.GetConfig<LoginQueuingConfig>();
			// If either bound is zero or negative, 2700 is returned. Max and Min let the two
			// bounds be configured in either order. Random.Next excludes its upper bound, so
			// bounds 10 and 30 give 10 through 29, and equal bounds always give that value.
			if(config != null && config.time_max > 0 && config.time_min > 0)
			{
				int max = Math.Max(config.time_max, config.time_min);
				int min = Math.Min(config.time_max, config.time_min);
				System.Random random = new System.Random();
				return random.Next(min, max);
			}
			return 2700;
		}
		
		public static int RandomRank()
		{
			LoginQueuingConfig config = MetadataManager.Instance.GetConfig<LoginQueuingConfig>();
			// This follows the same rule as RandomQueuingTime, with 600 as the fallback value.
			if(config != null && config.rank_max > 0 && config.rank_min > 0)
			{
				int max = Math.Max(config.rank_max, config.rank_min);
				int min = Math.Min(config.rank_max, config.rank_min);
				System.Random random = new System.Random();
				return random.Next(min, max);
			}
			return 600;
		}
		
		public static int GetNextFrequency(float currentTime = 0)
		{
			int result = 20;
			LoginQueuingConfig config = MetadataManager.Instance.GetConfig<LoginQueuingConfig>();
			if(config != null && config.frequencyConfig != null)
			{
				// Every entry is checked and the last one whose inclusive range contains
				// currentTime wins. For time 5 with ranges 0–10 and 5–8, the second entry's
				// frequency is returned. With no match, or with no config, the result stays 20.
				for(int i = 0; i < config.frequencyConfig.Length; ++i)
				{
					RequestFrequency data = config.frequencyConfig[i];
					if(data != null && data.time_min <= currentTime && data.time_max >= currentTime)
					{
						result =  data.frequency;
					}
				}
			}
			return result;
		}
		
			public int time_min;
			public int time_max;
			public int rank_min;
			public int rank_max;
			public LoginQueuingConfig.RequestFrequency[] frequencyConfig;
		public LoginQueuingConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			time_min = reader.ReadInt32();
			time_max = reader.ReadInt32();
			rank_min = reader.ReadInt32();
			rank_max = reader.ReadInt32();
			frequencyConfig = new LoginQueuingConfig.RequestFrequency[reader.ReadInt32()];
			for (int i=0; i<frequencyConfig.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					frequencyConfig[i] = (LoginQueuingConfig.RequestFrequency)MetaFactory.Create(10369);
					frequencyConfig[i].Load(reader);
				}
			}
		}
		
		public override ushort GetMetadataType()
		{
			return 10368;
		}
		
		public sealed class RequestFrequency : IMetadata, ILoadable
		{
				public int time_min;
				public int time_max;
				public int frequency;
			public RequestFrequency()
			{
			}
			public void Load(IOctetsReader reader)
			{
				time_min = reader.ReadInt32();
				time_max = reader.ReadInt32();
				frequency = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10369;
			}
		}
	}
}
