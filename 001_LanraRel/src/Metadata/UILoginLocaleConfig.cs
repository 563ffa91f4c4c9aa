/*
 * Holds a fixed set of localized UI strings plus one integer limit, all filled from a binary
 * reader. Load reads one string into each LocaleText field in declaration order, then a single
 * 32-bit integer, so the field list and the stream layout must change together. GetMetadataType
 * returns a constant code for this record type. No method here checks the values it reads.
 */
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// Its only behavior is the two overrides below: Load fills the fields, and GetMetadataType
	/// reports the record's code.
	/// </summary>
	public sealed class UILoginLocaleConfig : Config, ILoadable
	{
		// BEGIN PROPERTIES

		public LocaleText hint;
		public LocaleText warning;
		public LocaleText error;
		public LocaleText ok;
		public LocaleText cancel;
		public LocaleText server_group_text1;
		public LocaleText server_group_text2;
		public LocaleText server_group_text3;
		public LocaleText server_show_id_text;
		public LocaleText current_server_text;
		public LocaleText change_server_text;
		public LocaleText temp_res_server_text;
		public LocaleText temp_user_text;
		public LocaleText click_continue_text;
		public LocaleText server_list_refresh;
		public LocaleText username_input_text;
		public LocaleText password_input_text;
		public LocaleText accountlogin_button_text;
		public LocaleText input_username_hint_text;
		public LocaleText input_password_hint_text;
		public LocaleText input_both_hint_text;
		public LocaleText account_login_text;
		public LocaleText game_version;
		public LocaleText res_server_name;
		public LocaleText choose_character_text;
		public LocaleText choose_carrer_text;
		public LocaleText choose_gender_text;
		public LocaleText manage_character_text;
		public LocaleText createrole_button_text;
		public LocaleText level_label_text;
		public LocaleText start_game_text;
		public LocaleText last_step_text;
		public LocaleText next_step_text;
		public LocaleText role_login_text;
		public LocaleText delete_hint_text;
		public LocaleText enter_text;
		public LocaleText cancel_text;
		public LocaleText delete_success_text;
		public LocaleText delete_failure_text;
		public LocaleText delete_failure_text2;
		public LocaleText emberblade_career_text;
		public LocaleText kitsune_career_text;
		public LocaleText engineer_career_text;
		public LocaleText doll_career_text;
		public LocaleText emberblade_descript_text;
		public LocaleText kitsune_descript_text;
		public LocaleText engineer_descript_text;
		public LocaleText doll_descript_text;
		public LocaleText hint_name_illegal_character;
		public LocaleText hint_name_illegal_symbol;
		public LocaleText hint_name_start_with_digit;
		public LocaleText hint_name_banned_word;
		public LocaleText hint_name_same;
		public LocaleText hint_name_param_error;
		public LocaleText hint_other1;
		public LocaleText hint_other2;
		public LocaleText hint_other3;
		public LocaleText hint_name_update;
		public LocaleText login_error_title;
		public LocaleText sorry_content1;
		public LocaleText sorry_content2;
		public LocaleText sorry_content3;
		public LocaleText sorry_content4;
		public LocaleText sorry_content5;
		public LocaleText sorry_content6;
		public LocaleText sorry_content7;
		public LocaleText sorry_content8;
		public LocaleText login_server_closed_hint;
		public LocaleText login_server_full_hint;
		public LocaleText please_select_a_server;
		public LocaleText log_uploader_title;
		public LocaleText log_uploader_text;
		public LocaleText hint_player_name_too_long;
		public LocaleText hint_player_name_too_short;
		public LocaleText hint_res_download_err;
		/// <summary>
		/// This is the only non-text field. It takes whatever 32-bit value the stream holds, with
		/// no range check here.
		/// </summary>
		public int role_max_count;
		// END PROPERTIES

		public override void Load(IOctetsReader reader)
		{
			// READ PROPERTIES

			hint.text = reader.ReadString();
			// Each ReadString call takes the next string from the stream, so these assignments
			// must keep the order the data was written in. Swapping two lines would not fail; it
			// would put each text into the other's field.
			warning.text = reader.ReadString();
			error.text = reader.ReadString();
			ok.text = reader.ReadString();
			cancel.text = reader.ReadString();
			// The three group texts are read in numeric order, 1 then 2 then 3. A missing or extra
			// string in the data would shift every field after this point.
			server_group_text1.text = reader.ReadString();
			server_group_text2.text = reader.ReadString();
			server_group_text3.text = reader.ReadString();
			server_show_id_text.text = reader.ReadString();
			current_server_text.text = reader.ReadString();
			change_server_text.text = reader.ReadString();
			temp_res_server_text.text = reader.ReadString();
			temp_user_text.text = reader.ReadString();
			click_continue_text.text = reader.ReadString();
			server_list_refresh.text = reader.ReadString();
			username_input_text.text = reader.ReadString();
			password_input_text.text = reader.ReadString();
			accountlogin_button_text.text = reader.ReadString();
			input_username_hint_text.text = reader.ReadString();
			input_password_hint_text.text = reader.ReadString();
			input_both_hint_text.text = reader.ReadString();
			account_login_text.text = reader.ReadString();
			game_version.text = reader.ReadString();
			res_server_name.text = reader.ReadString();
			choose_character_text.text = reader.ReadString();
			choose_carrer_text.text = reader.ReadString();
			choose_gender_text.text = reader.ReadString();
			manage_character_text.text = reader.ReadString();
			createrole_button_text.text = reader.ReadString();
			level_label_text.text = reader.ReadString();
			start_game_text.text = reader.ReadString();
			last_step_text.text = reader.ReadString();
			next_step_text.text = reader.ReadString();
			role_login_text.text = reader.ReadString();
			// The deletion texts follow the role-flow texts directly. Both delete_failure_text and
			// delete_failure_text2 take their own string, so each one uses a slot in the stream.
			delete_hint_text.text = reader.ReadString();
			enter_text.text = reader.ReadString();
			cancel_text.text = reader.ReadString();
			delete_success_text.text = reader.ReadString();
			delete_failure_text.text = reader.ReadString();
			delete_failure_text2.text = reader.ReadString();
			// The four career names come first, then the four descriptions in the same career
			// order. Rearranging one group without the other would pair names with the wrong
			// descriptions.
			emberblade_career_text.text = reader.ReadString();
			kitsune_career_text.text = reader.ReadString();
			engineer_career_text.text = reader.ReadString();
			doll_career_text.text = reader.ReadString();
			emberblade_descript_text.text = reader.ReadString();
			kitsune_descript_text.text = reader.ReadString();
			engineer_descript_text.text = reader.ReadString();
			doll_descript_text.text = reader.ReadString();
			// The name-check hints form one run of six strings. They are followed by three
			// numbered hint_other texts and then hint_name_update.
			hint_name_illegal_character.text = reader.ReadString();
			hint_name_illegal_symbol.text = reader.ReadString();
			hint_name_start_with_digit.text = reader.ReadString();
			hint_name_banned_word.text = reader.ReadString();
			hint_name_same.text = reader.ReadString();
			hint_name_param_error.text = reader.ReadString();
			hint_other1.text = reader.ReadString();
			hint_other2.text = reader.ReadString();
			hint_other3.text = reader.ReadString();
			hint_name_update.text = reader.ReadString();
			login_error_title.text = reader.ReadString();
			// The eight sorry_content strings are read in sequence, 1 through 8. Each numbered
			// field takes exactly the next string.
			sorry_content1.text = reader.ReadString();
			sorry_content2.text = reader.ReadString();
			sorry_content3.text = reader.ReadString();
			sorry_content4.text = reader.ReadString();
			sorry_content5.text = reader.ReadString();
			sorry_content6.text = reader.ReadString();
			sorry_content7.text = reader.ReadString();
			sorry_content8.text = reader.ReadString();
			login_server_closed_hint.text = reader.ReadString();
			login_server_full_hint.text = reader.ReadString();
			please_select_a_server.text = reader.ReadString();
			log_uploader_title.text = reader.ReadString();
			log_uploader_text.text = reader.ReadString();
			hint_player_name_too_long.text = reader.ReadString();
			hint_player_name_too_short.text = reader.ReadString();
			// This is the last string in the record. After this read, the reader's position is at
			// the trailing integer.
			hint_res_download_err.text = reader.ReadString();

			// The integer is read after all the text. Any new text field needs its read placed
			// above this line, so the integer stays last, as this code expects.
			role_max_count = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			// The constant 10754 differs from the codes returned by the other classes shown here
			// (10755, 10757, 10758).
			return 10754;
		}
	}
}
