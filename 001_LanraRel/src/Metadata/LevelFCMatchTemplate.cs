/*
 * Holds matching parameters per template id, including the two blend parameters used by
 * CalculateEquilibriumRate and several level targets.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class LevelFCMatchTemplate : Template, ILoadable
	{
		// FC匹配值，绿色
		public int fcmatch;

		// 小于X等级时影响系数，玩家达不到该等级时奇遇的强度参数
		public float param_LessThanX;

		// 达到X等级时影响系数，玩家达到该等级时奇遇的强度参数
		public float param_GreaterThanX;

		// 技能等级
		public int skillLevel;

		// 装备技法等级
		public int equipSkillLevel;

		// 冰属性等级
		public int iceElement;

		// 火属性等级
		public int fireElement;

		// 雷属性等级
		public int thunderElement;

		public LevelFCMatchTemplate() {}

		// 计算整体均衡度系数
		// 匹配度在0~1之间
		public float CalculateEquilibriumRate(float powerRateXY, bool lessThanX)
		{
			// Blends powerRateXY linearly toward 1 by param: a param of 0 returns powerRateXY, and
			// a param of 1 returns 1. For example, powerRateXY 0.4 with param 0.5 gives 0.4 * 0.5
			// + 0.5 = 0.7.
			float param = lessThanX ? param_LessThanX : param_GreaterThanX;
			
			return powerRateXY * (1 - param) + param;
		}

		public override void Load(IOctetsReader reader)
		{
			fcmatch = reader.ReadInt32();
			param_LessThanX = reader.ReadSingle();
			param_GreaterThanX = reader.ReadSingle();
			skillLevel = reader.ReadInt32();
			equipSkillLevel = reader.ReadInt32();
			iceElement = reader.ReadInt32();
			fireElement = reader.ReadInt32();
			thunderElement = reader.ReadInt32();
			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.LEVEL_FC_MATCH_TEMPLATE;
		}
	}
}
