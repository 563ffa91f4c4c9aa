/*
 * Wraps an optional PlayerInfo and exposes its id, server id, name, level, gender, career and skin
 * style as read-only properties. Each property falls back to 0, an empty string or the zero enum
 * value while PlayerInfo is null. WeaponType goes one step further and derives a weapon kind from
 * the template of the item in the Primary equipment slot.
 */
namespace Client.Character
{
	/// <summary>
	/// 角色源数据，作为角色所有信息的数据中心，包含角色组成信息、角色属性等
	/// </summary>
    public class PlayerData
    {
        /// <summary>
        /// Public and can be assigned at any time; every property below reads it again on each
        /// access and caches nothing.
        /// </summary>
        public PlayerInfo PlayerInfo;

        public PlayerData()
        {
        }

        public long RoleID
        {
            get
            {
                if (this.PlayerInfo != null)
                {
                    return PlayerInfo.RoleID;
                }
                return 0;
            }
        }

        public int GSID
        {
            get
            {
                if (this.PlayerInfo != null)
                {
                    return PlayerInfo.GSID;
                }
                return 0;
            }
        }

        public string Name
        {
            get
            {
                if (this.PlayerInfo != null)
                {
                    return this.PlayerInfo.Name;
                }
                return string.Empty;
            }
        }

        public int Level
        {
            get
            {
                if (this.PlayerInfo != null)
                {
                    return this.PlayerInfo.Level;
                }
                return 0;
            }
        }

        /// <summary>
        /// 获得性别类型
        /// </summary>
        public GenderType Gender
        {
            get
            {
                if (this.PlayerInfo != null)
                {
                    return this.PlayerInfo.Gender;
                }
                // Returns the GenderType whose value is 0; Career below does the same for
                // CareerType.
                return 0;
            }
        }

        public CareerType Career
        {
            get
            {
                if (this.PlayerInfo != null)
                {
                    return this.PlayerInfo.Career;
                }
                return 0;
            }
        }

        public int SkinStyle
        {
            get
            {
                if (this.PlayerInfo != null)
                {
                    return PlayerInfo.SkinStyle;
                }
                return 0;
            }
        }

        /// <summary>
        /// 获取武器类型(武器类型用于显示攻击特效)
        /// </summary>
        public WeaponType WeaponType
        {
            get
            {
                // Takes the template of the item in the Primary location. The as-cast yields null
                // when that template is not a weapon template, and the property then returns 0.
                if (PlayerInfo != null)
                {
                    //得到主手装备数据模板
                    Metadata.EquipItemTemplate template = PlayerInfo.GetEquip(EquipLocation.Primary).GetTemplate();

                    Metadata.WeaponItemTemplate itemTemplate = template as Metadata.WeaponItemTemplate;
                    if (itemTemplate != null)
                    {
                        // weapon_type is stored as a number and cast straight to WeaponType, so
                        // the template values must line up with the enum's values.
                        return (WeaponType)itemTemplate.weapon_type;
                    }
                }
                return 0;
            }
        }
    }
}
