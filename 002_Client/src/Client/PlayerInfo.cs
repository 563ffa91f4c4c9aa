/*
 * Holds one role's client-side state: identity, level, VIP level, experience, combat power,
 * career, gender, skin, title and guild, kept in attribute wrappers. It also holds a 16-slot
 * equipment array indexed by EquipLocation, lazily created pet data, a skill core synthesizer, a
 * spell shelf, fashion display lists and a server stat snapshot. The setters for level, VIP level,
 * experience, combat power and title raise their events only when the value actually changes. The
 * FireEvent_ methods let other code raise the god stone and guild tech events. CopyFrom overwrites
 * most of this state from another instance, and Dispose detaches handlers and releases the pets
 * data.
 */
using System;
using System.Collections.Generic;

using Metadata;

using Client.StageUnits;
using Client.Stock;
using Client.GameFSM;


// 属性是Generictemplate模板类型属性
using StringAttribute = Unique.AttributeValueString;
using DateTimeAttribute = Unique.AttributeValueDateTime;
using Int32Attribute = Unique.AttributeValueInt32;
using Int64Attribute = Unique.AttributeValueInt64;
using FloatAttribute = Unique.AttributeValueSingle;
using BoolAttribute = Unique.AttributeValueBoolean;
using Client.Character;
using LuaInterface;
using LanraRel.Bean;
using Client.Account;
using System.Linq.Expressions;
using EquipItem = Client.Stock.EquipItem;

namespace Client
{
    [Lua.Wrappable]
    public class PlayerInfo
    {
        public string Name;

        // 注意：即便是这样，在Lua里通过反射还是可以修改的，但必须是C#代码强制约定它们是“只读属性”
        private readonly Int64Attribute _roleID = 0;
        /// <summary>
        /// The readonly identity fields are assigned only in the constructor, so RoleID and GSID
        /// stay fixed for the life of the object. CopyFrom leaves them alone.
        /// </summary>
        private readonly Int32Attribute _gsID = 0;
        /// <summary>
        /// Level, VIP level, experience and combat power must be changed through their property
        /// setters to get events. CopyFrom writes these fields directly and raises none.
        /// </summary>
        private Int32Attribute _level = 0;
        private Int32Attribute _vipLevel = 0;
        private Int32Attribute _exp = 0;
        private Int64Attribute _combatPower = 0;
        private Int32Attribute _career = 0;
        private Int32Attribute _gender = 0;
        private Int32Attribute _skinStyle = 0;
        /// <summary>
        /// 称号id
        /// </summary>
        private Int32Attribute _titleId = 0;
        /// <summary>
        /// 当前拥有的公会ID
        /// </summary>
        private Int32Attribute _guildId = 0;

        /// <summary>
        /// Created on the first Pets read with this object as owner. Dispose disposes it and sets
        /// it to null. It is protected so subclasses can reach it.
        /// </summary>
        protected PlayerPetsInfo _petsInfo;

        // 玩家身上的装备列表
        private readonly PlayerEquipInfo[] _equipInfos = new PlayerEquipInfo[16];

        // 技能核心合成器数据
        private readonly SkillCoreSynthesizer _synthesizer = new SkillCoreSynthesizer();

        // 自身技能架数据
        private readonly SpellShelf _spellShelf = new SpellShelf();

        //属性快照,用于SetTempBuff
        public CharacterData severCharacterData = new CharacterData();

        /// <summary>
        /// 当前玩家身上已装备的时装ID列表;不包括比如积分礼包的那种功能性的!
        /// </summary>
        public List<int> equippedFashionIds = new List<int>();
        /// <summary>
        /// 是否显示【时装系统】里所有的【部位】的衣服（比如一共有上衣、下衣、鞋子这几个场景部位，就代表这些都会被显示出来）
        /// </summary>
        public bool showFashionAll = false;
        /// <summary>
        /// 需要显示的【部位】
        /// </summary>
        public List<int> showFashionLocations = new List<int>();
        #region 事件

        //########################################################################
        // 玩家信息改变事件

