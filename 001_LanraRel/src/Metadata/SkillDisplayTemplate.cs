/*
 * Holds one skill's display data, read from a binary stream, and turns its numeric parameters into
 * a formatted description for a given level. The static lookups fetch the template by id from
 * MetadataManager. GetSkillDescription and GetSkillName return string.Empty when the template is
 * missing, and GetSkillDescription also does so when the parameters are empty.
 */
namespace Metadata
{
	[global::Lua.Wrappable()]
	public sealed class SkillDisplayTemplate : global::Metadata.Template, global::Metadata.ILoadable
	{
		public global::Metadata.LocaleText name;
		public global::Metadata.LocaleText description;
		public global::Metadata.LocaleText next_level_description;
		public string icon_atlas_path;
		public string icon_sprite_name;
		public string icon_texture_path;
		/// <summary>
		/// Raw values for the description. GetSkillDescription reads indices 0 through 9, some of
		/// them scaled by the level.
		/// </summary>
		public float[] parameters;
		private static int _show_error_count = 100;
		public static global::Metadata.SkillDisplayTemplate GetSkillDisplayTemplate(int id)
		{
			global::Metadata.SkillDisplayTemplate skill_display = global::Metadata.MetadataManager.Instance.GetTemplate<global::Metadata.SkillDisplayTemplate>(id);
			if (skill_display != null)
				return skill_display;
			if ((--global::Metadata.SkillDisplayTemplate._show_error_count > 0))
			{
			}
			return null;
		}
		public static string GetSkillDescription(int id, int level)
		{
			global::Metadata.SkillDisplayTemplate skill_display = global::Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate(id);
			if (skill_display != null)
			{
				float[] param = skill_display.parameters;
				if (param != null && param.Length > 0)
				{
					// Indices 1 and 9 are multiplied by this factor. The pairs (2,3), (4,5) and
					// (6,7) are a base plus a per-level step: param[2]=10 and param[3]=5 at level
					// 3 give val3 = 25.
					float skillLevelFactor = SkillConfig.GetSkillLevelFactor(level);
					float val1 = param[0];
					float val2 = param[1] * skillLevelFactor;
					float val3 = param[2] + param[3] * level;
					float val4 = param[4] + param[5] * level;
					float val5 = param[6] + param[7] * level;
					float val6 = param[8];
					float val7 = param[9] * skillLevelFactor;
					// The description's placeholders {0} to {6} receive val1 to val7 in order.
					return string.Format(skill_display.description, val1, val2, val3, val4, val5, val6, val7);
				}
			}
			return string.Empty;
		}
		public static string GetSkillName(int id)
		{
			global::Metadata.SkillDisplayTemplate skill_display = global::Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate(id);
			if (skill_display != null)
				return skill_display.name;
			return string.Empty;
		}
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			name.text = reader.ReadString();
			description.text = reader.ReadString();
			next_level_description.text = reader.ReadString();
			icon_atlas_path = reader.ReadString();
			icon_sprite_name = reader.ReadString();
			icon_texture_path = reader.ReadString();
			// The stream stores the array length as an Int32 ahead of the floats, and the id is
			// read last, after every other field.
			this.parameters = new float[reader.ReadInt32()];
			for (int i = 0; i < this.parameters.Length; i++)
				this.parameters[i] = reader.ReadSingle();
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10638;
		}
	}
}
