/*
 * Records which skill ids a character has equipped, in fixed-size slot arrays per group: three
 * professional skills with per-slot levels, four normal attacks, one weapon skill, three
 * professional and three spell passives, a growable list of equipment passives, and a
 * transformation set (three skills with levels, a stop skill, four attacks, passives). Each group
 * has Equip, Get and Clear methods. Index-based Equip calls log and ignore an out-of-range index,
 * and index-based getters return 0 for one. Most array getters return the internal arrays
 * themselves, so a write into a returned array changes the stored slots.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Client.Character
{
    /// <summary>
    /// 角色技能列表
    /// </summary>
    [Lua.Wrappable]
    public class PlayerSkillList
    {
        /// <summary>
        /// Slot i here pairs with slot i of _professionalSkillsLevel. Both arrays are three long,
        /// and the index check in EquipProfessionalSkill only tests this one, so their lengths must
        /// stay equal.
        /// </summary>
        private int[] _professionalSkills;
        private int[] _professionalSkillsLevel;
        private int[] _normalAttackSkills;
        /// <summary>
        /// One level covers the whole normal attack group, not one per slot; _weaponPowerSkillLevel
        /// works the same way.
        /// </summary>
        private int _normalAttackSkillLevel;
        private int[] _weaponPowerSkills;
        private int _weaponPowerSkillLevel;
        private int[] _professionalPassiveSkills;
        private int[] _spellPassiveSkills;
        private List<int> _equipmentPassiveSkills;

        // 变身技能
        private int[] _transSkills;
        private int[] _transSkillsLevel;
        private int _transStopSkill;
        private int _transStopSkillLevel;

        private int[] _transAttackSkills;
        private int[] _transPassiveSkills;

        /// <summary>
        /// The lengths set here are the only limit on indexes. The Clear methods that zero slots 0
        /// to 2 by hand rely on those groups having length 3.
        /// </summary>
        public PlayerSkillList()
        {
            //初始化职业技能（主动技能）
            _professionalSkills = new int[3];
            _professionalSkillsLevel = new int[3];
            //初始化普通攻击技能
            _normalAttackSkills = new int[4];
            //初始化武器技能
            _weaponPowerSkills = new int[1];
            //初始化通用被动技能数据
            _professionalPassiveSkills = new int[3];
            _spellPassiveSkills = new int[3];
            _equipmentPassiveSkills = new List<int>();
            //初始化变身技能
            _transSkills = new int[3];
            _transSkillsLevel = new int[3];
            _transAttackSkills = new int[4];
            _transPassiveSkills = new int[3];
        }

        #region 职业技能

        /// <summary>
        /// 装备当前职业技能
        /// </summary>
        /// <param name="index">技能索引</param>
        /// <param name="skillID">技能ID</param>
        /// <param name="level">技能等级</param>
        public void EquipProfessionalSkill(int index, int skillID, int level = 0)
        {
            // Example: index 3 fails the check against length 3, so nothing is stored and the id
            // is written to the console.
            if (index >= 0 && index < _professionalSkills.Length)
            {
                _professionalSkills[index] = skillID;
                _professionalSkillsLevel[index] = level;
            }
            else
            {
				Console.WriteLine("装备专属技能列表index溢出 id={0}", skillID);
            }
        }

        /// <summary>
        /// 获取已装备的职业技能
        /// </summary>
        public int[] GetEquippedProfessionalSkills()
        {
            // Returns the live array, not a copy; the same holds for the other array getters
            // except GetEquippedEquipmentPassiveSkills.
            return this._professionalSkills;
        }

        public int[] GetEquippedProfessionalSkillLevels()
        {
            return this._professionalSkillsLevel;
        }

        public int GetEquippedProfessionalSkill(int index)
        {
            // A negative or out-of-range index gives 0, the same value an empty slot holds.
            if (_professionalSkills != null && index >= 0 && index < _professionalSkills.Length)
            {
                return _professionalSkills[index];
            }
            return 0;
        }

        public int GetEquippedProfessionalSkillLevel(int index)
        {
            if (this._professionalSkillsLevel != null && index >= 0 && index < this._professionalSkillsLevel.Length)
            {
                return this._professionalSkillsLevel[index];
            }
            return 0;
        }

        /// <summary>
        /// 清空职业技能装备列表
        /// </summary>
        public void ClearProfessionalSkills()
        {
            this._professionalSkills[0] = 0;
            this._professionalSkills[1] = 0;
            this._professionalSkills[2] = 0;

            this._professionalSkillsLevel[0] = 0;
            this._professionalSkillsLevel[1] = 0;
            this._professionalSkillsLevel[2] = 0;
        }

        #endregion

        #region 普通攻击技能

        /// <summary>
        /// 装备普通攻击技能
        /// </summary>
        public void EquipNormalAttackSkill(int[] skills, int level = 0)
        {
            // Clears first so a shorter input leaves the remaining slots at 0: {101, 102} becomes
            // {101, 102, 0, 0}.
            Array.Clear(this._normalAttackSkills, 0, this._normalAttackSkills.Length);
            // BlockCopy counts bytes, four per int. skills must be non-null and hold at most four
            // ids, or the copy throws.
            Buffer.BlockCopy(skills, 0, this._normalAttackSkills, 0, 4 * skills.Length);

            this._normalAttackSkillLevel = level;
        }

        /// <summary>
        /// 获取普通攻击技能列表
        /// </summary>
        public int[] GetEquippedNormalAttackSkills()
        {
            return this._normalAttackSkills;
        }

        public int GetEquippedNormalAttackSkillLevel()
        {
            return _normalAttackSkillLevel;
        }

        /// <summary>
        /// 清空普通攻击技能
        /// </summary>
        public void ClearNormalAttackSkills()
        {
            // Zeroes every attack slot and resets the shared level, keeping the array instance
            // that earlier getters returned.
            Array.Clear(this._normalAttackSkills, 0, this._normalAttackSkills.Length);
            this._normalAttackSkillLevel = 0;
        }

        #endregion

        #region 武器专属技能

        public void EquipWeaponPowerSkill(int index, int id, int level = 0)
        {
            if (index >= 0 && index < _weaponPowerSkills.Length)
            {
                _weaponPowerSkills[index] = id;
                // Overwrites the single shared weapon skill level, whichever index is set.
                this._weaponPowerSkillLevel = level;
            }
            else
            {
				Console.Error.WriteLine("装备武器技能列表index溢出 id={0}", id);
            }
        }

        public int[] GetEquippedWeaponPowerSkills()
        {
            return _weaponPowerSkills;
        }

        public int GetEquippedWeaponPowerSkill(int index)
        {
            if (_weaponPowerSkills != null && index >= 0 && index < _weaponPowerSkills.Length)
            {
                return _weaponPowerSkills[index];
            }
            return 0;
        }

        public int GetEquippedWeaponPowerSkillLevel()
        {
            return _weaponPowerSkillLevel;
        }

        public void ClearWeaponPowerSkills()
        {
            // Zeroes slot 0 only, which covers the whole group while _weaponPowerSkills has length
            // 1.
            this._weaponPowerSkills[0] = 0;
            _weaponPowerSkillLevel = 0;
        }

        #endregion

        #region 职业被动技能

        public void EquipProfessionalPassiveSkill(int index, int skillID)
        {
            if (index >= 0 && index < _professionalPassiveSkills.Length)
            {
                _professionalPassiveSkills[index] = skillID;
            }
            else
            {
				Console.Error.WriteLine("装备特殊被动技能列表index溢出 id={0}", skillID);
            }
        }

        public int[] GetEquippedProfessionalPassiveSkills()
        {
            return this._professionalPassiveSkills;
        }

        public void ClearProfessionalPassiveSkills()
        {
            this._professionalPassiveSkills[0] = 0;
            this._professionalPassiveSkills[1] = 0;
            this._professionalPassiveSkills[2] = 0;
        }
        #endregion

        #region 法术被动技能
        public void EquipSpellPassiveSkill(int index, int skillID)
        {
            if (index >= 0 && index < _spellPassiveSkills.Length)
            {
                _spellPassiveSkills[index] = skillID;
            }
            else
            {
				Console.Error.WriteLine("装备特殊被动技能列表index溢出 id={0}", skillID);
            }
        }

        public int[] GetEquippedSpellPassiveSkills()
        {
            return this._spellPassiveSkills;
        }

        public void ClearSpellPassiveSkills()
        {
            this._spellPassiveSkills[0] = 0;
            this._spellPassiveSkills[1] = 0;
            this._spellPassiveSkills[2] = 0;
        }
        #endregion

        #region 装备附加被动技能

        public void AddEquipmentPassiveSkill(int id)
        {
            // Duplicates are allowed. Each Add needs its own Remove, since List.Remove drops only
            // the first match and returns false once none is left.
            this._equipmentPassiveSkills.Add(id);
        }

        public bool RemoveEquipmentPassiveSkill(int id)
        {
            if (this._equipmentPassiveSkills == null)
                return false;

            return this._equipmentPassiveSkills.Remove(id);
        }

        public void ClearEquipmentPassiveSkills()
        {
            this._equipmentPassiveSkills.Clear();
        }

        public int[] GetEquippedEquipmentPassiveSkills()
        {
            // Builds a fresh copy on every call, unlike the fixed-slot getters.
            return this._equipmentPassiveSkills.ToArray();
        }
        #endregion

        #region 变身专属技能

        public void EquipTransSkills(int index, int skillID, int level)
        {
            if (index >= 0 && index < _transSkills.Length)
            {
                _transSkills[index] = skillID;
                _transSkillsLevel[index] = level;
            }
            else
            {
				Console.WriteLine("装备专属技能列表index溢出 id={0}", skillID);
            }
        }

        /// <summary>
        /// Takes no index: a single stop skill and its level are kept and replaced on each call.
        /// </summary>
        public void EquipTransStopSkill(int id, int level)
        {
            _transStopSkill = id;
            _transStopSkillLevel = level;
        }

        /// <summary>
        /// 装备变身技能
        /// </summary>
        public void EquipTransAttackSkills(int[] attackSkills)
        {
            Array.Clear(this._transAttackSkills, 0, this._transAttackSkills.Length);
            // Same clear-then-copy as EquipNormalAttackSkill: at most four ids, and any missing
            // ones stay at 0.
            Buffer.BlockCopy(attackSkills, 0, this._transAttackSkills, 0, 4 * attackSkills.Length);
        }

        public void EquipTransPassiveSkills(int[] passiveSkills)
        {
            // Stores a copy of the caller's array, replacing the 3-slot array, so later writes by the
            // caller and ClearTransSkills do not affect each other.
            this._transPassiveSkills = passiveSkills != null ? (int[])passiveSkills.Clone() : null;
        }

        public int[] GetTransSkills()
        {
            return _transSkills;
        }

        public int[] GetTransSkillLevels()
        {
            return _transSkillsLevel;
        }

        /// <summary>
        /// Index 0 to 2 reads a slot; any other index gives 0, which looks the same as an empty
        /// slot.
        /// </summary>
        public int GetTransSkill(int index)
        {
            if (_transSkills != null && index >= 0 && index < _transSkills.Length)
            {
                return _transSkills[index];
            }
            return 0;
        }

        public int GetTransSkillLevel(int index)
        {
            if (_transSkillsLevel != null && index >= 0 && index < _transSkillsLevel.Length)
            {
                return _transSkillsLevel[index];
            }
            return 0;
        }

        public int GetStopTransSkill()
        {
            return _transStopSkill;
        }

        public int GetStopTransSkillLevel()
        {
            return _transStopSkillLevel;
        }

        public int[] GetTransAttackSkills()
        {
            return _transAttackSkills;
        }

        /// <summary>
        /// Returns whatever EquipTransPassiveSkills last stored, which can be longer or shorter
        /// than three slots.
        /// </summary>
        public int[] GetTransPassiveSkills()
        {
            return _transPassiveSkills;
        }

        /// <summary>
        /// Zeroes every transformation slot in place and keeps the arrays. The passive array is
        /// cleared over its own length, since that length can differ from three.
        /// </summary>
        public void ClearTransSkills()
        {
            _transStopSkill = 0;
            _transStopSkillLevel = 0;
            Array.Clear(_transAttackSkills, 0, _transAttackSkills.Length);
            _transSkills[0] = 0;
            _transSkills[1] = 0;
            _transSkills[2] = 0;
            _transSkillsLevel[0] = 0;
            _transSkillsLevel[1] = 0;
            _transSkillsLevel[2] = 0;
            Array.Clear(_transPassiveSkills, 0, _transPassiveSkills.Length);
        }

        #endregion
    }
}
