/*
 * Loads item, skill and map icons into a texture display and layers masks and borders over them,
 * using paths from the client config. Item overloads route by template type: equipment fragments
 * go to LoadEquipPieces and pet fragments to LoadPetPieces. All other items resolve an icon path
 * through _GetIconTexturePath and go to the path-and-quality LoadEx, where the quality picks a
 * border from config.qualityBorder. Paths beginning with "$Pets/" are redirected to the
 * pet-fragment loader. The loaders that read the client config load the texture without any mask
 * when the config is missing.
 */
using UnityEngine;
using Unique.UIEngine;
using Metadata;
using Client.Character;
using System;
using System.Globalization;

namespace Client
{
    [Lua.Wrappable]
    static class ExtendedUITextureDisplay
    {
        /// <summary>
        /// Prefix checks pass CompareOptions.Ordinal, so the culture captured here does not change
        /// how "$Pets/" is matched.
        /// </summary>
        public static CompareInfo _compareInfo = CultureInfo.CurrentCulture.CompareInfo;

        public static void LoadEx(this UITextureDisplay display, int itemID, bool isGray = false)
        {
            // An unknown item ID gives a null template, and then nothing is loaded.
            ItemBaseTemplate template = ItemBaseTemplate.GetTemplate(itemID);
            if (template != null && display != null)
            {
                display.LoadEx(template, isGray);
            }
        }

        public static void LoadEx(this UITextureDisplay display, ItemBaseTemplate template, bool isGray = false)
        {
            if (display != null && template != null)
            {
                // The weapon and material branches are empty, so those items reach the common load
                // at the end like any other non-props type.
                if (template.item_type == (int)StockItemType.WEAPON)
                {
                }
                else if (template.item_type == (int)StockItemType.Props)
                {
                    // A props template that is not a PropsItemTemplate skips both fragment checks
                    // and also reaches the common load.
                    PropsItemTemplate propsTemplate = template as PropsItemTemplate;
                    if (propsTemplate != null)
                    {
                        //装备碎片类型
                        if (propsTemplate.sub_type == (int)PropsItemTemplate.SubType.EQUIP_PIECE)
                        {
                            display.LoadEquipPieces(template, isGray);
                            return;
                        }
                        //宠碎片类型
                        if (propsTemplate.sub_type == (int)PropsItemTemplate.SubType.PET_EXP && propsTemplate.use_type == (int)PropsItemTemplate.UseType.PET_PIECE)
                        {
                            display.LoadPetPieces(_GetIconTexturePath(template), template.quality, isGray);
                            return;
                        }
                    }
                }
                else if (template.item_type == (int)StockItemType.MATERIAL)
                {
                }

                // In the path overload, the template's quality picks the border. Fashion items get
                // a path chosen by the host player's gender, career and skin style.
                display.LoadEx(_GetIconTexturePath(template), template.quality, isGray);
            }
        }

        /// <summary>
        /// Routes items the same way as the template LoadEx, but quality never selects a border.
        /// Pet fragments get quality 0, and all other items choose between the border mask and the
        /// normal mask.
        /// </summary>
        public static void LoadIgnoreBorder(this UITextureDisplay display, ItemBaseTemplate template, bool useBorderMask = true, bool isGray = false)
        {
            if (display != null && template != null)
            {
                if (template.item_type == (int)StockItemType.WEAPON)
                {
                }
                else if (template.item_type == (int)StockItemType.Props)
                {
                    PropsItemTemplate propsTemplate = template as PropsItemTemplate;
                    if (propsTemplate != null)
                    {
                        //装备碎片类型
                        if (propsTemplate.sub_type == (int)PropsItemTemplate.SubType.EQUIP_PIECE)
                        {
                            display.LoadEquipPieces(template, isGray);
                            return;
                        }
                        //宠碎片类型
                        if (propsTemplate.sub_type == (int)PropsItemTemplate.SubType.PET_EXP && propsTemplate.use_type == (int)PropsItemTemplate.UseType.PET_PIECE)
                        {
                            display.LoadPetPieces(_GetIconTexturePath(template), 0, isGray);
                            return;
                        }
                    }
                }
                else if (template.item_type == (int)StockItemType.MATERIAL)
                {
                }

                display.LoadIgnoreBorder(_GetIconTexturePath(template), useBorderMask, isGray);
            }
        }