        /// <summary>
        /// 玩家等级改变事件（对象、旧的等级值、新的等级值）
        /// </summary>
        public event Action<PlayerInfo, int, int> OnRoleLevelChanged;

        /// <summary>
        /// VIP等级改变事件
        /// </summary>
        public event Action<PlayerInfo> OnRoleVipLevelChanged;

        /// <summary>
        /// 玩家经验改变事件
        /// </summary>
        public event Action<PlayerInfo> OnRoleEXPChanged;

        /// <summary>
        /// 玩家战斗力改变的事件（旧的战斗力值、新的战斗力值）
        /// </summary>
        public event Action<long, long> OnRoleCombatPowerChanged;

        /// <summary>
        /// 装备改变的事件
        /// </summary>
        public event Action<PlayerInfo, EquipLocation> OnEquipChanged;

        /// <summary>
        /// 神石赠予的属性发生变化时的事件
        /// </summary>
        public event Action OnGodStonesFinishedSync;

        /// <summary>
        /// 神石发生变化的事件
        /// </summary>
        public event Action<int> OnGodStoneChanged;
        
        /// <summary>
        /// 神石共鸣发生变化的事件
        /// </summary>
        public event Action<int> OnGodStoneSympathy;
        
        /// 公会科技状态改变事件
        public event Action OnGuildTechSkillChanged;
        
        //激活称号改变的事件
        public event Action<PlayerInfo> OnRoleTitleChanged;

        //ATT:不用方法来触发是因为,属性没有做潜在的计算给显示值,那方法来触发也就没意义了,所以我就用Setter里的Value来代替方法的参数了

        #endregion

        public PlayerInfo(long idRole, int idGameServer)
        {
            _roleID = idRole;
            _gsID = idGameServer;
        }

        /// <summary>
        /// Setting the listed event fields to null drops all handlers registered on them, so those
        /// subscribers stop receiving changes from this object. PlayerInfoManager.RemovePlayerInfo
        /// calls this before removing the entry. The pets data is disposed here, and a later Pets
        /// read would build a new one.
        /// </summary>
        public virtual void Dispose()
        {
            OnRoleLevelChanged = null;
            OnRoleVipLevelChanged = null;
            OnRoleEXPChanged = null;
            OnRoleCombatPowerChanged = null;
            OnEquipChanged = null;
            OnGodStonesFinishedSync = null;
            OnGodStoneChanged = null;
            OnGodStoneSympathy = null;
            OnGuildTechSkillChanged = null;
            if (_petsInfo != null)
            {
                _petsInfo.Dispose();
                _petsInfo = null;
            }
        }

        /// <summary>
        /// 更新指定归属地的装备
        /// </summary>
        /// <param name="location"></param>
        /// <param name="data"></param>
        /// <param name="real"></param>
        public void ChangeEquip(EquipLocation location, BagItem data, bool real = true)
        {
            // The enum value is used as the array index, so only locations 0 to 15 are accepted;
            // anything else returns before an item is created. data must be non-null, because its
            // fields are read without a check.
            int index = (int)location;
            if (index < 0 || index >= _equipInfos.Length)
            {
                return; // 下标不合法
            }

            // 创建装备对象
            EquipItem equipItem = StockItem.Create(data.itemId) as EquipItem;
            // The as-cast yields null when the created stock item is not an EquipItem. In that
            // case the slot is left unchanged and no event fires.
            if (equipItem == null)
            {
                return; // 无法创建
            }

            // The item is fully set up (new flag, slot position, count, level buffer and extra
            // data) before it is wrapped and stored, so OnEquipChanged handlers see a complete
            // item.
            equipItem.IsNewGet = data.newGet;

            // 设置装备的位置
            equipItem.SetPosition(index, PositionType.Equiped);
            //ATT:设置数量
            equipItem.SetCount(data.itemNum);

            // 赋初值
            equipItem.SetPlayerLevelBuffer(this.Level);
            // With real=false, data.extra is ignored entirely, so only the itemId, newGet and
            // itemNum of data are used.
            if (real)
            {
                // 设置装备的数据（包括设置是否绑定）
                equipItem.SetExtraData(data.extra);
            }
            else
            {
                // 只有这样才会有强化加成buff
                equipItem.SetExtraData();
            }
            // 压入装备的列表
            PlayerEquipInfo equipInfo = new PlayerEquipInfo(equipItem);
            // Delegates to the struct overload, which repeats the range check, stores the slot and
            // raises OnEquipChanged.
            ChangeEquip(location, equipInfo);
        }

