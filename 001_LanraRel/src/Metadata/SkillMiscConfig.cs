/*
 * Holds skill-related settings read from a binary stream in declaration order: two integers, a
 * localized default name and a float.
 */
namespace Metadata
{
	public sealed class SkillMiscConfig : global::Metadata.Config, global::Metadata.ILoadable
	{
		public int skill_combine_count;
		public int recommend_unlock_level;
		public global::Metadata.LocaleText skill_combine_default_name;
		public float skill_unequip_speed;
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			skill_combine_count = reader.ReadInt32();
			recommend_unlock_level = reader.ReadInt32();
			skill_combine_default_name.text = reader.ReadString();
			skill_unequip_speed = reader.ReadSingle();
		}
		public override ushort GetMetadataType()
		{
			return 10644;
		}
	}
}
