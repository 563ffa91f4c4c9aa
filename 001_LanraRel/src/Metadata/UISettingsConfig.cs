/*
 * Holds localized UI label texts read from a binary stream. Load assigns one string per field in
 * exactly the declaration order. Adding, removing or reordering a field must match the stream
 * layout, or every later label shifts.
 */
namespace Metadata
{
	public sealed class UISettingsConfig : global::Metadata.Config, global::Metadata.ILoadable
	{
		/// <summary>
		/// Labels for the four tab buttons.
		/// </summary>
		public global::Metadata.LocaleText tab_basic_settings_button_text;
		public global::Metadata.LocaleText tab_console_button_text;
		public global::Metadata.LocaleText tab_tips_button_text;
		public global::Metadata.LocaleText tab_copyright_button_text;
		/// <summary>
		/// Effect and sound labels, each a caption plus its on and off texts.
		/// </summary>
		public global::Metadata.LocaleText effect_text;
		public global::Metadata.LocaleText effect_on_text;
		public global::Metadata.LocaleText effect_off_text;
		public global::Metadata.LocaleText sound_text;
		public global::Metadata.LocaleText sound_on_text;
		public global::Metadata.LocaleText sound_off_text;
		/// <summary>
		/// Account, role, server and log labels, where most captions are paired with a button text.
		/// </summary>
		public global::Metadata.LocaleText id_text;
		public global::Metadata.LocaleText current_account_text;
		public global::Metadata.LocaleText bind_account_button_text;
		public global::Metadata.LocaleText unbind_account_button_text;
		public global::Metadata.LocaleText current_role_text;
		public global::Metadata.LocaleText switch_role_button_text;
		public global::Metadata.LocaleText current_server_text;
		public global::Metadata.LocaleText switch_server_button_text;
		public global::Metadata.LocaleText current_log_text;
		public global::Metadata.LocaleText last_log_text;
		public global::Metadata.LocaleText send_log_button_text;
		/// <summary>
		/// Caption and button-text pairs for gold, diamond, power, stone, role level, unlock level
		/// and achieve level.
		/// </summary>
		public global::Metadata.LocaleText gold_text;
		public global::Metadata.LocaleText gold_button_text;
		public global::Metadata.LocaleText diamond_text;
		public global::Metadata.LocaleText diamond_button_text;
		public global::Metadata.LocaleText power_text;
		public global::Metadata.LocaleText power_button_text;
		public global::Metadata.LocaleText stone_text;
		public global::Metadata.LocaleText stone_button_text;
		public global::Metadata.LocaleText role_level_text;
		public global::Metadata.LocaleText role_level_button_text;
		public global::Metadata.LocaleText unlock_level_text;
		public global::Metadata.LocaleText unlock_level_button_text;
		public global::Metadata.LocaleText achieve_level_text;
		public global::Metadata.LocaleText achieve_level_button_text;
		/// <summary>
		/// Item id, input and add-button labels, followed by the invincible and move speed labels.
		/// </summary>
		public global::Metadata.LocaleText item_id_text;
		public global::Metadata.LocaleText item_input_text;
		public global::Metadata.LocaleText item_add_button_text;
		public global::Metadata.LocaleText invincible_text;
		public global::Metadata.LocaleText move_speed_text;
		public global::Metadata.LocaleText copyright_title_text;
		public global::Metadata.LocaleText copyright_content_text;
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			// Reading begins with the tab labels. No count or presence flag precedes any string,
			// so the stream holds exactly these strings in this order.
			tab_basic_settings_button_text.text = reader.ReadString();
			tab_console_button_text.text = reader.ReadString();
			tab_tips_button_text.text = reader.ReadString();
			tab_copyright_button_text.text = reader.ReadString();
			effect_text.text = reader.ReadString();
			effect_on_text.text = reader.ReadString();
			effect_off_text.text = reader.ReadString();
			sound_text.text = reader.ReadString();
			sound_on_text.text = reader.ReadString();
			sound_off_text.text = reader.ReadString();
			id_text.text = reader.ReadString();
			current_account_text.text = reader.ReadString();
			bind_account_button_text.text = reader.ReadString();
			unbind_account_button_text.text = reader.ReadString();
			current_role_text.text = reader.ReadString();
			switch_role_button_text.text = reader.ReadString();
			current_server_text.text = reader.ReadString();
			switch_server_button_text.text = reader.ReadString();
			current_log_text.text = reader.ReadString();
			last_log_text.text = reader.ReadString();
			send_log_button_text.text = reader.ReadString();
			// Each caption is read right before its button text, matching the field pairs above.
			gold_text.text = reader.ReadString();
			gold_button_text.text = reader.ReadString();
			diamond_text.text = reader.ReadString();
			diamond_button_text.text = reader.ReadString();
			power_text.text = reader.ReadString();
			power_button_text.text = reader.ReadString();
			stone_text.text = reader.ReadString();
			stone_button_text.text = reader.ReadString();
			role_level_text.text = reader.ReadString();
			role_level_button_text.text = reader.ReadString();
			unlock_level_text.text = reader.ReadString();
			unlock_level_button_text.text = reader.ReadString();
			achieve_level_text.text = reader.ReadString();
			achieve_level_button_text.text = reader.ReadString();
			item_id_text.text = reader.ReadString();
			item_input_text.text = reader.ReadString();
			item_add_button_text.text = reader.ReadString();
			invincible_text.text = reader.ReadString();
			move_speed_text.text = reader.ReadString();
			copyright_title_text.text = reader.ReadString();
			copyright_content_text.text = reader.ReadString();
		}
		public override ushort GetMetadataType()
		{
			return 10762;
		}
	}
}