        public static void LoadIgnoreBorder(this UITextureDisplay display, string icon_texture_path, bool useBorderMask = true, bool isGray = false)
        {
            if (display != null && !string.IsNullOrEmpty(icon_texture_path))
            {
                // A "$Pets/" icon is loaded as a pet fragment, using the path minus its first
                // seven characters and quality 0, so no quality border is added.
                bool isThisPet = _compareInfo.IsPrefix(icon_texture_path, "$Pets/", CompareOptions.Ordinal);
                if (isThisPet)
                {
                    string petTexture = icon_texture_path.Substring(7);
                    // 注意：_LoadPetPieces方法内部会调用
                    // 相当于调用LoadEquipPiecesMask方法
                    display.LoadPetPieces(petTexture, 0, isGray);
                    return;
                }

                // Without a client config, the texture is shown with no mask at all.
                display.Load(icon_texture_path);
                ClientConfig config = ClientConfig.GetClientConfig();
                if (config != null)
                {
                    if (useBorderMask)
                    {
                        display.LoadMask(config.borderMask.path, null, null, isGray);
                    }
                    else
                    {
                        display.LoadMask(config.normalMask.path, null, null, isGray);
                    }
                }
            }
        }

        /// <summary>
        /// 加载对应装备栏的装备的icon，
        /// 防止玩家身上的装备移动到背包或从背包直接装备时显示错位
        /// </summary>
        /// <param name="display">要加载icon的界面对象</param>
        /// <param name="player">用来标识对应的玩家对象</param>
        /// <param name="location">装备位置</param>
        public static void LoadItemLocation(this UITextureDisplay display, Player player, int location)
        {
            // Clearing first means the slot shows nothing, rather than a previous icon, when the
            // player info or the equipped item is missing.
            display.Clear();
            PlayerInfo playerInfo = player.GetPlayerInfo();
            if (playerInfo == null)
            {
                return;
            }

            PlayerEquipInfo equipInfo = playerInfo.GetEquip((EquipLocation)location);

            EquipItemTemplate equip = equipInfo.GetTemplate();
            if (equip != null)
            {
                // This goes through the template LoadEx, so the equipment gets its quality border.
                display.LoadEx(equip);
            }
        }

        public static void LoadEx(this UITextureDisplay display, string icon_texture_path, int quality = 0, bool isGray = false)
        {
            if (display != null && !string.IsNullOrEmpty(icon_texture_path))
            {
                bool isThisPet = _compareInfo.IsPrefix(icon_texture_path, "$Pets/", CompareOptions.Ordinal);
                if (isThisPet)
                {
                    string petTexture = icon_texture_path.Substring(7);
                    // 注意：_LoadPetPieces方法内部会调用
                    // 相当于调用LoadEquipPiecesMask方法
                    display.LoadPetPieces(petTexture, quality, isGray);
                    return;
                }

                display.Load(icon_texture_path);
                ClientConfig config = ClientConfig.GetClientConfig();
                if (config != null)
                {
                    // Quality is 1-based. With five qualityBorder entries, quality 3 uses
                    // qualityBorder[2] with the border mask, while quality 0 or 6 falls back to
                    // the normal mask with no border.
                    int index = quality - 1;
                    if (index >= 0 && index < config.qualityBorder.Length)
                    {
                        display.LoadMask(config.borderMask.path, config.qualityBorder[index].path, config.qbMask.path, isGray);
                    }
                    else
                    {
                        display.LoadMask(config.normalMask.path, null, null, isGray);
                    }
                }
            }
        }

        /// <summary>
        /// Loads an explicit alpha texture as the mask, with no border. Unlike the other loaders,
        /// it does not check the path or the config.
        /// </summary>
        public static void LoadEx(this UITextureDisplay display, string icon_texture_path, string alpha_texture, bool isGray = false)
        {
            if (display != null)
            {
                display.Load(icon_texture_path);
                display.LoadMask(alpha_texture, null, null, isGray);
            }
        }

