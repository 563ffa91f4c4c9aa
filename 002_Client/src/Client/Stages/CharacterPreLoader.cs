/*
 * Gathers the assets a character needs into a WebNodePreloader before it is shown.
 * CharacterPreLoadData records active and passive skill IDs, a body model path and child model
 * paths. It fills them from a PlayerInfo or from item IDs or templates, and falls back to the
 * career's default armor and weapon when no usable template is found. CharacterPreLoader adds web
 * nodes for those paths and hands skill GFX and skill subsidiary loading to CharacterPreloader and
 * StagePreLoader. Its other overloads work directly from a live Character, or from a PlayerUnit
 * together with its pets.
 */
using System.Collections.Generic;
using Unique.IO;
using LuaInterface;
using Unique.Web;

namespace Client.Stages
{
    /// <summary>
    /// Plain data holder; the constructor creates all three lists empty, so collectors can iterate
    /// them without null checks, while Model_path starts null.
    /// </summary>
    [Lua.Wrappable]
    public class CharacterPreLoadData
    {
        public List<int> SkillIDs;
        public List<int> PassiveSkillIDs;
        public string Model_path;
        public List<string> Childmodel_paths;

        public CharacterPreLoadData()
        {
            this.SkillIDs = new List<int>();
            this.PassiveSkillIDs = new List<int>();
            this.Childmodel_paths = new List<string>();
        }

        /// <summary>
        /// Reads three active and three passive skills from the synthesizer, the body model from
        /// the ClothSkin1 equip and the weapon from the WeaponSkin equip. A template of the wrong
        /// item type becomes null through the as cast, which triggers the career default.
        /// </summary>
        public static CharacterPreLoadData CreatPreloadData(PlayerInfo playerInfo)
        {
            CharacterPreLoadData preloadData = new CharacterPreLoadData();
            SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
            preloadData.SkillIDs.Add(synthesizer.GetSynthSkill(SynthSkillType.Skill1));
            preloadData.SkillIDs.Add(synthesizer.GetSynthSkill(SynthSkillType.Skill2));
            preloadData.SkillIDs.Add(synthesizer.GetSynthSkill(SynthSkillType.Skill3));
            preloadData.PassiveSkillIDs.Add(synthesizer.GetSynthSkill(SynthSkillType.Passive1));
            preloadData.PassiveSkillIDs.Add(synthesizer.GetSynthSkill(SynthSkillType.Passive2));
            preloadData.PassiveSkillIDs.Add(synthesizer.GetSynthSkill(SynthSkillType.Passive3));
            PlayerEquipInfo equipInfo = playerInfo.GetEquip(EquipLocation.ClothSkin1);
            Metadata.ArmorItemTemplate armorTemplate;
            armorTemplate = equipInfo.GetTemplate() as Metadata.ArmorItemTemplate;
            preloadData.SetModelPath(armorTemplate, playerInfo.Career, playerInfo.Gender, playerInfo.SkinStyle);

            Metadata.WeaponItemTemplate weaponTemplate;
            equipInfo = playerInfo.GetEquip(EquipLocation.WeaponSkin);
            weaponTemplate = equipInfo.GetTemplate() as Metadata.WeaponItemTemplate;
            preloadData.SetWeaponPaths(weaponTemplate, playerInfo.Career, playerInfo.Gender);
            return preloadData;
        }

        /// <summary>
        /// An item ID whose template is not armor resolves to null here and so falls back to the
        /// career's default armor.
        /// </summary>
        public void SetModelPath(int armor_itemID, Client.CareerType career, Client.GenderType gender, int skinStyle)
        {
            Metadata.ArmorItemTemplate armorTemplate;
            Metadata.ItemBaseTemplate itemTemplate = Metadata.ItemBaseTemplate.GetTemplate(armor_itemID);
            armorTemplate = itemTemplate as Metadata.ArmorItemTemplate;
            SetModelPath(armorTemplate, career, gender, skinStyle);
        }

