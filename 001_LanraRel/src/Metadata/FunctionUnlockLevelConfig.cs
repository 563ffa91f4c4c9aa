/*
 * Holds a table of function-id to unlock-level pairs read from an IOctetsReader, and answers
 * lookups by a linear scan of that table.
 */
using System;


namespace Metadata
{
	public sealed class FunctionUnlockLevelConfig : Config, ILoadable
	{
		/// <summary>
		/// Starts as an empty array, so a lookup made before Load logs and returns -1 instead of
		/// failing.
		/// </summary>
		public FunctionUnlockLevelConfig.ConfigItem[] configs = new FunctionUnlockLevelConfig.ConfigItem[0];

		public FunctionUnlockLevelConfig()
		{
		}

		/// <summary>
		/// Returns the first matching entry and skips null slots, so with duplicate ids the earlier
		/// one wins. With entries {5,10} and {7,20}, id 7 gives 20. Id 9 writes to standard error
		/// and gives -1, which callers must treat as "not found".
		/// </summary>
		public int GetFunctionUnlockLevel(int id)
		{
			if (this.configs != null)
			{
				foreach (FunctionUnlockLevelConfig.ConfigItem configItem in this.configs)
				{
					if (configItem != null && configItem.function_id == id)
					{
						return configItem.unlock_level;
					}
				}
			}
			Console.Error.WriteLine("GetConfigItem: invalid function_id = {0}.", new object[]
			{
				id
			});
			return -1;
		}

		public override void Load(Unique.IO.IOctetsReader reader)
		{
			// Load replaces the whole array with one sized by the stream's count. Slots whose
			// presence flag is false stay null, which the lookup tolerates.
			this.configs = new FunctionUnlockLevelConfig.ConfigItem[reader.ReadInt32()];
			for (int i = 0; i < this.configs.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.configs[i] = (FunctionUnlockLevelConfig.ConfigItem)MetaFactory.Create(10263);
					this.configs[i].Load(reader);
				}
			}
		}

		public override ushort GetMetadataType()
		{
			return 10262;
		}

		public sealed class ConfigItem : IMetadata, ILoadable
		{
			public int function_id;

			public int unlock_level;

			public ConfigItem()
			{
			}

			public void Load(Unique.IO.IOctetsReader reader)
			{
				this.function_id = reader.ReadInt32();
				this.unlock_level = reader.ReadInt32();
			}

			public ushort GetMetadataType()
			{
				return 10263;
			}
		}
	}
}