        /// <summary>
        /// 更新指定归属地的装备
        /// </summary>
        /// <param name="location"></param>
        /// <param name="equipInfo"></param>
        public void ChangeEquip(EquipLocation location, PlayerEquipInfo equipInfo)
        {
            // A default PlayerEquipInfo is accepted too. It empties the slot just like RemoveEquip
            // while still raising OnEquipChanged.
            int index = (int)location;
            if (index < 0 || index >= _equipInfos.Length)
            {
                return; // 下标不合法
            }
            // Replaces any previous item in the slot without notifying it. The event carries only
            // the location, so handlers read the new value via GetEquip.
            _equipInfos[index] = equipInfo;
            if (OnEquipChanged != null)
            {
                OnEquipChanged(this, location);
            }
        }

        /// <summary>
        /// 移除指定归属地的装备
        /// </summary>
        /// <param name="location"></param>
        public void RemoveEquip(EquipLocation location)
        {
            // Clearing writes the default struct, so afterwards GetEquip returns a value whose
            // GetEquipItem and GetTemplate give null. The event fires even if the slot was already
            // empty.
            int index = (int)location;
            if (index < 0 || index >= _equipInfos.Length)
            {
                return; // 下标不合法
            }
            _equipInfos[index] = new PlayerEquipInfo();
            if (OnEquipChanged != null)
            {
                OnEquipChanged(this, location);
            }
        }

        /// <summary>
        /// 获取指定归属地的装备
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public PlayerEquipInfo GetEquip(EquipLocation location)
        {
            // Out-of-range locations return the same empty default as an unused slot, so callers
            // cannot tell the two apart.
            int index = (int)location;
            if (index >= 0 && index < _equipInfos.Length)
            {
                return _equipInfos[index];
            }
            return new PlayerEquipInfo();
        }

        /// <summary>
        /// 获取指定归属地的装备对象
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public EquipItem GetEquipItem_Lua(EquipLocation location)
        {
            // Returns null for an empty or out-of-range slot, because both paths end in a default
            // PlayerEquipInfo.
            return GetEquip(location).GetEquipItem();
        }

