/*
 * Stage achievement definition whose condition rows are nested AchievementData objects, loaded
 * from binary data. Load reads usage, a counted array of optional rows built through MetaFactory,
 * the path and flags, then the inherited text and id.
 */
using System.IO;
using Unique.IO;

namespace Metadata
{
	public sealed class StageAchievementTemplate : DisplayInfoTemplate, ILoadable
	{
		/// <summary>
		/// One condition row, created by MetaFactory.Create with the same code its GetMetadataType
		/// returns.
		/// </summary>
		public sealed class AchievementData : IMetadata, ILoadable
		{
			public int id;

			public int type;

			public int param;

			public int total;

			public AchievementData()
			{
			}

			public void Load(IOctetsReader reader)
			{
				this.id = reader.ReadInt32();
				this.type = reader.ReadInt32();
				this.param = reader.ReadInt32();
				this.total = reader.ReadInt32();
			}

			public ushort GetMetadataType()
			{
				return 10675;
			}
		}

		/// <summary>
		/// Counts every slot in datas, including null ones.
		/// </summary>
		public int Length
		{
			get
			{
				return this.datas.Length;
			}
		}

		public int usage;

		/// <summary>
		/// A single null slot until Load replaces the array.
		/// </summary>
		public StageAchievementTemplate.AchievementData[] datas = new StageAchievementTemplate.AchievementData[1];

		public string expression;

		public string titleMarkPath;

		public bool finishState;

		public bool requireVictory = true;

		public bool warningAtSuccess;

		public bool warningAtFail;

		public bool isShowProgress;

		public StageAchievementTemplate()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			this.usage = reader.ReadInt32();
			this.datas = new StageAchievementTemplate.AchievementData[reader.ReadInt32()];
			for (int i = 0; i < this.datas.Length; i++)
			{
				// A false flag leaves that slot null, so datas can contain gaps.
				if (reader.ReadBoolean())
				{
					this.datas[i] = (StageAchievementTemplate.AchievementData)MetaFactory.Create(10675);
					this.datas[i].Load(reader);
				}
			}
			this.expression = reader.ReadString();
			this.titleMarkPath = reader.ReadString();
			this.finishState = reader.ReadBoolean();
			this.requireVictory = reader.ReadBoolean();
			this.warningAtSuccess = reader.ReadBoolean();
			this.warningAtFail = reader.ReadBoolean();
			this.isShowProgress = reader.ReadBoolean();
			// text and id are inherited and come last in the data.
			this.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10674;
		}
	}
}
