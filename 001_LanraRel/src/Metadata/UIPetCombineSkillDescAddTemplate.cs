/*
 * Holds localized skill texts tied to an integer star level. Load reads the star level, then four
 * strings, then the inherited id. Its type code is 10757.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class UIPetCombineSkillDescAddTemplate : Template, ILoadable
	{
		// BEGIN PROPERTIES

		public int star_level; // 宠物的星级
		public LocaleText name; // 组合技名
		public LocaleText display_star_level; // 显示的技能星级
		public LocaleText description1; // 组合技描述1
		public LocaleText description2; // 组合技描述2
		// END PROPERTIES

		public override void Load(IOctetsReader reader)
		{
			// READ PROPERTIES

			star_level = reader.ReadInt32();
			name.text = reader.ReadString();
			display_star_level.text = reader.ReadString();
			description1.text = reader.ReadString();
			description2.text = reader.ReadString();

			// The id field comes from the base Template. In this record it sits at the end, after
			// all the declared fields, not before them.
			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10757;
		}
	}
}
