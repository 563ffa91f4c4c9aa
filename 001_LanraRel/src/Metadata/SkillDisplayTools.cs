/*
 * Builds skill descriptions that compare two skill levels. GetSkillDisplayTemplateEx resolves a
 * template's parameters into seven values, and GetSkillDescription does this for both sides.
 * _Translate then rewrites the right template's format string so each value is followed by a
 * bracketed difference, which comes from extra format arguments.
 */
using System.Text.RegularExpressions;

namespace Metadata
{
	public class SkillDisplayTools
	{
		/// <summary>
		/// 注：SkillDisplayTemplateEx.contents[index]对应于原SDT.parameters的分析。
		/// 但结构更清晰，方便计算。( 如：contents[2] = parameters[2] + parameters[3] * level );
		/// </summary>
		public static SkillDisplayTemplateEx GetSkillDisplayTemplateEx(int id, int level)
		{
			SkillDisplayTemplate template = SkillDisplayTemplate.GetSkillDisplayTemplate(id);
			if (template != null)
			{
				float[] param = template.parameters;
				if (param != null && param.Length > 0)
				{
					SkillDisplayTemplateEx skillDisplayTemplateEx = new SkillDisplayTemplateEx();
					float skillLevelFactor = SkillConfig.GetSkillLevelFactor(level);
					skillDisplayTemplateEx.contents[0] = param[0];
					skillDisplayTemplateEx.contents[1] = param[1] * skillLevelFactor;
					skillDisplayTemplateEx.contents[2] = param[2] + param[3] * level;
					skillDisplayTemplateEx.contents[3] = param[4] + param[5] * level;
					skillDisplayTemplateEx.contents[4] = param[6] + param[7] * level;
					skillDisplayTemplateEx.contents[5] = param[8];
					skillDisplayTemplateEx.contents[6] = param[9] * skillLevelFactor;//所有SDT必须有第10个参数，否则越界
					skillDisplayTemplateEx.description = template.description;
					return skillDisplayTemplateEx;
				}
			}
			// A missing template or empty parameters yield null, and GetSkillDescription treats
			// that as a failed side.
			return null;
		}

		/// <summary>
		/// 根据技能的左右显示模板，利用字符串格式化，生成技能描述字符串。
		/// 右模板描述中的参数{索引:格式}后追加"(+{1索引:格式})"，显示该参数"右-左"的差量。
		/// 任一模板无法获取时，返回右模板的普通描述。
		/// </summary>
		/// <param name="left_id">左模板编号</param>
		/// <param name="left_level">左模板技能等级</param>
		/// <param name="right_id">右模板编号</param>
		/// <param name="right_level">右模板技能等级</param>
		/// <returns>技能描述字符串</returns>
		public static string GetSkillDescription(int left_id, int left_level, int right_id, int right_level)
		{
			SkillDisplayTemplateEx left = GetSkillDisplayTemplateEx(left_id, left_level);
			SkillDisplayTemplateEx right = GetSkillDisplayTemplateEx(right_id, right_level);
			if(left != null && right != null)
			{
				string input = _Translate(right.description);
				float[] delta = new float[7];
				for(int i = 0; i < 7; ++i)
				{
					delta[i] = right.contents[i] - left.contents[i];
				}

				// Arguments 0 to 6 are the right values, 7 to 9 are zero padding, and 10 to 16 are
				// the differences, so a rewritten placeholder {1N} reads delta[N] for a
				// single-digit N. Example: param[2]=10 and param[3]=5 at levels 1 and 2 give
				// contents[2] of 15 and 20 and delta[2] of 5, so {2:F0} shows 20(+5).
				return string.Format(input, 
					right.contents[0], 
					right.contents[1],
					right.contents[2],
					right.contents[3],
					right.contents[4],
					right.contents[5],
					right.contents[6],
					0f,
					0f,
					0f,
					delta[0],
					delta[1],
					delta[2],
					delta[3],
					delta[4],
					delta[5],
					delta[6]);
			}
			else
			{
				// When both sides are missing, only the left message is written, because the
				// second test is an else-if.
				if (left == null)
				{
					Console.Error.WriteLine("left == null: id({0}), level({1})", left_id, left_level);
				}
				else if(right == null)
				{
					Console.Error.WriteLine("right == null: id({0}), level({1})", right_id, right_level);
				}
				// This fallback formats the right description without the rewrite, so no
				// differences appear.
				return SkillDisplayTemplate.GetSkillDescription(right_id, right_level);
			}
		}

		#region 格式化字符串操作模块

		public static string _Translate(string input)
		{
			// 替换不带%的参数
			string pattern1 = @"\{(\d*)\:(\w\d)\}[^%]";
			string output = Regex.Replace(input, pattern1, _OutPutMatch1);
			
			// 替换带%的参数
			string pattern2 = @"\{(\d*)\:(\w\d)\}\%";
			// This runs after the first pass. Placeholders directly followed by % keep the sign,
			// and it is repeated inside the bracket.
			output = Regex.Replace(output, pattern2, _OutPutMatch2);

			return output;
		}

		private static string _OutPutMatch1(Match match)
		{
			// ep1
			string ep1 = match.Value;
			int len = match.Value.Length;
			// The match {2:F1} followed by a space (length 7) yields ep2a {2:F1} and ep2b {12:F1}.
			// The result is {2:F1}(+{12:F1})[, so the matched trailing character is replaced by [.
			string ep2a = ep1.Substring(0, len - 1);
			string ep2b = "{1" + ep1.Substring(1, len - 2);
			
			// ep2
			return string.Format("{0}(+{1})[", ep2a, ep2b);
		}

		private static string _OutPutMatch2(Match match)
		{
			// ep1
			string ep1 = match.Value;
			string ep2a = ep1;
			// The match {3:P0}% becomes {3:P0}%(+{13:P0}%).
			string ep2b = "{1" + ep1.Substring(1);
			
			// ep2
			return string.Format("{0}(+{1})", ep2a, ep2b);
		}

		#endregion
	}

}