        /// <summary>
        /// 玩家身上Itemset提供的战斗力
        /// </summary>
        public int GetItemsetCombatPowerForItem()
        {
            return 0;
        }
        /// <summary>
        /// 外自己玩家
        /// 拷贝 复制,被复制方的信息
        /// </summary>
        public void CopyFrom(PlayerInfo srcPlayerInfo)
        {
            //先判断自己是否等于自己
            if (this == srcPlayerInfo)
            {
                // Copying onto itself is skipped. A null source passes this check and then fails
                // on the first read of its members.
                return;
            }

            // 初始赋值
            _level = (Int32Attribute)srcPlayerInfo.Level;
            Name = srcPlayerInfo.Name;//name
            // Level, VIP level, experience and combat power go straight to the fields, bypassing
            // the setters. As a result, no change events or platform user-info submissions happen
            // during a copy.
            _vipLevel = srcPlayerInfo._vipLevel;
            _exp = srcPlayerInfo._exp;
            _combatPower = srcPlayerInfo._combatPower;
            // Career, gender and skin go through their properties, which only convert types and
            // raise nothing.
            Career = srcPlayerInfo.Career;
            Gender = srcPlayerInfo.Gender;
            SkinStyle = srcPlayerInfo.SkinStyle;
            // 自身技能架拷贝
            this.SpellShelf.CopyFrom(srcPlayerInfo.SpellShelf);
            // The guild ID is copied. Role ID, server ID, title, pets and the skill synthesizer
            // are not touched by this method.
            _guildId = srcPlayerInfo._guildId;
            // Each PlayerEquipInfo is a struct holding an EquipItem reference, so after the copy
            // both players point at the same EquipItem objects. OnEquipChanged is not raised.
            for (int index = 0; index < _equipInfos.Length; index++)
            {
                _equipInfos[index] = srcPlayerInfo._equipInfos[index];
            }
            // The lists are cleared and refilled rather than reassigned, so references to this
            // instance's lists held elsewhere see the new contents.
            equippedFashionIds.Clear();
            equippedFashionIds.AddRange(srcPlayerInfo.equippedFashionIds);
            showFashionAll = srcPlayerInfo.showFashionAll;
            showFashionLocations.Clear();
            showFashionLocations.AddRange(srcPlayerInfo.showFashionLocations);

            // The destination snapshot object stays the same instance. Its stats are filled one by
            // one through Monster._Assign with the destination argument first, and MainElement is
            // assigned directly at the end.
            CharacterData dataSrc = srcPlayerInfo.severCharacterData;
            CharacterData dataDest = this.severCharacterData;
            Monster._Assign(dataDest.HealthPoint, dataSrc.HealthPoint);
            Monster._Assign(dataDest.MagicPoint, dataSrc.MagicPoint);
            Monster._Assign(dataDest.AttackPoint, dataSrc.AttackPoint);
            Monster._Assign(dataDest.ArmorPoint, dataSrc.ArmorPoint);
            Monster._Assign(dataDest.CriticalHitChance, dataSrc.CriticalHitChance);
            Monster._Assign(dataDest.CriticalHitDamage, dataSrc.CriticalHitDamage);
            Monster._Assign(dataDest.BlockChance, dataSrc.BlockChance);
            Monster._Assign(dataDest.BlockDamage, dataSrc.BlockDamage);
            Monster._Assign(dataDest.RealMoveSpeed, dataSrc.RealMoveSpeed);
            Monster._Assign(dataDest.EscapeSpeedRate, dataSrc.EscapeSpeedRate);
            Monster._Assign(dataDest.AttackSpeed, dataSrc.AttackSpeed);
            Monster._Assign(dataDest.SkillCostRate, dataSrc.SkillCostRate);
            Monster._Assign(dataDest.SkillCoolSpeed, dataSrc.SkillCoolSpeed);
            Monster._Assign(dataDest.RestoreHealth, dataSrc.RestoreHealth);
            Monster._Assign(dataDest.RestoreMagic, dataSrc.RestoreMagic);
            Monster._Assign(dataDest.AttackRestoreHealth, dataSrc.AttackRestoreHealth);
            Monster._Assign(dataDest.AttackRestoreMagic, dataSrc.AttackRestoreMagic);
            Monster._Assign(dataDest.DamageBonus, dataSrc.DamageBonus);
            Monster._Assign(dataDest.DamageReduction, dataSrc.DamageReduction);
            Monster._Assign(dataDest.TotalDamageBonus, dataSrc.TotalDamageBonus);
            Monster._Assign(dataDest.TotalDamageReduction, dataSrc.TotalDamageReduction);
            Monster._Assign(dataDest.CriticalHitChanceRating, dataSrc.CriticalHitChanceRating);
            Monster._Assign(dataDest.CriticalHitDamageRating, dataSrc.CriticalHitDamageRating);
            Monster._Assign(dataDest.BlockChanceRating, dataSrc.BlockChanceRating);
            Monster._Assign(dataDest.BlockDamageRating, dataSrc.BlockDamageRating);
            Monster._Assign(dataDest.AttackSpeedRating, dataSrc.AttackSpeedRating);
            Monster._Assign(dataDest.SkillCostRateRating, dataSrc.SkillCostRateRating);
            Monster._Assign(dataDest.SkillCoolSpeedRating, dataSrc.SkillCoolSpeedRating);
            Monster._Assign(dataDest.AttackPointRating, dataSrc.AttackPointRating);
            Monster._Assign(dataDest.AttackRestoreHealthRate, dataSrc.AttackRestoreHealthRate);
            Monster._Assign(dataDest.AttackRestoreHealthRating, dataSrc.AttackRestoreHealthRating);
            Monster._Assign(dataDest.ViewFieldRadius, dataSrc.ViewFieldRadius);
            Monster._Assign(dataDest.ViewFieldDegree, dataSrc.ViewFieldDegree);
            Monster._Assign(dataDest.ChaseFiledRadius, dataSrc.ChaseFiledRadius);
            Monster._Assign(dataDest.PhysicsRadius, dataSrc.PhysicsRadius);
            Monster._Assign(dataDest.WeaponAttackPoint, dataSrc.WeaponAttackPoint);
            Monster._Assign(dataDest.MaxHealthPointPercent, dataSrc.MaxHealthPointPercent);
            Monster._Assign(dataDest.AttackPointPercent, dataSrc.AttackPointPercent);
            Monster._Assign(dataDest.IceElement, dataSrc.IceElement);
            Monster._Assign(dataDest.FireElement, dataSrc.FireElement);
            Monster._Assign(dataDest.ThunderElement, dataSrc.ThunderElement);
            dataDest.MainElement = dataSrc.MainElement;
        }

