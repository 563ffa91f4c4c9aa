/*
 * Describes a daily activity stage: the entry item, a reward texture, a list of difficulties and
 * VIP extra-completion entries. Each difficulty carries its own unlock and sweep requirements, an
 * award id and a per-VIP-level award list. Load reads the outer fields, then the difficulties
 * (each reading its VIP awards), then the VIP extras, and the id last. Every nested object array
 * is read as a count followed by a presence flag for each slot.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class DailyActivityStageTemplate : Template, ILoadable
	{
		/// <summary>
		/// Pairs a VIP level with an award id, read as two ints in that order.
		/// </summary>
		public sealed class DailyActivityStageVipAward : IMetadata, ILoadable
		{
			// Vip等级
			public int vipLevel;

			// ID
			public int awardId;

			public DailyActivityStageVipAward() {}

			public void Load(IOctetsReader reader)
			{
				vipLevel = reader.ReadInt32();

				awardId = reader.ReadInt32();
			}

			public ushort GetMetadataType()
			{
				return METADATA_TYPES.DAILY_ACTIVITY_STAGE_TEMPLATE_VIP_AWARD;
			}
		}

		/// <summary>
		/// Pairs a VIP level with a count of extra completion rewards.
		/// </summary>
		public sealed class DailyActivityStageVipExtra : IMetadata, ILoadable
		{
			// Vip等级
			public int vipLevel;

			// 额外完成奖励次数
			public int awardExtra;

			public DailyActivityStageVipExtra() {}

			public void Load(IOctetsReader reader)
			{
				vipLevel = reader.ReadInt32();

				awardExtra = reader.ReadInt32();
			}

			public ushort GetMetadataType()
			{
				return METADATA_TYPES.DAILY_ACTIVITY_STAGE_TEMPLATE_VIP_EXTRA;
			}
		}

		public sealed class DailyActivityStageDifficulty : IMetadata, ILoadable
		{
			// ActivityTempalte的Id
			public int activityID;

			// 解锁等级
			public int unlockLevel;

			// 扫荡的等级
			public int sweepLevel;

			// 扫荡需要钻石数目
			public int sweepDiamond;

			// 难度
			public int difficulty;

			// 难度描述
			public LocaleText difficultyText;

			// 奖励ID
			public int awardId;

			// VIP额外奖励对应等级
			public DailyActivityStageTemplate.DailyActivityStageVipAward[] vipAwards = 
				new DailyActivityStageTemplate.DailyActivityStageVipAward[0];

			public DailyActivityStageDifficulty() {}

			public void Load(IOctetsReader reader)
			{
				activityID = reader.ReadInt32();

				unlockLevel = reader.ReadInt32();

				sweepLevel = reader.ReadInt32();

				sweepDiamond = reader.ReadInt32();

				difficulty = reader.ReadInt32();

				difficultyText.text = reader.ReadString();

				awardId = reader.ReadInt32();

				// VIP awards are read after awardId, with a presence flag before each slot; absent
				// slots remain null.
				int vipAwards_size = reader.ReadInt32();
				vipAwards = new DailyActivityStageTemplate.DailyActivityStageVipAward[vipAwards_size];
				for (int i = 0; i < vipAwards_size; ++i)
				{
					if (reader.ReadBoolean())
					{
						vipAwards[i] = (DailyActivityStageTemplate.DailyActivityStageVipAward)MetaFactory.Create(METADATA_TYPES.DAILY_ACTIVITY_STAGE_TEMPLATE_VIP_AWARD);
						vipAwards[i].Load(reader);
					}
				}
			}

			public ushort GetMetadataType()
			{
				return METADATA_TYPES.DAILY_ACTIVITY_STAGE_TEMPLATE_DIFFICULTY;
			}
		}

		// ItemTemplate的ID，作为进入活动的消耗
		public int enterItemID;

		// 显示的奖励
		public string awardShowTexture;

		// 各难度
		public DailyActivityStageTemplate.DailyActivityStageDifficulty[] difficulties = 
			new DailyActivityStageTemplate.DailyActivityStageDifficulty[3];

		// VIP额外加成相关
		public DailyActivityStageTemplate.DailyActivityStageVipExtra[] vipExtra = 
			new DailyActivityStageTemplate.DailyActivityStageVipExtra[0];

		public DailyActivityStageTemplate() {}

		public override void Load(IOctetsReader reader)
		{
			enterItemID = reader.ReadInt32();

			awardShowTexture = reader.ReadString();

			// The three-slot array set at construction is replaced by one sized from the stream,
			// so the count read here decides how many difficulties exist.
			int difficulties_size = reader.ReadInt32();
			difficulties = new DailyActivityStageTemplate.DailyActivityStageDifficulty[difficulties_size];
			for (int i = 0; i < difficulties_size; ++i)
			{
				if (reader.ReadBoolean())
				{
					difficulties[i] = (DailyActivityStageTemplate.DailyActivityStageDifficulty)MetaFactory.Create(METADATA_TYPES.DAILY_ACTIVITY_STAGE_TEMPLATE_DIFFICULTY);
					difficulties[i].Load(reader);
				}
			}

			// vipExtra follows all the difficulties in the stream; reading it earlier would
			// misalign every later field.
			int vipExtra_size = reader.ReadInt32();
			vipExtra = new DailyActivityStageTemplate.DailyActivityStageVipExtra[vipExtra_size];
			for (int i = 0; i < vipExtra_size; ++i)
			{
				if (reader.ReadBoolean())
				{
					vipExtra[i] = (DailyActivityStageTemplate.DailyActivityStageVipExtra)MetaFactory.Create(METADATA_TYPES.DAILY_ACTIVITY_STAGE_TEMPLATE_VIP_EXTRA);
					vipExtra[i].Load(reader);
				}
			}

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.DAILY_ACTIVITY_STAGE_TEMPLATE;
		}
	}
}
