/*
 * Holds 276 LocaleText entries that Load fills one after another from a reader, with one
 * ReadString call per field. The stream names no field, so position alone decides where a string
 * goes: the Nth string read lands in the Nth field written in Load. The fields are declared in
 * that same order, so a field's place in the list gives its place in the stream. GetMetadataType
 * reports the tag for this config, and the constructor does no work of its own.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class UIPetLocaleConfig : global::Metadata.Config, global::Metadata.ILoadable
	{
		/// <summary>
		/// The seven fishing_ and fishpond_ entries are the first strings in the stream, positions
		/// 1 to 7. The constructor sets none of these fields, so until Load runs each one holds its
		/// default LocaleText value.
		/// </summary>
		public global::Metadata.LocaleText fishing_wait_text;

		public global::Metadata.LocaleText fishing_suc_got_text;

		public global::Metadata.LocaleText fishing_suc_none_text;

		public global::Metadata.LocaleText fishing_fail_text;

		public global::Metadata.LocaleText fishpond_disapear_text;

		public global::Metadata.LocaleText fishing_remain_times_text1;

		public global::Metadata.LocaleText fishing_remain_times_text2;

		/// <summary>
		/// Positions 8 to 31 hold twenty-four entries, from pet_help to pet_equip_discharge.
		/// pet_pieces_hint1 and pet_pieces_hint2 are separate fields rather than an array, so a
		/// third hint would need its own field and its own read, inserted at the matching stream
		/// position.
		/// </summary>
		public global::Metadata.LocaleText pet_help;

		public global::Metadata.LocaleText pet_team;

		public global::Metadata.LocaleText pet_current;

		public global::Metadata.LocaleText pet_master;

		public global::Metadata.LocaleText pet_slave;

		public global::Metadata.LocaleText pet_total;

		public global::Metadata.LocaleText pet_wild;

		public global::Metadata.LocaleText pet_element;

		public global::Metadata.LocaleText pet_survive;

		public global::Metadata.LocaleText pet_pieces_num;

		public global::Metadata.LocaleText pet_pieces_exchange;

		public global::Metadata.LocaleText pet_pieces_detail;

		public global::Metadata.LocaleText pet_book;

		public global::Metadata.LocaleText pet_pieces_active_hint;

		public global::Metadata.LocaleText pet_choose_exchange_hint;

		public global::Metadata.LocaleText pet_pieces_store_hint;

		public global::Metadata.LocaleText pet_description;

		public global::Metadata.LocaleText pet_pieces_gold_hint;

		public global::Metadata.LocaleText pet_pieces_gain;

		public global::Metadata.LocaleText pet_pieces_upgrade;

		public global::Metadata.LocaleText pet_pieces_hint1;

		public global::Metadata.LocaleText pet_pieces_hint2;

		public global::Metadata.LocaleText pet_equip_enhance;

		public global::Metadata.LocaleText pet_equip_discharge;

		/// <summary>
		/// The five combine_skill_ entries take positions 32 to 36. The two condition_content
		/// fields come directly after combine_skill_condition, both in the declarations and in the
		/// stream.
		/// </summary>
		public global::Metadata.LocaleText combine_skill_next_level;

		public global::Metadata.LocaleText combine_skill_level_max;

		public global::Metadata.LocaleText combine_skill_condition;

		public global::Metadata.LocaleText combine_skill_condition_content1;

		public global::Metadata.LocaleText combine_skill_condition_content2;

		/// <summary>
		/// Positions 37 to 43 hold single-word pet_ labels from pet_evolve to pet_exp. pet_property
		/// here is a different field from the pet_property_ series, which is read much later,
		/// starting at position 151.
		/// </summary>
		public global::Metadata.LocaleText pet_evolve;

		public global::Metadata.LocaleText pet_skill;

		public global::Metadata.LocaleText pet_friend;

		public global::Metadata.LocaleText pet_property;

		public global::Metadata.LocaleText pet_equipment;

		public global::Metadata.LocaleText pet_fightvalue;

		public global::Metadata.LocaleText pet_exp;

		/// <summary>
		/// The thirteen pet_evolve_ entries take positions 44 to 56. The quality_up series goes
		/// from pet_evolve_quality_up straight to pet_evolve_quality_up2, while the gradation_up
		/// series has a 1, 2 and 3 after its plain name.
		/// </summary>
		public global::Metadata.LocaleText pet_evolve_gradation_up;

		public global::Metadata.LocaleText pet_evolve_gradation_up1;

		public global::Metadata.LocaleText pet_evolve_gradation_up2;

		public global::Metadata.LocaleText pet_evolve_gradation_up3;

		public global::Metadata.LocaleText pet_evolve_gradation_up_success;

		public global::Metadata.LocaleText pet_evolve_quality_up;

		public global::Metadata.LocaleText pet_evolve_quality_up2;

		public global::Metadata.LocaleText pet_evolve_quality_up3;

		public global::Metadata.LocaleText pet_evolve_quality_up_success;

		public global::Metadata.LocaleText pet_evolve_gain;

		public global::Metadata.LocaleText pet_evolve_use;

		public global::Metadata.LocaleText pet_evolve_not_gain_yet;

		public global::Metadata.LocaleText pet_evolve_feed_need_level;

		/// <summary>
		/// Six pet_skillbook_ entries take positions 57 to 62. The three plain ones come first,
		/// then three with a category_ infix in the same order.
		/// </summary>
		public global::Metadata.LocaleText pet_skillbook_positive;

		public global::Metadata.LocaleText pet_skillbook_enhance;

		public global::Metadata.LocaleText pet_skillbook_effect;

		public global::Metadata.LocaleText pet_skillbook_category_positive;

		public global::Metadata.LocaleText pet_skillbook_category_enhance;

		public global::Metadata.LocaleText pet_skillbook_category_effect;

		/// <summary>
		/// Positions 63 to 71 hold nine partner, mates and combine entries. pet_combine_none1 to
		/// pet_combine_none3 are the 65th to 67th strings, and pet_combine_detail is the 68th.
		/// </summary>
		public global::Metadata.LocaleText pet_partner_hint;

		public global::Metadata.LocaleText pet_matesskill_locked;

		public global::Metadata.LocaleText pet_combine_none1;

		public global::Metadata.LocaleText pet_combine_none2;

		public global::Metadata.LocaleText pet_combine_none3;

		public global::Metadata.LocaleText pet_combine_detail;

		public global::Metadata.LocaleText pet_matesskill_lable;

		public global::Metadata.LocaleText pet_matesskillPassive_lable;

		public global::Metadata.LocaleText pet_mates_needqua;

		/// <summary>
		/// Twelve entries take positions 72 to 83. There are two pet_eat_fish_ texts, then one
		/// success and five numbered failures for up_gradation, then one success and three numbered
		/// failures for up_quality.
		/// </summary>
		public global::Metadata.LocaleText pet_eat_fish_success;

		public global::Metadata.LocaleText pet_eat_fish_failure;

		public global::Metadata.LocaleText pet_up_gradation_success;

		public global::Metadata.LocaleText pet_up_gradation_failure1;

		public global::Metadata.LocaleText pet_up_gradation_failure2;

		public global::Metadata.LocaleText pet_up_gradation_failure3;

		public global::Metadata.LocaleText pet_up_gradation_failure4;

		public global::Metadata.LocaleText pet_up_gradation_failure5;

		public global::Metadata.LocaleText pet_up_quality_success;

		public global::Metadata.LocaleText pet_up_quality_failure1;

		public global::Metadata.LocaleText pet_up_quality_failure2;

		public global::Metadata.LocaleText pet_up_quality_failure3;

		/// <summary>
		/// Positions 84 to 92. The three pet_get_owned_ variants come after pet_open_spellbook and
		/// pet_open_mate, not right after pet_get_owned. Moving their reads next to pet_get_owned
		/// would change which string each field receives.
		/// </summary>
		public global::Metadata.LocaleText pet_get_success;

		public global::Metadata.LocaleText pet_get_congratulation;

		public global::Metadata.LocaleText pet_get_owned;

		public global::Metadata.LocaleText pet_open_spellbook;

		public global::Metadata.LocaleText pet_open_mate;

		public global::Metadata.LocaleText pet_get_owned_notmax;

		public global::Metadata.LocaleText pet_get_owned_max;

		public global::Metadata.LocaleText pet_get_owned_rare;

		public global::Metadata.LocaleText pet_current_pieces;

		/// <summary>
		/// Twenty numbered pet_other_hint fields take positions 93 to 112. The number in each name
		/// follows its order in the stream, so pet_other_hint1 is the 93rd string and
		/// pet_other_hint20 the 112th.
		/// </summary>
		public global::Metadata.LocaleText pet_other_hint1;

		public global::Metadata.LocaleText pet_other_hint2;

		public global::Metadata.LocaleText pet_other_hint3;

		public global::Metadata.LocaleText pet_other_hint4;

		public global::Metadata.LocaleText pet_other_hint5;

		public global::Metadata.LocaleText pet_other_hint6;

		public global::Metadata.LocaleText pet_other_hint7;

		public global::Metadata.LocaleText pet_other_hint8;

		public global::Metadata.LocaleText pet_other_hint9;

		public global::Metadata.LocaleText pet_other_hint10;

		public global::Metadata.LocaleText pet_other_hint11;

		public global::Metadata.LocaleText pet_other_hint12;

		public global::Metadata.LocaleText pet_other_hint13;

		public global::Metadata.LocaleText pet_other_hint14;

		public global::Metadata.LocaleText pet_other_hint15;

		public global::Metadata.LocaleText pet_other_hint16;

		public global::Metadata.LocaleText pet_other_hint17;

		public global::Metadata.LocaleText pet_other_hint18;

		public global::Metadata.LocaleText pet_other_hint19;

		public global::Metadata.LocaleText pet_other_hint20;

		/// <summary>
		/// Five pet_gradation_hint fields take positions 113 to 117. They are separate from the
		/// pet_up_gradation_ failure texts read earlier.
		/// </summary>
		public global::Metadata.LocaleText pet_gradation_hint1;

		public global::Metadata.LocaleText pet_gradation_hint2;

		public global::Metadata.LocaleText pet_gradation_hint3;

		public global::Metadata.LocaleText pet_gradation_hint4;

		public global::Metadata.LocaleText pet_gradation_hint5;

		/// <summary>
		/// Positions 118 to 145 hold twenty-eight entries, from max_health_point to
		/// attack_restore_health_rating. The plain names come first and the _rating and _rate
		/// variants after them, so critical_hit_chance is the 122nd string but
		/// critical_hit_chance_rating is the 136th.
		/// </summary>
		public global::Metadata.LocaleText max_health_point;

		public global::Metadata.LocaleText max_magic_point;

		public global::Metadata.LocaleText attack_point;

		public global::Metadata.LocaleText armor_point;

		public global::Metadata.LocaleText critical_hit_chance;

		public global::Metadata.LocaleText critical_hit_damage;

		public global::Metadata.LocaleText block_chance;

		public global::Metadata.LocaleText block_damage;

		public global::Metadata.LocaleText current_move_speed;

		public global::Metadata.LocaleText attack_speed;

		public global::Metadata.LocaleText skill_cost_rate;

		public global::Metadata.LocaleText skill_cool_speed;

		public global::Metadata.LocaleText restore_health;

		public global::Metadata.LocaleText restore_magic;

		public global::Metadata.LocaleText attack_restore_health;

		public global::Metadata.LocaleText attack_restore_magic;

		public global::Metadata.LocaleText damage_bonus;

		public global::Metadata.LocaleText damage_reduction;

		public global::Metadata.LocaleText critical_hit_chance_rating;

		public global::Metadata.LocaleText critical_hit_damage_rating;

		public global::Metadata.LocaleText block_chance_rating;

		public global::Metadata.LocaleText block_damage_rating;

		public global::Metadata.LocaleText attack_speed_rating;

		public global::Metadata.LocaleText skill_cost_rate_rating;

		public global::Metadata.LocaleText skill_cool_speed_rating;

		public global::Metadata.LocaleText attack_point_rating;

		public global::Metadata.LocaleText attack_restore_health_rate;

		public global::Metadata.LocaleText attack_restore_health_rating;

		/// <summary>
		/// The three element_ entries take positions 146 to 148.
		/// </summary>
		public global::Metadata.LocaleText element_ice;

		public global::Metadata.LocaleText element_fire;

		public global::Metadata.LocaleText element_thunder;

		/// <summary>
		/// The two _percent entries are the 149th and 150th strings. They are read right after the
		/// element_ group, not beside max_health_point and attack_point.
		/// </summary>
		public global::Metadata.LocaleText max_health_point_percent;

		public global::Metadata.LocaleText attack_point_percent;

		/// <summary>
		/// Sixteen pet_property_ entries take positions 151 to 166. The run ends with
		/// pet_property_highvalue1 to pet_property_highvalue4 at 163 to 166.
		/// </summary>
		public global::Metadata.LocaleText pet_property_health;

		public global::Metadata.LocaleText pet_property_attack;

		public global::Metadata.LocaleText pet_property_attack_range;

		public global::Metadata.LocaleText pet_property_assist;

		public global::Metadata.LocaleText pet_property_speed;

		public global::Metadata.LocaleText pet_property_skill;

		public global::Metadata.LocaleText pet_property_property;

		public global::Metadata.LocaleText pet_property_lv;

		public global::Metadata.LocaleText pet_property_exp;

		public global::Metadata.LocaleText pet_property_energy;

		public global::Metadata.LocaleText pet_property_defense;

		public global::Metadata.LocaleText pet_property_highProperty;

		public global::Metadata.LocaleText pet_property_highvalue1;

		public global::Metadata.LocaleText pet_property_highvalue2;

		public global::Metadata.LocaleText pet_property_highvalue3;

		public global::Metadata.LocaleText pet_property_highvalue4;

		/// <summary>
		/// Nine pet_desc_ entries take positions 167 to 175. Their order is attack, health, exp,
		/// energy, defense, then highvalue1 to 4. That differs from the pet_property_ run, so the
		/// two groups cannot be paired by offset.
		/// </summary>
		public global::Metadata.LocaleText pet_desc_attack;

		public global::Metadata.LocaleText pet_desc_health;

		public global::Metadata.LocaleText pet_desc_exp;

		public global::Metadata.LocaleText pet_desc_energy;

		public global::Metadata.LocaleText pet_desc_defense;

		public global::Metadata.LocaleText pet_desc_highvalue1;

		public global::Metadata.LocaleText pet_desc_highvalue2;

		public global::Metadata.LocaleText pet_desc_highvalue3;

		public global::Metadata.LocaleText pet_desc_highvalue4;

		/// <summary>
		/// Positions 176 to 187 hold twelve mixed entries, from require_gradation to get_pet_way2.
		/// common_ok, common_cancer and common_hint are the 177th to 179th strings.
		/// </summary>
		public global::Metadata.LocaleText require_gradation;

		public global::Metadata.LocaleText common_ok;

		public global::Metadata.LocaleText common_cancer;

		public global::Metadata.LocaleText common_hint;

		public global::Metadata.LocaleText go_to_battle;

		public global::Metadata.LocaleText pet_click_to_summon;

		public global::Metadata.LocaleText pet_auto_follow_message;

		public global::Metadata.LocaleText dont_need_pet_piece;

		public global::Metadata.LocaleText combat_power;

		public global::Metadata.LocaleText pet_cant_feed_exp_fish;

		public global::Metadata.LocaleText get_pet_way1;

		public global::Metadata.LocaleText get_pet_way2;

		/// <summary>
		/// Eighteen entries take positions 188 to 205. First come the uplevel pair, then the
		/// upstar_ set, with the two skill_ mutate texts between upstar_gradation_unenough and
		/// upstar_unlock, then the upgradation_ set.
		/// </summary>
		public global::Metadata.LocaleText uplevel;

		public global::Metadata.LocaleText uplevel_full;

		public global::Metadata.LocaleText upstar;

		public global::Metadata.LocaleText upstar_full;

		public global::Metadata.LocaleText upstar_title;

		public global::Metadata.LocaleText upstar_gold_unenough;

		public global::Metadata.LocaleText upstar_piece_unenough;

		public global::Metadata.LocaleText upstar_gradation_unenough;

		public global::Metadata.LocaleText skill_cant_mutate;

		public global::Metadata.LocaleText skill_wont_mutate;

		public global::Metadata.LocaleText upstar_unlock;

		public global::Metadata.LocaleText upgradation;

		public global::Metadata.LocaleText upgradation_full;

		public global::Metadata.LocaleText upgradation_title;

		public global::Metadata.LocaleText upgradation_can_swipe;

		public global::Metadata.LocaleText upgradation_fish_unenough;

		public global::Metadata.LocaleText upgradation_gold_unenough;

		public global::Metadata.LocaleText upgradation_unlock;

		/// <summary>
		/// Positions 206 to 218 hold the rebirth, mutate_star, cant_decompose and decompose_msgbox
		/// entries, followed by pet_level and pet_may_get_common_pieces_num.
		/// </summary>
		public global::Metadata.LocaleText pet_rebirth_hint1;

		public global::Metadata.LocaleText pet_rebirth_hint2;

		public global::Metadata.LocaleText pet_rebirth_hint3;

		public global::Metadata.LocaleText pet_rebirth_result;

		public global::Metadata.LocaleText pet_mutate_star1;

		public global::Metadata.LocaleText pet_mutate_star2;

		public global::Metadata.LocaleText pet_cant_decompose_hint1;

		public global::Metadata.LocaleText pet_cant_decompose_hint2;

		public global::Metadata.LocaleText pet_cant_decompose_hint3;

		public global::Metadata.LocaleText pet_cant_decompose_hint4;

		public global::Metadata.LocaleText pet_decompose_msgbox_hint;

		public global::Metadata.LocaleText pet_level;

		public global::Metadata.LocaleText pet_may_get_common_pieces_num;

		/// <summary>
		/// The four pet_tag_ entries take positions 219 to 222, and pet_total_combatpower follows
		/// at 223.
		/// </summary>
		public global::Metadata.LocaleText pet_tag_attack;

		public global::Metadata.LocaleText pet_tag_assist;

		public global::Metadata.LocaleText pet_tag_tank;

		public global::Metadata.LocaleText pet_tag_special;

		public global::Metadata.LocaleText pet_total_combatpower;

		/// <summary>
		/// The nine pet_resonance_ entries take positions 224 to 232.
		/// </summary>
		public global::Metadata.LocaleText pet_resonance_level_now;

		public global::Metadata.LocaleText pet_resonance_level_next;

		public global::Metadata.LocaleText pet_resonance_result_level_now;

		public global::Metadata.LocaleText pet_resonance_result_level_next;

		public global::Metadata.LocaleText pet_resonance_any_level;

		public global::Metadata.LocaleText pet_resonance_max_level;

		public global::Metadata.LocaleText pet_resonance_cp_add;

		public global::Metadata.LocaleText pet_resonance_any_condition;

		public global::Metadata.LocaleText pet_resonance_no_condition;

		/// <summary>
		/// The forty-four pet_constellation_ entries take the last positions, 233 to 276. The first
		/// fifteen are numbered triples, each 1 to 3: galaxy, main_star_title,
		/// main_star_description, vice_star_title and vice_star_description.
		/// </summary>
		public global::Metadata.LocaleText pet_constellation_galaxy1;

		public global::Metadata.LocaleText pet_constellation_galaxy2;

		public global::Metadata.LocaleText pet_constellation_galaxy3;

		public global::Metadata.LocaleText pet_constellation_main_star_title1;

		public global::Metadata.LocaleText pet_constellation_main_star_title2;

		public global::Metadata.LocaleText pet_constellation_main_star_title3;

		public global::Metadata.LocaleText pet_constellation_main_star_description1;

		public global::Metadata.LocaleText pet_constellation_main_star_description2;

		public global::Metadata.LocaleText pet_constellation_main_star_description3;

		public global::Metadata.LocaleText pet_constellation_vice_star_title1;

		public global::Metadata.LocaleText pet_constellation_vice_star_title2;

		public global::Metadata.LocaleText pet_constellation_vice_star_title3;

		public global::Metadata.LocaleText pet_constellation_vice_star_description1;

		public global::Metadata.LocaleText pet_constellation_vice_star_description2;

		public global::Metadata.LocaleText pet_constellation_vice_star_description3;

		/// <summary>
		/// From here the constellation entries are unnumbered single texts, positions 248 to 276,
		/// read in the order they are declared.
		/// </summary>
		public global::Metadata.LocaleText pet_constellation_combat_player_text;

		public global::Metadata.LocaleText pet_constellation_combat_pet_text;

		public global::Metadata.LocaleText pet_constellation_combat_all_text;

		public global::Metadata.LocaleText pet_constellation_combat_text;

		public global::Metadata.LocaleText pet_constellation_active_main_star_text;

		public global::Metadata.LocaleText pet_constellation_active_vice_star_title;

		public global::Metadata.LocaleText pet_constellation_vice_star_activate;

		public global::Metadata.LocaleText pet_constellation_vice_star_unactivated;

		public global::Metadata.LocaleText pet_constellation_combine_skill_add_activate;

		public global::Metadata.LocaleText pet_constellation_clear;

		public global::Metadata.LocaleText pet_constellation_main_star_max;

		public global::Metadata.LocaleText pet_constellation_main_star_max_hint;

		public global::Metadata.LocaleText pet_constellation_vice_star_max;

		public global::Metadata.LocaleText pet_constellation_vice_star_max_hint;

		public global::Metadata.LocaleText pet_constellation_combat_power_current;

		public global::Metadata.LocaleText pet_constellation_combat_power_next;

		public global::Metadata.LocaleText pet_constellation_up_main_star_required_level;

		public global::Metadata.LocaleText pet_constellation_main_star_item_not_enough;

		public global::Metadata.LocaleText pet_constellation_vice_star_item_not_enough;

		public global::Metadata.LocaleText pet_constellation_level_not_enough;

		public global::Metadata.LocaleText pet_constellation_vice_star_inactive;

		public global::Metadata.LocaleText pet_constellation_exchange_success;

		public global::Metadata.LocaleText pet_constellation_vice_star_activated;

		public global::Metadata.LocaleText pet_constellation_main_star_lvText;

		public global::Metadata.LocaleText pet_constellation_vice_star_lvText;

		public global::Metadata.LocaleText pet_constellation_combine_skill_lvText;

		public global::Metadata.LocaleText pet_constellation_next_combine_skill_title;

		public global::Metadata.LocaleText pet_constellation_next_combine_skill_title_max;

		public global::Metadata.LocaleText pet_constellation_combine_skill_lv_message;

		/// <summary>
		/// Leaves every LocaleText field at its default value, so the object holds read text only
		/// after Load has run.
		/// </summary>
		public UIPetLocaleConfig()
		{
		}

		/// <summary>
		/// Reads the strings back to back, with no names, counts or markers between them, so the
		/// stream must be in exactly this order. Inserting, removing or swapping a line here shifts
		/// every later field onto its neighbour's text. If a read throws partway through, the
		/// fields set before it keep their new text and the rest keep their old values.
		/// </summary>
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			// Each line assigns only the text member of the field, in place. Whatever else a
			// LocaleText carries keeps its earlier value.
			this.fishing_wait_text.text = reader.ReadString();
			this.fishing_suc_got_text.text = reader.ReadString();
			this.fishing_suc_none_text.text = reader.ReadString();
			this.fishing_fail_text.text = reader.ReadString();
			this.fishpond_disapear_text.text = reader.ReadString();
			this.fishing_remain_times_text1.text = reader.ReadString();
			this.fishing_remain_times_text2.text = reader.ReadString();
			this.pet_help.text = reader.ReadString();
			this.pet_team.text = reader.ReadString();
			this.pet_current.text = reader.ReadString();
			this.pet_master.text = reader.ReadString();
			this.pet_slave.text = reader.ReadString();
			this.pet_total.text = reader.ReadString();
			this.pet_wild.text = reader.ReadString();
			this.pet_element.text = reader.ReadString();
			this.pet_survive.text = reader.ReadString();
			this.pet_pieces_num.text = reader.ReadString();
			this.pet_pieces_exchange.text = reader.ReadString();
			this.pet_pieces_detail.text = reader.ReadString();
			this.pet_book.text = reader.ReadString();
			this.pet_pieces_active_hint.text = reader.ReadString();
			this.pet_choose_exchange_hint.text = reader.ReadString();
			this.pet_pieces_store_hint.text = reader.ReadString();
			this.pet_description.text = reader.ReadString();
			this.pet_pieces_gold_hint.text = reader.ReadString();
			this.pet_pieces_gain.text = reader.ReadString();
			this.pet_pieces_upgrade.text = reader.ReadString();
			this.pet_pieces_hint1.text = reader.ReadString();
			this.pet_pieces_hint2.text = reader.ReadString();
			this.pet_equip_enhance.text = reader.ReadString();
			this.pet_equip_discharge.text = reader.ReadString();
			this.combine_skill_next_level.text = reader.ReadString();
			this.combine_skill_level_max.text = reader.ReadString();
			this.combine_skill_condition.text = reader.ReadString();
			this.combine_skill_condition_content1.text = reader.ReadString();
			this.combine_skill_condition_content2.text = reader.ReadString();
			this.pet_evolve.text = reader.ReadString();
			this.pet_skill.text = reader.ReadString();
			this.pet_friend.text = reader.ReadString();
			this.pet_property.text = reader.ReadString();
			this.pet_equipment.text = reader.ReadString();
			this.pet_fightvalue.text = reader.ReadString();
			this.pet_exp.text = reader.ReadString();
			this.pet_evolve_gradation_up.text = reader.ReadString();
			this.pet_evolve_gradation_up1.text = reader.ReadString();
			this.pet_evolve_gradation_up2.text = reader.ReadString();
			this.pet_evolve_gradation_up3.text = reader.ReadString();
			this.pet_evolve_gradation_up_success.text = reader.ReadString();
			this.pet_evolve_quality_up.text = reader.ReadString();
			this.pet_evolve_quality_up2.text = reader.ReadString();
			this.pet_evolve_quality_up3.text = reader.ReadString();
			this.pet_evolve_quality_up_success.text = reader.ReadString();
			this.pet_evolve_gain.text = reader.ReadString();
			this.pet_evolve_use.text = reader.ReadString();
			this.pet_evolve_not_gain_yet.text = reader.ReadString();
			this.pet_evolve_feed_need_level.text = reader.ReadString();
			this.pet_skillbook_positive.text = reader.ReadString();
			this.pet_skillbook_enhance.text = reader.ReadString();
			this.pet_skillbook_effect.text = reader.ReadString();
			this.pet_skillbook_category_positive.text = reader.ReadString();
			this.pet_skillbook_category_enhance.text = reader.ReadString();
			this.pet_skillbook_category_effect.text = reader.ReadString();
			this.pet_partner_hint.text = reader.ReadString();
			this.pet_matesskill_locked.text = reader.ReadString();
			this.pet_combine_none1.text = reader.ReadString();
			this.pet_combine_none2.text = reader.ReadString();
			this.pet_combine_none3.text = reader.ReadString();
			this.pet_combine_detail.text = reader.ReadString();
			this.pet_matesskill_lable.text = reader.ReadString();
			this.pet_matesskillPassive_lable.text = reader.ReadString();
			this.pet_mates_needqua.text = reader.ReadString();
			this.pet_eat_fish_success.text = reader.ReadString();
			this.pet_eat_fish_failure.text = reader.ReadString();
			this.pet_up_gradation_success.text = reader.ReadString();
			this.pet_up_gradation_failure1.text = reader.ReadString();
			this.pet_up_gradation_failure2.text = reader.ReadString();
			this.pet_up_gradation_failure3.text = reader.ReadString();
			this.pet_up_gradation_failure4.text = reader.ReadString();
			this.pet_up_gradation_failure5.text = reader.ReadString();
			this.pet_up_quality_success.text = reader.ReadString();
			this.pet_up_quality_failure1.text = reader.ReadString();
			this.pet_up_quality_failure2.text = reader.ReadString();
			this.pet_up_quality_failure3.text = reader.ReadString();
			this.pet_get_success.text = reader.ReadString();
			this.pet_get_congratulation.text = reader.ReadString();
			this.pet_get_owned.text = reader.ReadString();
			this.pet_open_spellbook.text = reader.ReadString();
			this.pet_open_mate.text = reader.ReadString();
			this.pet_get_owned_notmax.text = reader.ReadString();
			this.pet_get_owned_max.text = reader.ReadString();
			this.pet_get_owned_rare.text = reader.ReadString();
			this.pet_current_pieces.text = reader.ReadString();
			// These twenty reads stay in numeric order. Renumbering the pet_other_hint fields
			// without reordering these lines would swap their texts, because the stream carries no
			// indices.
			this.pet_other_hint1.text = reader.ReadString();
			this.pet_other_hint2.text = reader.ReadString();
			this.pet_other_hint3.text = reader.ReadString();
			this.pet_other_hint4.text = reader.ReadString();
			this.pet_other_hint5.text = reader.ReadString();
			this.pet_other_hint6.text = reader.ReadString();
			this.pet_other_hint7.text = reader.ReadString();
			this.pet_other_hint8.text = reader.ReadString();
			this.pet_other_hint9.text = reader.ReadString();
			this.pet_other_hint10.text = reader.ReadString();
			this.pet_other_hint11.text = reader.ReadString();
			this.pet_other_hint12.text = reader.ReadString();
			this.pet_other_hint13.text = reader.ReadString();
			this.pet_other_hint14.text = reader.ReadString();
			this.pet_other_hint15.text = reader.ReadString();
			this.pet_other_hint16.text = reader.ReadString();
			this.pet_other_hint17.text = reader.ReadString();
			this.pet_other_hint18.text = reader.ReadString();
			this.pet_other_hint19.text = reader.ReadString();
			this.pet_other_hint20.text = reader.ReadString();
			this.pet_gradation_hint1.text = reader.ReadString();
			this.pet_gradation_hint2.text = reader.ReadString();
			this.pet_gradation_hint3.text = reader.ReadString();
			this.pet_gradation_hint4.text = reader.ReadString();
			this.pet_gradation_hint5.text = reader.ReadString();
			// Only the order of these reads decides the mapping, not the order of the
			// declarations. Regrouping the fields in the source changes nothing, but regrouping
			// these lines does.
			this.max_health_point.text = reader.ReadString();
			this.max_magic_point.text = reader.ReadString();
			this.attack_point.text = reader.ReadString();
			this.armor_point.text = reader.ReadString();
			this.critical_hit_chance.text = reader.ReadString();
			this.critical_hit_damage.text = reader.ReadString();
			this.block_chance.text = reader.ReadString();
			this.block_damage.text = reader.ReadString();
			this.current_move_speed.text = reader.ReadString();
			this.attack_speed.text = reader.ReadString();
			this.skill_cost_rate.text = reader.ReadString();
			this.skill_cool_speed.text = reader.ReadString();
			this.restore_health.text = reader.ReadString();
			this.restore_magic.text = reader.ReadString();
			this.attack_restore_health.text = reader.ReadString();
			this.attack_restore_magic.text = reader.ReadString();
			this.damage_bonus.text = reader.ReadString();
			this.damage_reduction.text = reader.ReadString();
			this.critical_hit_chance_rating.text = reader.ReadString();
			this.critical_hit_damage_rating.text = reader.ReadString();
			this.block_chance_rating.text = reader.ReadString();
			this.block_damage_rating.text = reader.ReadString();
			this.attack_speed_rating.text = reader.ReadString();
			this.skill_cost_rate_rating.text = reader.ReadString();
			this.skill_cool_speed_rating.text = reader.ReadString();
			this.attack_point_rating.text = reader.ReadString();
			this.attack_restore_health_rate.text = reader.ReadString();
			this.attack_restore_health_rating.text = reader.ReadString();
			this.element_ice.text = reader.ReadString();
			this.element_fire.text = reader.ReadString();
			this.element_thunder.text = reader.ReadString();
			this.max_health_point_percent.text = reader.ReadString();
			this.attack_point_percent.text = reader.ReadString();
			this.pet_property_health.text = reader.ReadString();
			this.pet_property_attack.text = reader.ReadString();
			this.pet_property_attack_range.text = reader.ReadString();
			this.pet_property_assist.text = reader.ReadString();
			this.pet_property_speed.text = reader.ReadString();
			this.pet_property_skill.text = reader.ReadString();
			this.pet_property_property.text = reader.ReadString();
			this.pet_property_lv.text = reader.ReadString();
			this.pet_property_exp.text = reader.ReadString();
			this.pet_property_energy.text = reader.ReadString();
			this.pet_property_defense.text = reader.ReadString();
			this.pet_property_highProperty.text = reader.ReadString();
			this.pet_property_highvalue1.text = reader.ReadString();
			this.pet_property_highvalue2.text = reader.ReadString();
			this.pet_property_highvalue3.text = reader.ReadString();
			this.pet_property_highvalue4.text = reader.ReadString();
			this.pet_desc_attack.text = reader.ReadString();
			this.pet_desc_health.text = reader.ReadString();
			this.pet_desc_exp.text = reader.ReadString();
			this.pet_desc_energy.text = reader.ReadString();
			this.pet_desc_defense.text = reader.ReadString();
			this.pet_desc_highvalue1.text = reader.ReadString();
			this.pet_desc_highvalue2.text = reader.ReadString();
			this.pet_desc_highvalue3.text = reader.ReadString();
			this.pet_desc_highvalue4.text = reader.ReadString();
			this.require_gradation.text = reader.ReadString();
			this.common_ok.text = reader.ReadString();
			this.common_cancer.text = reader.ReadString();
			this.common_hint.text = reader.ReadString();
			this.go_to_battle.text = reader.ReadString();
			this.pet_click_to_summon.text = reader.ReadString();
			this.pet_auto_follow_message.text = reader.ReadString();
			this.dont_need_pet_piece.text = reader.ReadString();
			this.combat_power.text = reader.ReadString();
			this.pet_cant_feed_exp_fish.text = reader.ReadString();
			this.get_pet_way1.text = reader.ReadString();
			this.get_pet_way2.text = reader.ReadString();
			this.uplevel.text = reader.ReadString();
			this.uplevel_full.text = reader.ReadString();
			this.upstar.text = reader.ReadString();
			this.upstar_full.text = reader.ReadString();
			this.upstar_title.text = reader.ReadString();
			this.upstar_gold_unenough.text = reader.ReadString();
			this.upstar_piece_unenough.text = reader.ReadString();
			this.upstar_gradation_unenough.text = reader.ReadString();
			this.skill_cant_mutate.text = reader.ReadString();
			this.skill_wont_mutate.text = reader.ReadString();
			this.upstar_unlock.text = reader.ReadString();
			this.upgradation.text = reader.ReadString();
			this.upgradation_full.text = reader.ReadString();
			this.upgradation_title.text = reader.ReadString();
			this.upgradation_can_swipe.text = reader.ReadString();
			this.upgradation_fish_unenough.text = reader.ReadString();
			this.upgradation_gold_unenough.text = reader.ReadString();
			this.upgradation_unlock.text = reader.ReadString();
			this.pet_rebirth_hint1.text = reader.ReadString();
			this.pet_rebirth_hint2.text = reader.ReadString();
			this.pet_rebirth_hint3.text = reader.ReadString();
			this.pet_rebirth_result.text = reader.ReadString();
			this.pet_mutate_star1.text = reader.ReadString();
			this.pet_mutate_star2.text = reader.ReadString();
			this.pet_cant_decompose_hint1.text = reader.ReadString();
			this.pet_cant_decompose_hint2.text = reader.ReadString();
			this.pet_cant_decompose_hint3.text = reader.ReadString();
			this.pet_cant_decompose_hint4.text = reader.ReadString();
			this.pet_decompose_msgbox_hint.text = reader.ReadString();
			this.pet_level.text = reader.ReadString();
			this.pet_may_get_common_pieces_num.text = reader.ReadString();
			this.pet_tag_attack.text = reader.ReadString();
			this.pet_tag_assist.text = reader.ReadString();
			this.pet_tag_tank.text = reader.ReadString();
			this.pet_tag_special.text = reader.ReadString();
			this.pet_total_combatpower.text = reader.ReadString();
			this.pet_resonance_level_now.text = reader.ReadString();
			this.pet_resonance_level_next.text = reader.ReadString();
			this.pet_resonance_result_level_now.text = reader.ReadString();
			this.pet_resonance_result_level_next.text = reader.ReadString();
			this.pet_resonance_any_level.text = reader.ReadString();
			this.pet_resonance_max_level.text = reader.ReadString();
			this.pet_resonance_cp_add.text = reader.ReadString();
			this.pet_resonance_any_condition.text = reader.ReadString();
			this.pet_resonance_no_condition.text = reader.ReadString();
			// The constellation block runs to the end of the stream. A new string placed after it
			// must also come last in the stream data.
			this.pet_constellation_galaxy1.text = reader.ReadString();
			this.pet_constellation_galaxy2.text = reader.ReadString();
			this.pet_constellation_galaxy3.text = reader.ReadString();
			this.pet_constellation_main_star_title1.text = reader.ReadString();
			this.pet_constellation_main_star_title2.text = reader.ReadString();
			this.pet_constellation_main_star_title3.text = reader.ReadString();
			this.pet_constellation_main_star_description1.text = reader.ReadString();
			this.pet_constellation_main_star_description2.text = reader.ReadString();
			this.pet_constellation_main_star_description3.text = reader.ReadString();
			this.pet_constellation_vice_star_title1.text = reader.ReadString();
			this.pet_constellation_vice_star_title2.text = reader.ReadString();
			this.pet_constellation_vice_star_title3.text = reader.ReadString();
			this.pet_constellation_vice_star_description1.text = reader.ReadString();
			this.pet_constellation_vice_star_description2.text = reader.ReadString();
			this.pet_constellation_vice_star_description3.text = reader.ReadString();
			this.pet_constellation_combat_player_text.text = reader.ReadString();
			this.pet_constellation_combat_pet_text.text = reader.ReadString();
			this.pet_constellation_combat_all_text.text = reader.ReadString();
			this.pet_constellation_combat_text.text = reader.ReadString();
			this.pet_constellation_active_main_star_text.text = reader.ReadString();
			this.pet_constellation_active_vice_star_title.text = reader.ReadString();
			this.pet_constellation_vice_star_activate.text = reader.ReadString();
			this.pet_constellation_vice_star_unactivated.text = reader.ReadString();
			this.pet_constellation_combine_skill_add_activate.text = reader.ReadString();
			this.pet_constellation_clear.text = reader.ReadString();
			this.pet_constellation_main_star_max.text = reader.ReadString();
			this.pet_constellation_main_star_max_hint.text = reader.ReadString();
			this.pet_constellation_vice_star_max.text = reader.ReadString();
			this.pet_constellation_vice_star_max_hint.text = reader.ReadString();
			this.pet_constellation_combat_power_current.text = reader.ReadString();
			this.pet_constellation_combat_power_next.text = reader.ReadString();
			this.pet_constellation_up_main_star_required_level.text = reader.ReadString();
			this.pet_constellation_main_star_item_not_enough.text = reader.ReadString();
			this.pet_constellation_vice_star_item_not_enough.text = reader.ReadString();
			this.pet_constellation_level_not_enough.text = reader.ReadString();
			this.pet_constellation_vice_star_inactive.text = reader.ReadString();
			this.pet_constellation_exchange_success.text = reader.ReadString();
			this.pet_constellation_vice_star_activated.text = reader.ReadString();
			this.pet_constellation_main_star_lvText.text = reader.ReadString();
			this.pet_constellation_vice_star_lvText.text = reader.ReadString();
			this.pet_constellation_combine_skill_lvText.text = reader.ReadString();
			this.pet_constellation_next_combine_skill_title.text = reader.ReadString();
			this.pet_constellation_next_combine_skill_title_max.text = reader.ReadString();
			// This is the last of the 276 reads. Load does not check that the reader is exhausted,
			// so any data after this string stays unread for the caller.
			this.pet_constellation_combine_skill_lv_message.text = reader.ReadString();
		}

		/// <summary>
		/// Returns 10759, which differs from the tags that the other config types here report.
		/// </summary>
		public override ushort GetMetadataType()
		{
			return 10759;
		}
	}
}
