/*
 * Declares pet-related templates and configs that are filled from a binary stream through
 * IOctetsReader. Each Load reads its fields in a fixed order with no tags, so the stream layout is
 * defined entirely by the order of the reads. A nested record is made by MetaFactory.Create with
 * the number that the nested type returns from GetMetadataType, then loaded from the same reader.
 * Lists arrive as a count followed, per entry, by a presence flag and payload, and every Template
 * subclass reads its id last. PetSkillGroupHelp and a few lookup methods give index- or key-based
 * access to the loaded data.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Unique;
using Unique.IO;
using UnityEngine;
using Lua;
namespace Metadata
{
///
/// Pet星级增益模板
///
public sealed class PetLevelStatTemplate : Template, ILoadable
{
public PetStat petstat;// 宠物属性提升增量
public PetLevelStatTemplate()
{
}
/// <summary>
/// Reads a presence flag first; only when it is true is a PetStat created and loaded, otherwise
/// petstat keeps whatever it held before (null on a fresh instance). The flag is always consumed,
/// so the id that follows stays aligned with the stream.
/// </summary>
public override void Load(IOctetsReader reader)
{
if (reader.ReadBoolean())
{
// The number passed here equals PetStat's GetMetadataType value; the same pairing of factory
// number and nested type holds for every MetaFactory.Create call in these loaders.
petstat = (PetStat)MetaFactory.Create(10525);
petstat.Load(reader);
}
id = reader.ReadInt32();
}
/// <summary>
/// Type number for this record; nested records use their own numbers when a parent creates them
/// through MetaFactory.Create.
/// </summary>
public override ushort GetMetadataType()
{
return 10506;
}
}
///
/// 孩子宠物的属性
///
[Wrappable]
public sealed class PetStat : IMetadata, ILoadable
{
public float max_health_point; //最大血量控制   57
public float max_magic_point; //最大魔法值增加   58
public float attack_point; //攻击力   61
public float armor_point; //护甲数值   65
public float critical_hit_chance; //暴击几率   69
public float critical_hit_damage; //暴击伤害   73
public float block_chance; //格挡几率   77
public float block_damage; //格挡伤害   81
public float base_move_speed; //基准移动速度   93
public float current_move_speed; //当前移动速度   95
public float attack_speed; //攻击速度  99
public float skill_cost_rate; //技能消耗比例  111
public float skill_cool_speed; //技能冷却速度   119
public float restore_health; //生命值恢复加成   128
public float restore_magic; //魔法值恢复加成   129
public float attack_restore_health; //攻击吸取生命   137
public float attack_restore_magic; //攻击吸取魔法   138
public float damage_bonus; // 伤害加成   146
public float damage_reduction; //伤害减免  147
public float attack_restore_health_rate; //攻击吸取生命比例   193
public float critical_hit_chance_rating; //暴击等级   194
public float critical_hit_damage_rating; // 暴击伤害等级   195
public float block_chance_rating; //格挡等级   196
public float block_damage_rating; // 格挡伤害等级   197
public float attack_speed_rating; // 攻击速度等级   200
public float attack_point_rating; // 攻击力等级   201
public float attack_restore_health_rating; // 攻击吸血等级   202
public PetStat()
{
}
/// <summary>
/// Reads 27 floats in exactly the order the fields are declared. The stream carries no names or
/// lengths, so adding, removing or reordering a read shifts every later value into the wrong field.
/// </summary>
public void Load(IOctetsReader reader)
{
max_health_point = reader.ReadSingle();
max_magic_point = reader.ReadSingle();
attack_point = reader.ReadSingle();
armor_point = reader.ReadSingle();
critical_hit_chance = reader.ReadSingle();
critical_hit_damage = reader.ReadSingle();
block_chance = reader.ReadSingle();
block_damage = reader.ReadSingle();
base_move_speed = reader.ReadSingle();
current_move_speed = reader.ReadSingle();
attack_speed = reader.ReadSingle();
skill_cost_rate = reader.ReadSingle();
skill_cool_speed = reader.ReadSingle();
restore_health = reader.ReadSingle();
restore_magic = reader.ReadSingle();
attack_restore_health = reader.ReadSingle();
attack_restore_magic = reader.ReadSingle();
damage_bonus = reader.ReadSingle();
damage_reduction = reader.ReadSingle();
attack_restore_health_rate = reader.ReadSingle();
critical_hit_chance_rating = reader.ReadSingle();
critical_hit_damage_rating = reader.ReadSingle();
block_chance_rating = reader.ReadSingle();
block_damage_rating = reader.ReadSingle();
attack_speed_rating = reader.ReadSingle();
attack_point_rating = reader.ReadSingle();
attack_restore_health_rating = reader.ReadSingle();
}
public ushort GetMetadataType()
{
return 10525;
}
}
///
/// 孩子宠物品阶获得的属性加成
///
public sealed class PetQualityStarScalarTemplate : Template, ILoadable
{
/// <summary>
/// Capacity 16 only presizes the buffer; Load clears the list and refills it to the count read from
/// the stream.
/// </summary>
public List<PetQualityStarScalar> stars = new List<PetQualityStarScalar>(16);
public PetQualityStarScalarTemplate()
{
}
/// <summary>
/// A leading count gives the number of entries. An existing list is cleared and reused, and a new
/// one is created only if the field is null. Each entry then has its own presence flag, and the id
/// comes after all entries.
/// </summary>
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (stars == null)
{
stars = new List<PetQualityStarScalar>(length);
}
else
{
stars.Clear();
}
for (int i = 0; i < length; i++)
{
// The null placeholder is appended before the flag is read, so stars[i] can be assigned and an
// absent entry stays null at its index. For example, count 3 with flags true, false, true gives
// [object, null, object], and later indices still match the stream.
stars.Add(null);
if (reader.ReadBoolean())
{
stars[i] = (PetQualityStarScalar)MetaFactory.Create(10513);
stars[i].Load(reader);
}
}
id = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10514;
}
}
///
/// 孩子宠物星级所增加的属性
///
public sealed class PetQualityStarScalar : IMetadata, ILoadable
{
public int star_id;
/// <summary>
/// Presized to 8 and refilled on each Load; entries can be null where the stream marked them
/// absent.
/// </summary>
public List<StatScalar> stats = new List<StatScalar>(8);
public PetQualityStarScalar()
{
}
/// <summary>
/// star_id comes before the count of StatScalar entries. The entries use the same placeholder and
/// presence-flag layout as the template lists.
/// </summary>
public void Load(IOctetsReader reader)
{
star_id = reader.ReadInt32();
int length = reader.ReadInt32();
if (stats == null)
{
stats = new List<StatScalar>(length);
}
else
{
stats.Clear();
}
for (int i = 0; i < length; i++)
{
stats.Add(null);
if (reader.ReadBoolean())
{
stats[i] = (StatScalar)MetaFactory.Create(10688);
stats[i].Load(reader);
}
}
}
public ushort GetMetadataType()
{
return 10513;
}
}
///
/// 属性系数
///
public sealed class StatScalar : IMetadata, ILoadable
{
public int stat_type;
public float stat_scalar;
public StatScalar()
{
}
/// <summary>
/// An int type code followed by a float; the two reads must stay in this order.
/// </summary>
public void Load(IOctetsReader reader)
{
stat_type = reader.ReadInt32();
stat_scalar = reader.ReadSingle();
}
public ushort GetMetadataType()
{
return 10688;
}
}
///
/// 宠物星级提升模板
///
public sealed class PetStarTemplate : Template, ILoadable
{
/// <summary>
/// Entries are nested PetStarProperty records, presized to 16 and rebuilt on every Load.
/// </summary>
public List<PetStarProperty> stars = new List<PetStarProperty>(16)
;
public PetStarTemplate()
{
}
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (stars == null)
{
stars = new List<PetStarProperty>(length);
}
else
{
stars.Clear();
}
for (int i = 0; i < length; i++)
{
stars.Add(null);
if (reader.ReadBoolean())
{
// The qualified cast names the nested PetStarProperty, the element type of stars.
stars[i] = (PetStarTemplate.PetStarProperty)MetaFactory.Create(10524);
stars[i].Load(reader);
}
}
id = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10523;
}
public sealed class PetStarProperty : IMetadata, ILoadable
{
public string name;
public PetSkillGroup skillgroup;// 宠物星级技能
public PetStarProperty()
{
}
/// <summary>
/// The name string comes first, then an optional PetSkillGroup behind a presence flag. When the
/// flag is false, skillgroup is left as it was.
/// </summary>
public void Load(IOctetsReader reader)
{
name = reader.ReadString();
if (reader.ReadBoolean())
{
skillgroup = (PetSkillGroup)MetaFactory.Create(10520);
skillgroup.Load(reader);
}
}
public ushort GetMetadataType()
{
return 10524;
}
}
}
///
/// Pet星级技能组
///
[Wrappable]
public sealed class PetSkillGroup : IMetadata, ILoadable
{
public int skill1_id;
public string skill1_display_level;
public int skill2_id;
public string skill2_display_level;
public string passive_skill1_ids;
public string passive_skill1_display_level;
/// <summary>
/// Backing storage for the three exported level properties. The getters and setters depend on
/// implicit conversions between int and AttributeValueInt32.
/// </summary>
AttributeValueInt32 _skill1_level;
AttributeValueInt32 _skill2_level;
AttributeValueInt32 _passive_skill1_level;
/// <summary>
/// Cache for the parsed passive id list; it stays null until passive_skill1_id_list is first read.
/// </summary>
private List<int> _passive_skill1_id_list = null;
public PetSkillGroup()
{
}
/// <summary>
/// Load assigns the level through this setter rather than writing the backing field directly, so
/// any conversion in AttributeValueInt32 applies to loaded values too.
/// </summary>
[Export(ExportFlags.Create)]
public int skill1_level
{
get
{
return _skill1_level;
}
set
{
_skill1_level = value;
}
}
[Export(ExportFlags.Create)]
public int skill2_level
{
get
{
return _skill2_level;
}
set
{
_skill2_level = value;
}
}
[Export(ExportFlags.Create)]
public int passive_skill1_level
{
get
{
return _passive_skill1_level;
}
set
{
_passive_skill1_level = value;
}
}
/// <summary>
/// Returns the first parsed passive id, or 0 when nothing parsed. For example, "3001,3002" gives
/// 3001 and "" gives 0.
/// </summary>
public int passive_skill1_id
{
get
{
if (passive_skill1_id_list.Count > 0)
return passive_skill1_id_list[0];
return 0;
}
}

        /// <summary>
        /// Parses passive_skill1_ids on first access and caches the result, so later reads return
        /// the same list without re-splitting.
        /// </summary>
        public List<int> passive_skill1_id_list{
            get{
                if (_passive_skill1_id_list == null) {
                    _passive_skill1_id_list = new List<int>();
                    // Splits on commas and keeps only the pieces int.TryParse accepts.
                    // "101,abc,203" yields [101, 203]. "101, 203" also yields both, because the
                    // default integer style allows surrounding whitespace.
                    string[] str_id_list = passive_skill1_ids.Split(',');
                    for(int i = 0; i < str_id_list.Length; ++i) {
                        int id = 0;
                        if (int.TryParse(str_id_list[i], out id)) {
                            _passive_skill1_id_list.Add(id);
                        }
                    }
                }
                return _passive_skill1_id_list;
            }
        }

/// <summary>
/// The four strings and two skill ids are read first and the three levels last, matching the layout
/// the writer produced. The cached passive id list is separate from this method.
/// </summary>
public void Load(IOctetsReader reader)
{
skill1_id = reader.ReadInt32();
skill1_display_level = reader.ReadString();
skill2_id = reader.ReadInt32();
skill2_display_level = reader.ReadString();
passive_skill1_ids = reader.ReadString();
passive_skill1_display_level = reader.ReadString();
skill1_level = reader.ReadInt32();
skill2_level = reader.ReadInt32();
passive_skill1_level = reader.ReadInt32();
}
public ushort GetMetadataType()
{
return 10520;
}
}
/// <summary>
/// Maps slot index 0, 1 and 2 to the first skill, the second skill and the passive skill of a
/// PetSkillGroup.
/// </summary>
public static class PetSkillGroupHelp
{
// 宠物根据索引返回技能ID
public static int GetPetSkillId(PetSkillGroup group, int index)
{
// A null group gives -1, the same as an index outside 0 to 2. A group whose passive string holds
// no number returns 0 for index 2 instead, so callers can tell "no group or slot" (-1) from "empty
// passive" (0).
if (group == null)
{
return -1;
}
switch (index)
{
case 0:
return group.skill1_id;
case 1:
return group.skill2_id;
case 2:
return group.passive_skill1_id;
default:
return -1;
}
}
/// <summary>
/// Uses the same index mapping and the same -1 result for a null group or an unknown index.
/// </summary>
public static int GetPetSkillLevel(PetSkillGroup group, int index)
{
if (group == null)
{
return -1;
}
switch (index)
{
case 0:
return group.skill1_level;
case 1:
return group.skill2_level;
case 2:
return group.passive_skill1_level;
default:
return -1;
}
}
/// <summary>
/// Returns string.Empty, not null, for a null group or an unknown index. A known slot returns the
/// loaded display string as stored.
/// </summary>
public static string GetPetSkillDisplayLevel(PetSkillGroup group, int index)
{
if (group == null)
{
return string.Empty;
}
switch (index)
{
case 0:
return group.skill1_display_level;
case 1:
return group.skill2_display_level;
case 2:
return group.passive_skill1_display_level;
default:
return string.Empty;
}
}
}
///
/// 宠物组合技能模版
///
public sealed class PetCombineSkillTemplate : Template, ILoadable
{
/// <summary>
/// Presized to 3; each entry is a nested SlavePetCareer, rebuilt on Load.
/// </summary>
public List<SlavePetCareer> pet2_career = new List<SlavePetCareer>(3);
public PetCombineSkillTemplate()
{
}
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (pet2_career == null)
{
pet2_career = new List<SlavePetCareer>(length);
}
else
{
pet2_career.Clear();
}
for (int i = 0; i < length; i++)
{
pet2_career.Add(null);
if (reader.ReadBoolean())
{
pet2_career[i] = (SlavePetCareer)MetaFactory.Create(10490);
pet2_career[i].Load(reader);
}
}
id = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10489;
}
public sealed class SlavePetCareer : IMetadata, ILoadable
{
public int pet2_careers_id;
public LocaleText description;
public List<CombineSkill> pet_combine_skills = new List<CombineSkill>(9);
public SlavePetCareer()
{
}
/// <summary>
/// Reads the career id and the description text, then a counted list of CombineSkill entries with
/// per-entry presence flags.
/// </summary>
public void Load(IOctetsReader reader)
{
pet2_careers_id = reader.ReadInt32();
// Writes into the text member of the existing description value instead of replacing description.
description.text = reader.ReadString();
int length = reader.ReadInt32();
if (pet_combine_skills == null)
{
pet_combine_skills = new List<CombineSkill>(length);
}
else
{
pet_combine_skills.Clear();
}
for (int i = 0; i < length; i++)
{
pet_combine_skills.Add(null);
if (reader.ReadBoolean())
{
pet_combine_skills[i] = (CombineSkill)MetaFactory.Create(10143);
pet_combine_skills[i].Load(reader);
}
}
}
public ushort GetMetadataType()
{
return 10490;
}
}
}
public sealed class CombineSkill : IMetadata, ILoadable
{
public int star_sum;
public int combine_skill_id;
public int combine_skill_level;
public string combine_skill_display_level;
public float combine_skill_cooltime;
public int combine_passive_skill_id;
public int combine_passive_skill_level;
public string combine_passive_skill_display_level;
public CombineSkill()
{
}
/// <summary>
/// Reads eight fields in a fixed mixed sequence: three ints, a string, a float, two ints and a
/// string. Changing any type or position misreads everything after it.
/// </summary>
public void Load(IOctetsReader reader)
{
star_sum = reader.ReadInt32();
combine_skill_id = reader.ReadInt32();
combine_skill_level = reader.ReadInt32();
combine_skill_display_level = reader.ReadString();
combine_skill_cooltime = reader.ReadSingle();
combine_passive_skill_id = reader.ReadInt32();
combine_passive_skill_level = reader.ReadInt32();
combine_passive_skill_display_level = reader.ReadString();
}
public ushort GetMetadataType()
{
return 10143;
}
}
///
/// 宠物交配模板
///
public sealed class PetMateTemplate : Template, ILoadable
{
/// <summary>
/// Presized to 4 and filled with top-level RequirePetStar records, which use factory number 10594.
/// </summary>
public List<RequirePetStar> require_pets = new List<RequirePetStar>(4);
public PetMateTemplate()
{
}
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (require_pets == null)
{
require_pets = new List<RequirePetStar>(length);
}
else
{
require_pets.Clear();
}
for (int i = 0; i < length; i++)
{
require_pets.Add(null);
if (reader.ReadBoolean())
{
require_pets[i] = (RequirePetStar)MetaFactory.Create(10594);
require_pets[i].Load(reader);
}
}
id = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10511;
}
}
[Wrappable]
public sealed class RequirePetStar : IMetadata, ILoadable
{
public int require_id;
public LocaleText friend_stat_description;
public LocaleText friend_stat_name;
public LocaleText detailed_description;
/// <summary>
/// Entries are filled by Load from factory number 10689, and absent entries stay null.
/// </summary>
public System.Collections.Generic.List<StatUp> stat_up = new System.Collections.Generic.List<StatUp>() ;
public RequirePetStar()
{
}
/// <summary>
/// Reads require_id, then the text of three localized fields in place, then a counted list of
/// StatUp entries.
/// </summary>
public void Load(IOctetsReader reader)
{
require_id = reader.ReadInt32();
friend_stat_description.text = reader.ReadString();
friend_stat_name.text = reader.ReadString();
detailed_description.text = reader.ReadString();
int length = reader.ReadInt32();
if (stat_up == null)
{
stat_up = new List<StatUp>(length);
}
else
{
stat_up.Clear();
}
for (int i = 0; i < length; i++)
{
stat_up.Add(null);
if (reader.ReadBoolean())
{
stat_up[i] = (StatUp)MetaFactory.Create(10689);
stat_up[i].Load(reader);
}
}
}
public ushort GetMetadataType()
{
return 10594;
}
}
///
/// *ـ 宠物交配技能模板
///
public sealed class PetMatesSkillTemplate : Template, ILoadable
{
/// <summary>
/// Holds a four-level hierarchy: stars of PetStar, each with RequirePet entries, each with nested
/// RequirePetStar entries, each with StatUp entries.
/// </summary>
public List<PetStar> stars = new List<PetStar>()
;
public PetMatesSkillTemplate()
{
}
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (stars == null)
{
stars = new List<PetStar>(length);
}
else
{
stars.Clear();
}
for (int i = 0; i < length; i++)
{
stars.Add(null);
if (reader.ReadBoolean())
{
stars[i] = (PetMatesSkillTemplate.PetStar)MetaFactory.Create(10508);
stars[i].Load(reader);
}
}
id = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10507;
}
/// <summary>
/// Inside PetMatesSkillTemplate this nested class hides the top-level RequirePetStar. It is keyed
/// by require_star and reports 10510, while the top-level type uses require_id and 10594.
/// </summary>
public sealed class RequirePetStar : IMetadata, ILoadable
{
public int require_star;
public LocaleText friend_stat_description;
public LocaleText friend_stat_name;
public LocaleText detailed_description;
public List<StatUp> stat_up = new List<StatUp>();
public RequirePetStar()
{
}
public void Load(IOctetsReader reader)
{
require_star = reader.ReadInt32();
friend_stat_description.text = reader.ReadString();
friend_stat_name.text = reader.ReadString();
detailed_description.text = reader.ReadString();
int length = reader.ReadInt32();
if (stat_up == null)
{
stat_up = new List<StatUp>(length);
}
else
{
stat_up.Clear();
}
for (int i = 0; i < length; i++)
{
stat_up.Add(null);
if (reader.ReadBoolean())
{
stat_up[i] = (StatUp)MetaFactory.Create(10689);
stat_up[i].Load(reader);
}
}
}
public ushort GetMetadataType()
{
return 10510;
}
}
/// <summary>
/// *ـ 交配技能的宠物
/// </summary>
public sealed class RequirePet : IMetadata, ILoadable
{
public int require_id;
/// <summary>
/// Inside this class the unqualified RequirePetStar resolves to the nested type, which is the same
/// type this initializer names explicitly.
/// </summary>
public List<RequirePetStar> require_pets = new List<PetMatesSkillTemplate.RequirePetStar>();
public RequirePet()
{
}
/// <returns>获取所需要交配要求中的最小值</returns>
public RequirePetStar GetMinRequire()
{
RequirePetStar rp = null;
for (int i = 0; i < require_pets.Count; ++i)
{
if (rp == null)
{
rp = this.require_pets[i];
}
if (rp.require_star > this.require_pets[i].require_star)
{
rp = this.require_pets[i];
}
}
return rp;
}
/// <summary>
/// 获取相应的技能表项
/// </summary>
/// <param name="pet_star_id">孩子宠物、附属宠物</param>
/// <returns>技能表项</returns>
public RequirePetStar GetRequireMatePets(int pet_star_id)
{
RequirePetStar rp = null;
for (int i = 0 ; i < require_pets.Count ; ++ i )
{
if (pet_star_id == require_pets[i].require_star)
{
rp = this.require_pets[i];
}
}
return rp;
}
/// <summary>
/// Reads require_id and then the counted list of nested RequirePetStar records.
/// </summary>
public void Load(IOctetsReader reader)
{
require_id = reader.ReadInt32();
int length = reader.ReadInt32();
if (require_pets == null)
{
require_pets = new List<RequirePetStar>(length);
}
else
{
require_pets.Clear();
}
for (int i = 0; i < length; i++)
{
require_pets.Add(null);
if (reader.ReadBoolean())
{
require_pets[i] = (RequirePetStar)MetaFactory.Create(10510);
require_pets[i].Load(reader);
}
}
}
public ushort GetMetadataType()
{
return 10509;
}
}
/// <summary>
/// 跟它交配的孩子宠物
/// </summary>
public sealed class PetStar : IMetadata, ILoadable
{
public int star_id;
/// <summary>
/// Filled by Load with RequirePet records made from factory number 10509.
/// </summary>
public List<RequirePet> require_pets = new List<PetMatesSkillTemplate.RequirePet>();
public PetStar()
{
}
/// <summary>
/// star_id first, then the counted RequirePet list; each RequirePet in turn loads its own nested
/// list.
/// </summary>
public void Load(IOctetsReader reader)
{
star_id = reader.ReadInt32();
int length = reader.ReadInt32();
if (require_pets == null)
{
require_pets = new List<RequirePet>(length);
}
else
{
require_pets.Clear();
}
for (int i = 0; i < length; i++)
{
require_pets.Add(null);
if (reader.ReadBoolean())
{
require_pets[i] = (RequirePet)MetaFactory.Create(10509);
require_pets[i].Load(reader);
}
}
}
public ushort GetMetadataType()
{
return 10508;
}
}
}
public sealed class PetConstantConfig : Config, ILoadable
/*
* ـ 宠物其它常量配置
*/
{
/// <summary>
/// The initial values are defaults only; Load overwrites every field of this class.
/// </summary>
public int PetUpgradeFishNum = 4; // 宠物 提升 喂几次鱼提升一个星级
public int PetEquipLocNum = 2;
public int PetSkillNum = 3;
public int PetTeamCount = 3;
public int PetTeamPetNum = 2;
public int PetIndexBeginId = 1;
public int PetIndexEndId = 6;
public int PetIndexOtherId = 7;
public int PetQualityMin = 1; // 宠物最低品质
public int PetQualityMax = 5; // 宠物最高品质
public int PetQualityHint = 4; // 宠物开启品质交配提示
public int PetLevelMin = 1; // 宠物最低等级
public int PetLevelMax = 120; // 宠物最高等级
public int PetGradationMin = 0; // 宠物最低阶级
public int PetGradationMax = 30; // 宠物最高阶级
public int PetStarMin = 0; // 宠物最低星级
public int PetStarMax = 15; // 宠物最高星级
public int PetCombineSkillLevelMin = 1; // 宠物组合技能最小等级
public int PetCombineSkillLevelMax = 31; // 宠物组合技能最大等级
public int PetMutateQuality = 4; // 宠物变异品质
public int PetMutateStar1 = 6; // 宠物变异星级1
public int PetMutateStar2 = 11; // 宠物变异星级2
public int PetGoldItemId = 40806111; //金朝宗
public int PetFishRoeId = 50602001; //鱼卵
public int GeneralPiecesItemId = 50401001 ;//通用宠物碎片
public int PetCombineShowSkill = 910180; //排行榜中显示的 跟他交配N次
public int PetConstellationNum = 3; //大魂次数
public int PetConstellationVicePositionNum = 6; //副魂数量
public PetConstantConfig()
{
}
/// <summary>
/// Reads 28 int32 values in the order the fields are declared, with no count or flags. Adding a
/// field means adding its read at the same position in the stream.
/// </summary>
public override void Load(IOctetsReader reader)
{
PetUpgradeFishNum = reader.ReadInt32();
PetEquipLocNum = reader.ReadInt32();
PetSkillNum = reader.ReadInt32();
PetTeamCount = reader.ReadInt32();
PetTeamPetNum = reader.ReadInt32();
PetIndexBeginId = reader.ReadInt32();
PetIndexEndId = reader.ReadInt32();
PetIndexOtherId = reader.ReadInt32();
PetQualityMin = reader.ReadInt32();
PetQualityMax = reader.ReadInt32();
PetQualityHint = reader.ReadInt32();
PetLevelMin = reader.ReadInt32();
PetLevelMax = reader.ReadInt32();
PetGradationMin = reader.ReadInt32();
PetGradationMax = reader.ReadInt32();
PetStarMin = reader.ReadInt32();
PetStarMax = reader.ReadInt32();
PetCombineSkillLevelMin = reader.ReadInt32();
PetCombineSkillLevelMax = reader.ReadInt32();
PetMutateQuality = reader.ReadInt32();
PetMutateStar1 = reader.ReadInt32();
PetMutateStar2 = reader.ReadInt32();
PetGoldItemId = reader.ReadInt32();
PetFishRoeId = reader.ReadInt32();
GeneralPiecesItemId = reader.ReadInt32();
PetCombineShowSkill = reader.ReadInt32();
PetConstellationNum = reader.ReadInt32();
PetConstellationVicePositionNum = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10491;
}
}
///
/// 储存庶
///
public sealed class PetPiecesStoreTemplate : Template, ILoadable
{
public int item_id;
public int item_num;
public int price;
public PetPiecesStoreTemplate()
{
}
/// <summary>
/// Three item fields are read before the template id.
/// </summary>
public override void Load(IOctetsReader reader)
{
item_id = reader.ReadInt32();
item_num = reader.ReadInt32();
price = reader.ReadInt32();
id = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10512;
}
}
public sealed class PetShowConfig : Config, ILoadable
{
/// <summary>
/// Stays null until Load runs; Load creates or clears it.
/// </summary>
public List<PetShowInfo> levels ;
public LocaleText level0Config;
public PetShowConfig()
{
}
/// <summary>
/// Linear search returning the first entry whose quality matches, or null when none does.
/// </summary>
public PetShowInfo GetInfo(int quality)
{
int len = levels.Count;
for (int i = 0; i < len;i++)
{
if(levels[i].quality == quality)
{
return levels[i];
}
}
return null;
}
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (levels == null)
{
levels = new List<PetShowInfo>(length);
}
else
{
levels.Clear();
}
for (int i = 0; i < length; i++)
{
levels.Add(null);
if (reader.ReadBoolean())
{
levels[i] = (PetShowInfo)MetaFactory.Create(10519);
levels[i].Load(reader);
}
}
// The level0Config text follows the whole levels list in the stream.
level0Config.text = reader.ReadString();
}
public override ushort GetMetadataType()
{
return 10518;
}
public sealed class PetShowInfo : IMetadata, ILoadable
{
public int quality;
public int level;
public PetShowInfo()
{
}
public void Load(IOctetsReader reader)
{
quality = reader.ReadInt32();
level = reader.ReadInt32();
}
public ushort GetMetadataType()
{
return 10519;
}
}
}
///
/// ـ 宠物系统配置修改自帮派
///
public sealed class PetSystemConfig : Config, ILoadable
{
/// <summary>
/// Every field of this class with an initial value is overwritten by Load, so these values only
/// matter before loading.
/// </summary>
public float pet_restore_health_time = 5.0f;
public float pet_restore_health_percent = 0.1f;
public int start_ui_pet_mall_hint_stage = 132; //开启提示的暗副本
public int stop_ui_pet_mall_hint_level = 25; //关闭提示的等级
public float pet_revive_time;
public float pet_switch_time;
public float pet_combine_skill_cd_time;
public string pet_switch_hide_effect_path; //孩子替换掉掉的烟雾特效
public Vector3 offset_pet_born;
public Vector3 offset_pet_switch;
public Vector3 offset_pet_combine1;
public Vector3 offset_pet_combine2;
public int pet_upstar_unlock_stage_id;
public int pet_upgrade_unlock_stage_id;
public string orange = "[e16c3e]"; // 主界面 获取品阶升级所需材料不够的交配等级
public string color_gradation_enough = "[00ff00]"; //主界面 获取品阶升级所需材料够的
public string color_gradation_not_enough = "[ff0000]"; // 主界面 获取品阶升级所需材料不够的
public List<string> quality_colors = new List<string>(5);// 品阶颜色区分
public float eat_fish_count_pers_max = 200; //喂鱼次数解锁和宠物解锁等级的比例，显示值=（当前等级-开启主副修炼传闻等级）/比例 + 开启主副修炼传闻时喂鱼的次数
public float eat_fish_count_slope = 2; // (x - pet_unlock_level) / beans + subline_pray_eat_fish_count == eat_fish_count_level[n - 1]; n = 1 or 2
public int pet_constellation_mainstar_costnum = 1; //大魂一次消耗
public int pet_constellation_vicestar_costnum = 3; //小魂一次消耗
public int pet_constellation_main_star_level_max = 200; //大魂满阶吟唱
public int pet_constellation_vice_star_level_max = 60; //小魂满阶吟唱
public float pet_constellation_player_combatpower_multi = 1f; //玩家战力对startlevel折算
public float pet_constellation_pet_combatpower_multi = 1f; //宠物战力对startlevel折算
public PetSystemConfig()
{
}
/// <summary>
/// The read order differs from the declaration order; for example, pet_restore_health_time is read
/// after the four Vector3 offsets. The stream follows this method, not the field list.
/// </summary>
public override void Load(IOctetsReader reader)
{
pet_revive_time = reader.ReadSingle();
pet_switch_time = reader.ReadSingle();
pet_combine_skill_cd_time = reader.ReadSingle();
pet_switch_hide_effect_path = reader.ReadString();
offset_pet_born = reader.ReadVector3();
offset_pet_switch = reader.ReadVector3();
offset_pet_combine1 = reader.ReadVector3();
offset_pet_combine2 = reader.ReadVector3();
pet_restore_health_time = reader.ReadSingle();
pet_restore_health_percent = reader.ReadSingle();
pet_upstar_unlock_stage_id = reader.ReadInt32();
pet_upgrade_unlock_stage_id = reader.ReadInt32();
start_ui_pet_mall_hint_stage = reader.ReadInt32();
stop_ui_pet_mall_hint_level = reader.ReadInt32();
orange = reader.ReadString();
color_gradation_enough = reader.ReadString();
color_gradation_not_enough = reader.ReadString();
int length = reader.ReadInt32();
if (quality_colors == null)
{
quality_colors = new List<string>(length);
}
else
{
quality_colors.Clear();
}
// Strings are read directly with no presence flag, unlike the object lists. The null placeholder
// only makes the index assignable.
for (int i = 0; i < length; i++)
{
quality_colors.Add(null);
quality_colors[i] = reader.ReadString();
}
eat_fish_count_pers_max = reader.ReadSingle();
eat_fish_count_slope = reader.ReadSingle();
pet_constellation_mainstar_costnum = reader.ReadInt32();
pet_constellation_vicestar_costnum = reader.ReadInt32();
pet_constellation_main_star_level_max = reader.ReadInt32();
pet_constellation_vice_star_level_max = reader.ReadInt32();
pet_constellation_player_combatpower_multi = reader.ReadSingle();
pet_constellation_pet_combatpower_multi = reader.ReadSingle();
}
public override ushort GetMetadataType()
{
return 10526;
}
}
public sealed class PetUnlockTemplate : Template, ILoadable
{
/// <summary>
/// Each entry is a nested PetUnlockCondition, rebuilt on every Load.
/// </summary>
public List<PetUnlockCondition> petUnlockConditions = new List<PetUnlockCondition>();
public LocaleText description1;
public LocaleText description2;
public LocaleText description3;
public PetUnlockTemplate()
{
}
/// <summary>
/// The counted condition list comes first, then three description texts, then the id.
/// </summary>
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (petUnlockConditions == null)
{
petUnlockConditions = new List<PetUnlockCondition>(length);
}
else
{
petUnlockConditions.Clear();
}
for (int i = 0; i < length; i++)
{
petUnlockConditions.Add(null);
if (reader.ReadBoolean())
{
petUnlockConditions[i] = (PetUnlockCondition)MetaFactory.Create(10533);
petUnlockConditions[i].Load(reader);
}
}
description1.text = reader.ReadString();
description2.text = reader.ReadString();
description3.text = reader.ReadString();
id = reader.ReadInt32();
}
public override ushort GetMetadataType()
{
return 10532;
}
public sealed class PetUnlockCondition : IMetadata, ILoadable
{
public bool and;
public string condition;
public int param1;
public int param2;
public int param3;
public PetUnlockCondition()
{
}
/// <summary>
/// The and flag, the condition string and three int parameters are read in this order.
/// </summary>
public void Load(IOctetsReader reader)
{
and = reader.ReadBoolean();
condition = reader.ReadString();
param1 = reader.ReadInt32();
param2 = reader.ReadInt32();
param3 = reader.ReadInt32();
}
public ushort GetMetadataType()
{
return 10533;
}
}
}
public sealed class PetDecomposeConfig : Config, ILoadable
{
public List<float> quality = new List<float>(5);
public PetDecomposeConfig()
{
}
/// <summary>
/// Floats carry no presence flag; each 0f placeholder is immediately replaced by the value read.
/// </summary>
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (quality == null)
{
quality = new List<float>(length);
}
else
{
quality.Clear();
}
for (int i = 0; i < length; i++)
{
quality.Add(0f);
quality[i] = reader.ReadSingle();
}
}
public override ushort GetMetadataType()
{
return 10498;
}
}
///
/// 宠物转生配置读表
///
public sealed class PetRebirthConfig : Config, ILoadable
{
public List<Derate> quality = new List<Derate>(5);
public PetRebirthConfig()
{
}
/// <summary>
/// Entries are Derate records made with factory number 10177, and absent entries stay null.
/// </summary>
public override void Load(IOctetsReader reader)
{
int length = reader.ReadInt32();
if (quality == null)
{
quality = new List<Derate>(length);
}
else
{
quality.Clear();
}
for (int i = 0; i < length; i++)
{
quality.Add(null);
if (reader.ReadBoolean())
{
quality[i] = (Derate)MetaFactory.Create(10177);
quality[i].Load(reader);
}
}
}
public override ushort GetMetadataType()
{
return 10515;
}
}
public sealed class Derate : IMetadata, ILoadable
{
public float money_derating;
public float exp_derating;
public float fishroe_derating;
public float pieces_derating;
public Derate()
{
}
/// <summary>
/// Four floats read in declaration order.
/// </summary>
public void Load(IOctetsReader reader)
{
money_derating = reader.ReadSingle();
exp_derating = reader.ReadSingle();
fishroe_derating = reader.ReadSingle();
pieces_derating = reader.ReadSingle();
}
public ushort GetMetadataType()
{
return 10177;
}
}
}