        #region 事件处理器调用成员函数

        /// <summary>
        /// 对象发生神石信息发生“同步完成”时调用此方法
        /// </summary>
        public void FireEvent_OnGodStonesFinishedSync()
        {
            // Returns without raising while the game's in-game sub state is OutsideMainCity.
            // OnGodStoneSympathy and OnGuildTechSkillChanged use the same guard.
            if (Game.Instance.InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                return;
            }

            if (OnGodStonesFinishedSync != null)
            {
                OnGodStonesFinishedSync();
            }
        }

        /// <summary>
        /// 对象发生神石信息发生变化时调用此方法
        /// </summary>
        /// <param name="godStoneId"></param>
        public void FireEvent_OnGodStoneChanged(int godStoneId)
        {
            // Unlike the other two god stone methods, this one raises its event regardless of the
            // in-game sub state.
            if (OnGodStoneChanged != null)
            {
                OnGodStoneChanged(godStoneId);
            }
        }
        
        /// <summary>
        /// 对象发生神石共鸣发生变化时调用此方法
        /// </summary>
        /// <param name="sympathyId"></param>
        public void FireEvent_OnGodStoneSympathy(int sympathyId)
        {
            if (Game.Instance.InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                return;
            }

            if (OnGodStoneSympathy != null)
            {
                OnGodStoneSympathy(sympathyId);
            }
        }
        
        /// <summary>
        /// 对象发生公会科技状态改变时调用此方法
        /// </summary>
        public void FireEvent_OnGuildTechSkillChanged()
        {
            if (Game.Instance.InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                return;
            }
            
            if (OnGuildTechSkillChanged != null)
            {
                OnGuildTechSkillChanged();
            }
        }

        #endregion

        #region 只读属性

        public long RoleID { get { return _roleID; } }

        public int GSID { get { return _gsID; } }

        public int Level
        {
            get { return _level; }
            set
            {
                // The comparison and the capture of the old value happen before the field is
                // replaced, so handlers get (this, old, new). Setting 9 to 10 passes (this, 9,
                // 10), and setting 10 again does nothing.
                if (value != _level)
                {
                    Int32 oldLevel = _level;
                    _level = (Int32Attribute)value;
                    if (OnRoleLevelChanged != null)
                    {
                        // The platform user-info submission sits inside the handler check. It runs
                        // only when at least one OnRoleLevelChanged handler is attached, and only
                        // for the account's selected role.
                        OnRoleLevelChanged(this, oldLevel, _level);

                        // 数数接口，玩家等级改变时提交 
                        if ( RoleID == AccountManager.Instance.CurrentRole.SelectedRoleId )
                          AndroidUtil.SubmitUserInfo( PlatformUserInfoType.ROLE_LEVEL_CHANGE );
                    }
                }
            }
        }

