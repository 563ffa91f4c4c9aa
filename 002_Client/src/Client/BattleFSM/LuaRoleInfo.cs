/*
 * Converts role data received from Lua into PlayerInfo objects. LuaRoleShowInfo and LuaRoleFigure
 * copy basic fields into a new PlayerInfo and append the fashion lists. They then call LuaBagItem
 * for equipment and optionally LuaOtherRoleSkillInfo for skills, and LuaRoleFigure also applies
 * attributes and pet data. LuaBagItem decodes equipment from parallel lists plus a length-prefixed
 * list of extra bytes, and the two containers are plain lists that Lua appends to and C# can walk
 * with foreach.
 */
using Client.Character;
using LanraRel;
using LanraRel.Bean;
using Metadata;
using Unique;
using System.Collections.Generic;

namespace Client.BattleFSM
{
    [Lua.WrappableAttribute]
    /// <summary>
    /// lua包装器：其他玩家信息
    /// </summary>
    public class LuaRoleShowInfo
    {
        public long rid;
        public int gsid;
        public int roleCarrer;
        public int roleGender;
        public int level;
        public string rolename;
        public int look;
        public int combatPower;
        public int petId;
        public int equipedTitleId;
        public int guildId; //玩家公会ID
        public string guildName; //公会名称
        public List<int> equippedFashionIds;
        public bool showFashionAll;
        public List<int> showFashionLocations;

        public LuaBagItem luaBagItem;
        public LuaOtherRoleSkillInfo luaSkillInfo;

        public LuaRoleShowInfo() {}

        /// <summary>
        /// Accepts exactly four fashion ids; any other count leaves the previous lists unchanged.
        /// Both lists are copied, so showLocations must be non-null when container is accepted,
        /// because the List copy constructor throws on null.
        /// </summary>
        public void SetEquippedFashionIds( List<int> container, List<int> showLocations )
        {
            if(container != null && container.Count == 4)
            {
                equippedFashionIds = new List<int>(container);
                showFashionLocations = new List<int>(showLocations);
            }
        }

        public PlayerInfo ToPlayerInfo()
        {
            PlayerInfo playerInfo = new PlayerInfo(rid, gsid);
            playerInfo.Career = (CareerType)roleCarrer;
            playerInfo.Gender = (GenderType)roleGender;
            playerInfo.Level = level;
            playerInfo.Name = rolename;
            playerInfo.SkinStyle = look;
            //加载角色战斗力（角色伙伴成绩排行中显示）
            playerInfo.CombatPower = combatPower;
            playerInfo.TitleId = equipedTitleId;
            playerInfo.GuildId = guildId;
            
            playerInfo.SkillSynthesizer.Clear();

            if(this.equippedFashionIds != null) //看玩家时传过来的时装穿戴信息
            {
                // AddRange appends to the PlayerInfo's own fashion lists.
                playerInfo.equippedFashionIds.AddRange(this.equippedFashionIds);
            }
            if(this.showFashionLocations != null) //看玩家时传过来的时装显示信息
            {
                playerInfo.showFashionLocations.AddRange(this.showFashionLocations);
            }
            playerInfo.showFashionAll = this.showFashionAll;

            // luaBagItem is used without a null check and must be set, while luaSkillInfo is
            // optional; equipment is applied before skills.
            luaBagItem.Equip(playerInfo);
            if (luaSkillInfo != null)
            {
                luaSkillInfo.Equip(playerInfo);
            }

            return playerInfo;
        }
    };

    /// <summary>
    /// 能不能不要再用那个PlayerInfo了？我们公会战根本不需要pet,spell等等
    /// </summary>
    [Lua.WrappableAttribute]
    public class LuaRoleShowInfoContainer
    {
        public List<LuaRoleShowInfo> Container;

        public LuaRoleShowInfoContainer()
        {
            Container = new List<LuaRoleShowInfo>();
        }

        public void Add( LuaRoleShowInfo item )
        {
            Container.Add(item);
        }

        /// <summary>
        /// A public GetEnumerator lets a C# foreach walk the container directly.
        /// </summary>
        public IEnumerator<LuaRoleShowInfo> GetEnumerator()
        {
            return Container.GetEnumerator();
        }
    };

    [Lua.WrappableAttribute]
    public class RoleIDContainer
    {
        public List<long> Container;
        public RoleIDContainer()
        {
            Container = new List<long>();
        }
        
        public void Add( long rid )
        {
            Container.Add(rid);
        }

        public IEnumerator<long> GetEnumerator()
        {
            return Container.GetEnumerator();
        }
    }

    ///<summary>
    /// user信息
    /// </summary>
    [Lua.WrappableAttribute]
    public class LuaRoleFigure
    {
        public long rid;
        public int gsid;
        public int roleCarrer;
        public int roleGender;
        public int level;
        public string rolename;
        public int look;
        public int vipLevel;
        public int combatPower;
        public int equipedTitleId;
        public int guildId;
        public List<int> equippedFashionIds;
        public bool showFashionAll;
        public List<int> showFashionLocations;