        /// <summary>
        /// Male gender uses male_model_paths, and every other gender uses female_model_paths, both
        /// indexed by skinStyle. An index at or past the end leaves Model_path unchanged; for
        /// example, skinStyle 2 with two paths sets nothing.
        /// </summary>
        public void SetModelPath(Metadata.ArmorItemTemplate armor_template, Client.CareerType career, Client.GenderType gender, int skinStyle)
        {
            if (armor_template == null)
            {
                Metadata.PlayerTemplate playerTemplate = Metadata.PlayerTemplate.GetCareerTemplate(career);
                if (playerTemplate != null)
                {
                    armor_template = Metadata.ItemBaseTemplate.GetTemplate(playerTemplate.default_armor) as Metadata.ArmorItemTemplate;
                }
            }
            if (armor_template != null)
            {
                Metadata.ArmorItemModelTemplate modelTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.ArmorItemModelTemplate>(armor_template.armor_model_template);
                if (modelTemplate != null)
                {
                    if (gender == GenderType.Male)
                    {
                        if (skinStyle < modelTemplate.male_model_paths.Length)
                        {
                            this.Model_path = modelTemplate.male_model_paths[skinStyle];
                        }
                    }
                    else
                    {
                        if (skinStyle < modelTemplate.female_model_paths.Length)
                        {
                            this.Model_path = modelTemplate.female_model_paths[skinStyle];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An item ID whose template is not a weapon resolves to null and falls back to the
        /// career's default weapon.
        /// </summary>
        public void SetWeaponPaths(int weapon_itemID, Client.CareerType career, Client.GenderType gender)
        {
            Metadata.WeaponItemTemplate weaponTemplate;
            Metadata.ItemBaseTemplate itemTemplate = Metadata.ItemBaseTemplate.GetTemplate(weapon_itemID);
            weaponTemplate = itemTemplate as Metadata.WeaponItemTemplate;
            SetWeaponPaths(weaponTemplate, career, gender);
        }

        /// <summary>
        /// Adds both the male and the female left-hand model whatever the gender, so each
        /// successful call appends two entries and repeated calls add duplicates.
        /// </summary>
        public void SetWeaponPaths(Metadata.WeaponItemTemplate weapon_template, Client.CareerType career, Client.GenderType gender)
        {
            if (weapon_template == null)
            {
                Metadata.PlayerTemplate playerTemplate = Metadata.PlayerTemplate.GetCareerTemplate(career);
                if (playerTemplate != null)
                {
                    weapon_template = Metadata.ItemBaseTemplate.GetTemplate(playerTemplate.default_weapon) as Metadata.WeaponItemTemplate;
                }
            }
            if (weapon_template != null)
            {
                Childmodel_paths.Add(weapon_template.GetMaleLeftHandModel().model);
                Childmodel_paths.Add(weapon_template.GetFemaleLeftHandModel().model);
            }
        }
    }
    
    [Lua.Wrappable]
    public static class CharacterPreLoader
    {
        /// <summary>
        /// The body model and each non-empty child path are queued as web nodes. Skill GFX is
        /// queued only when loadSkill is true, while skill subsidiaries are always requested, with
        /// loadSkill passed on.
        /// </summary>
        public static void CollectCharacterPreLoad(CharacterPreLoadData preloadData, Unique.Web.WebNodePreloader preloader, bool loadSkill = true)
        {
            if (!string.IsNullOrEmpty(preloadData.Model_path))
            {
                preloader.Add(_PreLoad(preloadData.Model_path), null);
            }
            for (int i = 0; i < preloadData.Childmodel_paths.Count; ++i)
            {
                string path = preloadData.Childmodel_paths[i];
                if (!string.IsNullOrEmpty(path))
                    preloader.Add(_PreLoad(path), null);
            }

            if (loadSkill)
            {
                for (int i = 0; i < preloadData.SkillIDs.Count; ++i)
                {
                    Client.Character.CharacterPreloader.PreloadSkillGFX(preloadData.Model_path, preloadData.SkillIDs[i], preloader, 0);
                }
                for (int i = 0; i < preloadData.PassiveSkillIDs.Count; ++i)
                {
                    Client.Character.CharacterPreloader.PreloadPassiveSkillGFX(preloadData.PassiveSkillIDs[i], preloader, 0);
                }
            }
            for (int i = 0; i < preloadData.SkillIDs.Count; ++i)
            {
                StagePreLoader.PreLoadSkillSubsidiary(preloadData.SkillIDs[i], preloader, loadSkill);
            }
        }

        /// <summary>
        /// Only localPath is set on the argument; every other WebArgument field keeps its default.
        /// </summary>
        private static IWebNode _PreLoad( string localPath )
        {
            WebArgument arg = new WebArgument ();
            arg.localPath = localPath;
            
            return WebManager.LoadWebItem ( arg );
        }
        
        /// <summary>
        /// Same three stages as the data overload, but the models and GFX come from the live
        /// character.
        /// </summary>
        public static void CollectCharacterPreLoad(Client.Character.Character character, Unique.Web.WebNodePreloader preloader, bool loadSkill = true)
        {
            character.CollectModelWebNodes(preloader);

            // NOTICE：预加载角色GFX和技能GFX是一样的。
            character.CollectGfxWebNodes(preloader, 0, loadSkill);

            StagePreLoader.PreLoadSkillSubsidiary(character, preloader, loadSkill);
        }

        /// <summary>
        /// Always loads skills; the pet slots from PetIndexBeginId to PetIndexEndId inclusive are
        /// visited, and empty slots are skipped.
        /// </summary>
        public static void CollectPlayerUnitPreload(Client.StageUnits.PlayerUnit playerUnit, Unique.Web.WebNodePreloader preloader)
        {
            CollectCharacterPreLoad(playerUnit.player, preloader, true);

            for (int i = PetCfg.PetIndexBeginId; i <= PetCfg.PetIndexEndId; ++i)
            {
                Client.StageUnits.PetUnit petUnit = playerUnit.pit.GetPetUnit(i);
                if (petUnit != null)
                    CollectCharacterPreLoad(petUnit.pet, preloader, true);
            }
        }
    }

}