        public int VipLevel
        {
            get { return _vipLevel; }
            set
            {
                if (value != _vipLevel)
                {
                    _vipLevel = (Int32Attribute)value;
                    // For VIP level, the platform submission that follows runs whether or not a
                    // handler is attached, still only for the account's selected role.
                    if (OnRoleVipLevelChanged != null)
                    {
                        OnRoleVipLevelChanged(this);
                    }

                    // 数数接口，玩家VIP等级改变时提交 
                    if (RoleID == AccountManager.Instance.CurrentRole.SelectedRoleId)
                       AndroidUtil.SubmitUserInfo(PlatformUserInfoType.ROLE_VIP_LEVEL_CHANGE);
                }
            }
        }

        public int EXP
        {
            get { return _exp; }
            set
            {
                if (value != _exp)
                {
                    _exp = (Int32Attribute)value;
                    if (OnRoleEXPChanged != null)
                    {
                        OnRoleEXPChanged(this);
                    }
                }
            }
        }

        public Int64 CombatPower
        {
            get { return _combatPower; }
            set
            {
                // Handlers receive the old and new values without the sender. For example, they
                // get (1200, 1350) when power rises from 1200 to 1350.
                if (value != _combatPower)
                {
                    Int64Attribute oldCombatPower = _combatPower;
                    _combatPower = (Int64Attribute)value;
                    if (OnRoleCombatPowerChanged != null)
                    {
                        OnRoleCombatPowerChanged(oldCombatPower, _combatPower);
                    }
                }
            }
        }

        /// <summary>
        /// 激活称号Id
        /// </summary>
        public int TitleId
        {
            get { return _titleId; }
            set
            {
                // The value is assigned through the attribute's conversion, and OnRoleTitleChanged
                // fires only on a real change.
                if (value != _titleId)
                {
                    _titleId = value;
                    if (OnRoleTitleChanged != null)
                        OnRoleTitleChanged(this);
                }
            }
        }

        public int GuildId
        {
            get { return _guildId; }
            set
            {
                // There is no equality check and no event: any assignment, even of the same ID,
                // simply overwrites the field.
                _guildId = value;
            }
        }

        /// <summary>
        /// 获取玩家的技能核心合成器数据。
        /// </summary>
        public SkillCoreSynthesizer SkillSynthesizer
        {
            // The field is readonly, so this always returns the one instance created with the
            // object.
            get { return _synthesizer; }
        }

        /// <summary>
        /// 获取玩家的自身技能架
        /// </summary>
        public SpellShelf SpellShelf
        {
            // This is the same single readonly instance. CopyFrom fills it through
            // SpellShelf.CopyFrom instead of replacing it.
            get { return _spellShelf; }
        }

        /// <summary>
        /// 获取玩家角色称号的高度
        /// </summary>
        public float TitleHeight
        {
            // Constant 2.0, independent of any player state.
            get { return 2.0f; }
        }

        #endregion

        #region 可写属性

        /// <summary>
        /// 获取玩家拥有的宠物数据。<para/>
        /// ＡＴＴ:Lua正常使用只需要Get，如果要初始化PetsInfo，需要调InitPetInfoList和InitBarrackInfoList
        /// </summary>
        public PlayerPetsInfo Pets
        {
            get
            {
                // Because of the lazy creation, reading Pets always yields a non-null object.
                // After Dispose, a read starts a fresh one.
                if (_petsInfo == null)
                {
                    _petsInfo = new PlayerPetsInfo(this);
                }
                return _petsInfo;
            }
        }

        /// <summary>
        /// 角色的职业
        /// </summary>
        public CareerType Career
        {
            // The value is stored as an int and cast to the enum without validation, so an int
            // outside the defined values comes back as an unnamed enum value.
            get { return (CareerType)(Int32)_career; }

            set { _career = (Int32Attribute)((Int32)value); }
        }

        /// <summary>
        /// 角色的性别
        /// </summary>
        public GenderType Gender
        {
            get { return (GenderType)(Int32)_gender; }

            set { _gender = (Int32Attribute)((Int32)value); }
        }

        /// <summary>
        /// 角色的皮肤样式
        /// </summary>
        public int SkinStyle
        {
            get { return (Int32)_skinStyle; }
            set { _skinStyle = (Int32Attribute)value; }
        }

        #endregion

    }
}
