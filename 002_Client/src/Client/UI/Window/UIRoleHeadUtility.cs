/*
 * Static helpers that look up a role's or pet's icon in metadata and load it into a given UI
 * display, returning the sprite name or texture path that was loaded, or an empty string when
 * nothing was. Role icons are resolved through CreateRoleConfig.GetRoleIcon from career, gender
 * and look; pet icons go from PetTemplate through its pet_res_id to a PetResourceTemplate. The pet
 * helpers differ in what they do to the display when a lookup fails, noted at each one.
 */
using System;
using Unique.UIEngine;
using Metadata;
using Lua;
using UnityEngine;

namespace Client.UI.Window
{
    [Wrappable]
    public class UIRoleHeadUtility
    {
        /// <summary>
        /// Needs the config, the display and the player all present; the player's SkinStyle is
        /// passed as the look.
        /// </summary>
        public static string SetRoleHead(UISpriteDisplay display, PlayerInfo player)
        {
            var roleTemplate = Metadata.MetadataManager.Instance.GetConfig<CreateRoleConfig>();
            if (roleTemplate != null && display != null && player != null)
            {
                string filepath;
                string spritename;
                roleTemplate.GetRoleIcon(out filepath, out spritename, player.Career, player.Gender, player.SkinStyle);
                display.LoadEx(filepath, spritename);
                return spritename;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same lookup as the PlayerInfo overload, with look standing where SkinStyle would go;
        /// career and gender are passed through unchecked.
        /// </summary>
        public static string SetRoleHead(UISpriteDisplay display, CareerType career, GenderType gender, int look)
        {
            var roleTemplate = Metadata.MetadataManager.Instance.GetConfig<CreateRoleConfig>();
            if (display != null && roleTemplate != null)
            {
                string filepath;
                string spritename;
                roleTemplate.GetRoleIcon(out filepath, out spritename, career, gender, look);
                display.LoadEx(filepath, spritename);
                return spritename;
            }
            return string.Empty;
        }

        /// <summary>
        /// The display is cleared only when the pet id has no template; a missing resource template
        /// leaves the previous image in place. Loads with quality 0 and not gray.
        /// </summary>
        public static string SetPetHead(UITextureDisplay display, int petId)
        {
            if (display != null)
            {
                var template = MetadataManager.Instance.GetTemplate<PetTemplate>(petId);
                if (template != null)
                {
                    var resTemplate = MetadataManager.Instance.GetTemplate<PetResourceTemplate>(template.pet_res_id);
                    if (resTemplate != null)
                    {
                        display.LoadEx(resTemplate.icon_texture_path, 0, false);
                        return resTemplate.icon_texture_path;
                    }
                }
                else
                {
                    display.ClearEx();
                }


            }
            return string.Empty;
        }

        /// <summary>
        /// Same behaviour as the two-argument overload, with caller-chosen quality and gray flag,
        /// written as early returns.
        /// </summary>
        public static string SetPetHead(UITextureDisplay display, int petId, int quality, bool isGray)
        {
            if (display == null)
            {
                return String.Empty;
            }

            var template = MetadataManager.Instance.GetTemplate<PetTemplate>(petId);
            if (template == null)
            {
                display.ClearEx();
                return String.Empty;
            }

            var resTemplate = MetadataManager.Instance.GetTemplate<PetResourceTemplate>(template.pet_res_id);
            if (resTemplate == null)
            {
                return String.Empty;
            }
            display.LoadEx(resTemplate.icon_texture_path, quality, isGray);
            return resTemplate.icon_texture_path;
        }

        /// <summary>
        /// Loads the shadow texture path instead; unlike SetPetHead it never clears the display
        /// when a lookup fails.
        /// </summary>
        public static string SetPetHeadShadow(UITextureDisplay display, int petId)
        {
            if (display != null)
            {
                var template = MetadataManager.Instance.GetTemplate<PetTemplate>(petId);
                if (template != null)
                {
                    var resTemplate = MetadataManager.Instance.GetTemplate<PetResourceTemplate>(template.pet_res_id);
                    if (resTemplate != null)
                    {
                        display.LoadEx(resTemplate.icon_texture_path_shadow, 0, false);
                        return resTemplate.icon_texture_path_shadow;
                    }
                }
            }
            return string.Empty;
        }

        public static string SetPetCareerSprite(UISprite careerSprite, int petId)
        {
            // The template is fetched before the sprite is checked, and pet_career is cast to
            // PetCareerEnum to pick the sprite name.
            var template = MetadataManager.Instance.GetTemplate<PetTemplate>(petId);
            if (careerSprite != null && template != null)
            {
                var careerSpriteName = UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)template.pet_career);
                ExtendedUISprite.SetSpriteNameEx(careerSprite, careerSpriteName);
                return careerSpriteName;
            }
            return string.Empty;
        }
    }
}