        public static string GetTextureNameEx(this UITextureDisplay display)
        {
            if (display != null)
            {
                return display.GetTextureName();
            }
            return string.Empty;
        }

        public static void SetEnabledEx(this UITextureDisplay display, bool enabled)
        {
            if (display != null)
            {
                // Only the UITexture component is toggled; a display without a texture is left as
                // it is.
                UITexture texture = display.GetTexture();
                if (null != texture)
                {
                    texture.enabled = enabled;
                }
            }
        }

        public static void ClearEx(this UITextureDisplay display)
        {
            if (display != null)
            {
                display.Clear();
            }
        }

        public static void SetGrayEx(this UITextureDisplay display, bool isGray)
        {
            UITexture texture = display.GetTexture();
            if (null != texture)
            {
                // Gray is represented by dropping alpha to 0.05. A null texture leaves the display
                // unchanged.
                texture.alpha = (isGray ? 0.05f : 1); // 亮度
            }
        }

        public static bool GetGrayEx(this UITextureDisplay display)
        {
            UITexture texture = display.GetTexture();
            if (null != texture)
            {
                // Any alpha more than 0.01 away from 1 counts as gray. So 0.05 from SetGrayEx
                // reads as gray, and so would an alpha of 0.5 set elsewhere.
                return Mathf.Abs(texture.alpha - 1) > 0.01;
            }

            return false;
        }

        /// <summary>
        /// 加载装备品阶外框
        /// </summary>
        public static void LoadEquipPieces(this UITextureDisplay display, ItemBaseTemplate template, bool isGray = false)
        {
            if (display != null && template != null)
            {
                display.Load(_GetIconTexturePath(template));

                ClientConfig config = ClientConfig.GetClientConfig();
                if (config != null)
                {
                    // Uses the same 1-based quality rule as LoadEx. In both cases the mask call
                    // also adds the equipment fragment border and its mask as extra layers.
                    int index = template.quality - 1;
                    if (index >= 0 && index < config.qualityBorder.Length)
                    {
                        display.LoadEquipPiecesMask(config.borderMask.path, config.qualityBorder[index].path, config.qbMask.path, config.equipPieceBorder.path, config.equipPieceBorderMask.path, isGray);
                    }
                    else
                    {
                        display.LoadEquipPiecesMask(config.normalMask.path, null, null, config.equipPieceBorder.path, config.equipPieceBorderMask.path, isGray);
                    }
                }
            }
        }

        /// <summary>
        /// 加载宠物碎片
        /// </summary>
        public static void LoadPetPieces(this UITextureDisplay display, string icon_texture_path, int quality, bool isGray = false)
        {
            if (display != null)
            {
                // Accepts paths with or without the "$Pets/" prefix; when the prefix is present,
                // the first seven characters are removed before loading.
                bool isThisPet = _compareInfo.IsPrefix(icon_texture_path, "$Pets/", CompareOptions.Ordinal);
                if (isThisPet)
                {
                    icon_texture_path = icon_texture_path.Substring(7);
                }

                display.Load(icon_texture_path);

                ClientConfig config = ClientConfig.GetClientConfig();
                if (config != null)
                {
                    int index = quality - 1;
                    if (index >= 0 && index < config.qualityBorder.Length)
                    {
                        // Pet fragments always get the pet fragment mask and the pet border. A
                        // quality from 1 to qualityBorder.Length also adds the matching quality
                        // border and its mask.
                        display.LoadEquipPiecesMask(config.petFragMask.path, config.petBorder.path, config.petBorderMask.path, config.qualityBorder[index].path, config.qbMask.path, isGray);
                    }
                    else
                    {
                        display.LoadEquipPiecesMask(config.petFragMask.path, config.petBorder.path, config.petBorderMask.path, null, null, isGray);
                    }
                }
            }
        }

