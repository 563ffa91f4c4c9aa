/*
 * Texts for the role list, role deletion and role creation screens, loaded from binary metadata.
 * Load fills each field's text from consecutive strings in declaration order, and GetLocaleCareer
 * returns a career's name text from the four career fields. Reordering fields or Load lines shifts
 * every later string into the wrong field.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class RoleLocaleConfig : Config, ILoadable
	{
		public LocaleText rolelist_label_text;

		public LocaleText back_label_text;

		public LocaleText createrole_button_text;

		public LocaleText rolelogin_button_text;

		public LocaleText deleterole_button_text;

		public LocaleText level_label_text;

		public LocaleText delete_title;

		public LocaleText delete_hint_text;

		public LocaleText enter_text;

		public LocaleText cancel_text;

		public LocaleText delete_success_text;

		public LocaleText delete_failure_text;

		public LocaleText createrole_label_text;

		public LocaleText namerandom_button_text;

		public LocaleText create_login_button_text;

		public LocaleText emberblade_career_text;

		public LocaleText kitsune_career_text;

		public LocaleText engineer_career_text;

		public LocaleText doll_career_text;

		public LocaleText emberblade_descript_text;

		public LocaleText kitsune_descript_text;

		public LocaleText engineer_descript_text;

		public LocaleText doll_descript_text;

		public LocaleText player_offline_text;

		public RoleLocaleConfig()
		{
		}

		/// <summary>
		/// Maps a career to its name text only; the matching description fields are not returned
		/// here.
		/// </summary>
		public LocaleText GetLocaleCareer(Client.CareerType type)
		{
			switch (type)
			{
			case Client.CareerType.Doll:
				return this.doll_career_text;
			case Client.CareerType.Emberblade:
				return this.emberblade_career_text;
			case Client.CareerType.Engineer:
				return this.engineer_career_text;
			case Client.CareerType.Kitsune:
				return this.kitsune_career_text;
			// Careers outside the four cases get default(LocaleText) instead of an error.
			default:
				return default(LocaleText);
			}
		}

		/// <summary>
		/// Twenty-four strings in field order; leaving one read out would push every following text
		/// into the wrong field.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			this.rolelist_label_text.text = reader.ReadString();
			this.back_label_text.text = reader.ReadString();
			this.createrole_button_text.text = reader.ReadString();
			this.rolelogin_button_text.text = reader.ReadString();
			this.deleterole_button_text.text = reader.ReadString();
			this.level_label_text.text = reader.ReadString();
			this.delete_title.text = reader.ReadString();
			this.delete_hint_text.text = reader.ReadString();
			this.enter_text.text = reader.ReadString();
			this.cancel_text.text = reader.ReadString();
			this.delete_success_text.text = reader.ReadString();
			this.delete_failure_text.text = reader.ReadString();
			this.createrole_label_text.text = reader.ReadString();
			this.namerandom_button_text.text = reader.ReadString();
			this.create_login_button_text.text = reader.ReadString();
			this.emberblade_career_text.text = reader.ReadString();
			this.kitsune_career_text.text = reader.ReadString();
			this.engineer_career_text.text = reader.ReadString();
			this.doll_career_text.text = reader.ReadString();
			this.emberblade_descript_text.text = reader.ReadString();
			this.kitsune_descript_text.text = reader.ReadString();
			this.engineer_descript_text.text = reader.ReadString();
			this.doll_descript_text.text = reader.ReadString();
			this.player_offline_text.text = reader.ReadString();
		}

		public override ushort GetMetadataType()
		{
			return 10597;
		}
	}
}