        public LuaBagItem luaBagItem;
        public LuaOtherRoleAttribute luaAttrInfo;
        public LuaOtherRoleSkillInfo luaSkillInfo;
        public LuaOtherRolePetInfo otherRolePetInfo;

        public LuaRoleFigure() {}

        public void SetEquippedFashionIds(List<int> container, List<int> showLocations)
        {
            if (container != null && container.Count == 4)
            {
                this.equippedFashionIds = new List<int>(container);
                this.showFashionLocations = new List<int>(showLocations);
            }
        }

        /// <summary>
        /// Passing false for loadSkill skips skills even when luaSkillInfo is present. Unlike
        /// LuaRoleShowInfo, this also copies vipLevel and applies attributes and pet sync data.
        /// </summary>
        public PlayerInfo ToPlayerInfo(bool loadSkill)
        {
            PlayerInfo playerInfo = new PlayerInfo(rid, gsid);
            playerInfo.Career = (CareerType)roleCarrer;
            playerInfo.Gender = (GenderType)roleGender;
            playerInfo.Level = level;
            playerInfo.Name = rolename;
            playerInfo.SkinStyle = look;
            playerInfo.CombatPower = combatPower;  //加载角色战斗力
            playerInfo.VipLevel = vipLevel;
            playerInfo.TitleId = equipedTitleId;
            playerInfo.GuildId = guildId;
            
            playerInfo.SkillSynthesizer.Clear();

            if(this.equippedFashionIds != null) //看玩家时传过来的时装穿戴信息
            {
                playerInfo.equippedFashionIds.AddRange(this.equippedFashionIds);
            }
            if(this.showFashionLocations != null) //看玩家时传过来的时装显示信息
            {
                playerInfo.showFashionLocations.AddRange(this.showFashionLocations);
            }
            playerInfo.showFashionAll = this.showFashionAll;

            luaBagItem.Equip(playerInfo);
            // luaAttrInfo must be non-null here; attributes are applied after the bag items are
            // equipped.
            luaAttrInfo.Apply(playerInfo);
            if (loadSkill && luaSkillInfo != null)
            {
                luaSkillInfo.Equip(playerInfo);
            }
            if (otherRolePetInfo != null)
            {
                playerInfo.Pets.SetSyncPetInfo(otherRolePetInfo);
            }

            return playerInfo;
        }
    };

	/// <summary>
	/// lua包装器：背包装备信息
	/// </summary>
    [Lua.WrappableAttribute]
    public class LuaBagItem
    {
        /// <summary>
        /// The four lists of position, item id, item count and new-get flag are parallel and read
        /// with the same i, so each needs at least equip_positions.Count entries.
        /// </summary>
        public List<int> equip_positions;
        public List<int> equips_itemId;
        public List<int> equips_itemNum;
        public List<int> equips_newGet;
        /// <summary>
        /// Packs the extra bytes of every item in order: a length value, then that many values
        /// whose first byte is kept, then the next item's length.
        /// </summary>
        public List<int> equips_extra;

        public LuaBagItem(){}

        public void Equip(PlayerInfo playerInfo)
        {
            // count walks equips_extra; after each item's bytes it points at the next length
            // header.
            int count = 0;
            int nextExtraLen = equips_extra != null && !equips_extra.EmptyEx() ? equips_extra[0] : 0;

            for (int i = 0; i < equip_positions.Count; i++)
            {
                List<byte> bytes = new List<byte>();
                // Copies values until count passes nextExtraLen. With equips_extra [2,10,20,1,30],
                // item 0 gets bytes 10 and 20 and count stops at 3. nextExtraLen then becomes
                // 1+3=4, so item 1 gets 30 and count stops at 5.
                while (++count <= nextExtraLen)
                {
                    // Keeps only element 0 of BitConverter.GetBytes, which is the low-order byte
                    // on little-endian platforms.
                    byte[] tmpArray = System.BitConverter.GetBytes(equips_extra[count]);
                    bytes.Add(tmpArray[0]);
                }
                // Once the list is used up or is null, nextExtraLen equals count, so the loop adds
                // nothing and later items get empty extra data.
                nextExtraLen = (equips_extra == null || count >= equips_extra.Count ? 0 : equips_extra[count]) + count;
                Octets extra = new Octets(bytes.ToArray());
                // Any nonzero equips_newGet value counts as true.
                BagItem bagItem = new BagItem(equips_itemId[i], equips_itemNum[i], equips_newGet[i] == 0 ? false : true, extra);
                playerInfo.ChangeEquip((EquipLocation)equip_positions[i], bagItem, true);
            }
        }
    }
}