        /// <summary>
        /// 加载地图物品栏的物品icon
        /// </summary>
        /// <param name="display">要加载icon的界面对象</param>
        /// <param name="icon_texture_path">icon路径</param>
        /// <param name="quality">物品品级</param>
        public static void LoadMapItem(this UITextureDisplay display, string icon_texture_path, int quality)
        {
            if (display != null)
            {
                // Unlike LoadEx, this loads the path as given, including an empty path or a
                // "$Pets/" path.
                display.Load(icon_texture_path);
                ClientConfig config = ClientConfig.GetClientConfig();
                if (config != null)
                {
                    int index = quality - 1;
                    // mapQBorder is read with the same index, so it needs at least as many entries
                    // as qualityBorder. A quality outside the range loads the icon with no mask.
                    if (index >= 0 && index < config.qualityBorder.Length)
                    {
                        // 每个物品有自己的alpha图指定自己形状，不能使用共用的。应直接在客户端程序中加载
                        display.LoadMapMask(
                            icon_texture_path + "_Alpha",
                            config.qualityBorder[index].path, // 物品上层(品阶外框)
                            config.qbMask.path,               // 物品上层mask(品阶外框mask)
                            config.mapQBorder[index].path,    // 物品下层(地图附加的外框)
                            config.mapItemQualityMask,        // 物品下层mask(地图附加的外框的mask)
                            config.mapItemBack,               // 地图附加的从外框的背景
                            config.normalMask.path);
                    }
                }
            }
        }

        /// <summary>
        /// Skill icons use a fixed skill mask and ignore quality. LoadSkillDark differs only in
        /// using the dark skill mask.
        /// </summary>
        public static void LoadSkill(this UITextureDisplay display, string icon_texture_path, bool isGray = false)
        {
            if (display != null && !string.IsNullOrEmpty(icon_texture_path))
            {
                display.Load(icon_texture_path);
                ClientConfig config = ClientConfig.GetClientConfig();
                if (config != null)
                {
                    display.LoadMask(config.skillMask.path, null, null, isGray);
                }
            }
        }

        public static void LoadSkillDark(this UITextureDisplay display, string icon_texture_path, bool isGray = false)
        {
            if (display != null && !string.IsNullOrEmpty(icon_texture_path))
            {
                display.Load(icon_texture_path);
                ClientConfig config = ClientConfig.GetClientConfig();
                if (config != null)
                {
                    display.LoadMask(config.skillDarkMask.path, null, null, isGray);
                }
            }
        }

        /// <summary>
        /// Non-fashion items use the template's own path. Fashion items pick one of 24 textures
        /// based on the host player's gender, career and skin style.
        /// </summary>
        private static string _GetIconTexturePath(ItemBaseTemplate template)
        {
            if (template.item_type != (int)StockItemType.Fashion)
            {
                return template.icon_texture_path;
            }

            FashionItemTemplate f_tpl = template as FashionItemTemplate;
            if (f_tpl == null)
            {
                return string.Empty;
            }

            // A wrong texture count only produces a warning. The first texture is used, or an
            // empty path when there are none, which the path-and-quality LoadEx then skips.
            if (f_tpl.fashion_icon_textures.Length != 24)
            {
                Console.Warning.WriteLine("时装ICON配置有错误! 贴图数不符! 应该 24 但实际为 : " + f_tpl.fashion_icon_textures.Length);
                return f_tpl.fashion_icon_textures.Length > 0 ? f_tpl.fashion_icon_textures[0] : string.Empty;
            }

            var info = PlayerInfoManager.Instance.GetHostPlayerInfo();
            CareerType career = info.Career;
            GenderType gender = info.Gender;
            int skinStyle = info.SkinStyle;

            // fashion_icon_textures 按照 职业_
            int index_gender = 0;
            // Female characters use the second half of the array, starting at 12.
            if (gender == GenderType.Female)
            {
                index_gender = 12;
            }
            // 各性别皮肤
            int index_career = 0;

            // Any career other than the three checked here uses offset 0.
            if (career == CareerType.ARCHERS) // 诛仙
            {
                index_career = 3;
            }
            else if (career == CareerType.ASSASSIN) // 腾蛇
            {
                index_career = 6;
            }
            else if (career == CareerType.WIZARD) // 衍生
            {
                index_career = 9;
            }
            // 最终的索引计算：皮肤索引 + 性别索引 + 职业索引，最终结果在[0, 24)
            return f_tpl.fashion_icon_textures[index_gender + index_career + skinStyle];
        }
    }
}
