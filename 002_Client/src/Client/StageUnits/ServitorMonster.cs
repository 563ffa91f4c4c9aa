/*
 * Base class for monsters bound to a master BattleStageUnit. At initialisation it finds the master
 * from the descriptor, subscribes to the master's destroy event, copies its camp indicator and
 * native flag, and sets every active and passive skill to the descriptor's skill level. A private
 * MasterInheritAttr snapshot holds the master's stats and filtered skill lists. When the character
 * data is built and the template names a SummonInheritedTemplate, the snapshot is refreshed and
 * scaled into this monster's data, with camp, skills and weapons added on request. Each tick asks
 * the overridable _CheckAlive, and its first false answer makes the monster call Suicide once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Unique;
using Unique.StageUnits;

using Client.Simulator;
using Client.Character;
using Client.UI;
using Unique.Skill;
using Metadata;

namespace Client.StageUnits
{
    public abstract class ServitorMonster : Monster
    {
        /// <summary>
        /// Snapshot of the master's combat attributes and inheritable skill IDs, filled by CopyFrom
        /// and read by _InheritAttrFromMaster. Until CopyFrom finds a character, HasValue stays
        /// false and the defaults below apply.
        /// </summary>
        private class MasterInheritAttr
        {
            public MasterInheritAttr()
            {
                HasValue = false;

                HealthPoint = new RangeAttributeVariable(0, 100, 100, 1, 0, 1, 0);
                AttackPoint = new AttributeVariable(0, 1, 0);
                AttackSpeed = new AttributeVariable(0, 1, 0);
                CriticalHitChance = new AttributeVariable(0, 1, 0);
                CriticalHitDamage = new AttributeVariable(0, 1, 0);
                WeaponAttackPoint = new RandomAttributeVariable(0, 0, 1, 0, 1, 0);
                RealMoveSpeed = new AttributeVariable(0, 1, 0);
                ArmorDamageReduction = 0;
                Camp = EffectCampType.Red;
                ReceiveSkillEffect = true;

                // Skill lists start null, which is also what _InheritSkillIDs returns for a
                // missing or empty source list.
                InheirateSkillList = null;
                InheiratePassiveSkillList = null;
                InheirateEquipmentPassiveSkillList = null;
                InheirateSpellPassiveSkillList = null;
                InheirateTransPassiveSkillList = null;
            }

            /// <summary>
            /// Stats are copied only when the unit has a ClientCharacter, and only that case sets
            /// HasValue. Skill lists are refreshed by _InheirateSkillListFromMaster, which makes
            /// the same check. Calling this again overwrites the earlier snapshot.
            /// </summary>
            public void CopyFrom(BattleStageUnit battleStageUnit)
            {
                if (battleStageUnit != null)
                {
                    Character.Character chItems = battleStageUnit.ClientCharacter;
                    if (chItems != null)
                    {
                        HasValue = true;
                        var data = chItems.GetCharacterData();
                        // _Assign writes the master's values into the snapshot's own variables,
                        // which the constructor created.
                        Monster._Assign(HealthPoint, data.HealthPoint);
                        Monster._Assign(WeaponAttackPoint, data.WeaponAttackPoint);
                        Monster._Assign(AttackPoint, data.AttackPoint);
                        Monster._Assign(AttackSpeed, data.AttackSpeed);
                        Monster._Assign(CriticalHitChance, data.CriticalHitChance);
                        Monster._Assign(CriticalHitDamage, data.CriticalHitDamage);
                        Monster._Assign(RealMoveSpeed, data.RealMoveSpeed);
                        // Armor reduction comes from the master's "SummonArmorDamageReduction"
                        // variable, not from its own armor stat.
                        ArmorDamageReduction = chItems.GetVariableValue("SummonArmorDamageReduction");
                        ReceiveSkillEffect = chItems.ReceiveSkillEffect;
                        Camp = chItems.Camp;
                    }

                    _InheirateSkillListFromMaster(battleStageUnit);
                }
            }

            /// <summary>
            /// Returns null for a null or empty source, and otherwise a new array without
            /// blacklisted IDs, in the same order. With no config every ID is kept. Example: [5, 7]
            /// with 7 blacklisted gives [5]. A list with every ID blacklisted gives an empty array,
            /// not null.
            /// </summary>
            private static int[] _InheritSkillIDs(int[] srcIDs, SkillInheritBlacklistConfig config)
            {
                if (srcIDs == null) { return null; }
                int count = srcIDs.Length;
                if (count == 0) { return null; }
                var inheritedIDs = new List<int>();
                for (int i = 0; i < count; ++i)
                {
                    int id = srcIDs[i];
                    if (config == null || !config.IsSkillInBlacklist(id)) { inheritedIDs.Add(id); }
                }
                return inheritedIDs.ToArray();
            }

            /// <summary>
            /// Builds three groups. The first is the special skills plus the hero's weapon power
            /// skill, with matching levels. The second is four passive lists taken from a Player's
            /// skill list. The third is the normal attack skills, which share one level.
            /// </summary>
            private void _InheirateSkillListFromMaster(BattleStageUnit battleStageUnit)
            {
                if (battleStageUnit != null)
                {
                    Character.Character op = battleStageUnit.ClientCharacter;
                    if (op != null)
                    {
                        int[] idlist = battleStageUnit.SpecialSkillList;
                        int[] lvlist = battleStageUnit.SpecialSkillLevelList;
                        var skillInheritBlacklistConfig = Metadata.MetadataManager.Instance.GetConfig<SkillInheritBlacklistConfig>(false);
                        var inheritList = new List<int>();
                        var inheritLevelList = new List<int>();
                        int index;

                        // 检查是否有黑名单技能，将其排除到可继承技能之外
                        if (skillInheritBlacklistConfig != null && idlist != null)
                        {
                            // Special skills are gathered only when the blacklist config was
                            // found, and zero IDs are skipped. A missing or short level list gives
                            // level 0, so the ID and level lists stay the same length.
                            for (index = 0; index < idlist.Length; ++index)
                            {
                                if (idlist[index] != 0 && !skillInheritBlacklistConfig.IsSkillInBlacklist(idlist[index]))
                                {
                                    inheritList.Add(idlist[index]);
                                    inheritLevelList.Add(lvlist == null || index >= lvlist.Length ? 0 : lvlist[index]);
                                }
                            }
                        }

                        // 特殊召唤时储存英雄（主人）身上的部分技能，包括武器技能，装备技能，职业技能，职关附魔技能，变身衍生技能
                        Player hero = op as Player;
                        if (hero != null)
                        {
                            //武器技能
                            PlayerSkillList skillList = hero.GetSkillList();
                            if (skillList != null)
                            {
                                // The weapon power skill from slot 0 goes after the special
                                // skills, with its level at the same index.
                                int id = skillList.GetEquippedWeaponPowerSkill(0);
                                if (skillInheritBlacklistConfig == null || !skillInheritBlacklistConfig.IsSkillInBlacklist(id))
                                {
                                    inheritList.Add(id);
                                    inheritLevelList.Add(skillList.GetEquippedWeaponPowerSkillLevel());
                                }

                                // Passive lists are set only for a Player with a skill list;
                                // otherwise they keep their earlier values.
                                InheiratePassiveSkillList = _InheritSkillIDs(skillList.GetEquippedProfessionalPassiveSkills(), skillInheritBlacklistConfig);
                                InheirateEquipmentPassiveSkillList = _InheritSkillIDs(skillList.GetEquippedEquipmentPassiveSkills(), skillInheritBlacklistConfig);
                                InheirateSpellPassiveSkillList = _InheritSkillIDs(skillList.GetEquippedSpellPassiveSkills(), skillInheritBlacklistConfig);
                                InheirateTransPassiveSkillList = _InheritSkillIDs(skillList.GetTransPassiveSkills(), skillInheritBlacklistConfig);
                            }
                        }

                        // 将所有特殊技能
                        InheirateSkillList = inheritList.ToArray();
                        InheirateSkillLevelList = inheritLevelList.ToArray();

                        // The lists are reused for the normal attack skills after ToArray has
                        // copied their contents out.
                        inheritList.Clear();
                        inheritLevelList.Clear();
                        // NormalSkillList is iterated without a null check, so the master must
                        // supply one.
                        foreach (int id in battleStageUnit.NormalSkillList)
                        {
                            if (skillInheritBlacklistConfig == null || !skillInheritBlacklistConfig.IsSkillInBlacklist(id))
                            {
                                inheritList.Add(id);
                            }
                        }
                        InheirateAttackSkillList = inheritList.ToArray();
                        // This one level applies to every attack skill in
                        // InheirateAttackSkillList.
                        InheirateAttackSkillLevel = battleStageUnit.NormalSkillLevel;
                    }
                }
            }

            public bool HasValue { get; private set; }

            public RandomAttributeVariable WeaponAttackPoint { get; private set; }

            public RangeAttributeVariable HealthPoint { get; private set; }

            public AttributeVariable AttackPoint { get; private set; }

            public AttributeVariable AttackSpeed { get; private set; }

            public AttributeVariable CriticalHitChance { get; private set; }

            public AttributeVariable CriticalHitDamage { get; private set; }

            public AttributeVariable RealMoveSpeed { get; private set; }

            public float ArmorDamageReduction { get; private set; }

            public EffectCampType Camp { get; private set; }

            public bool ReceiveSkillEffect { get; private set; }

            public int[] InheirateAttackSkillList { get; private set; }

            public int[] InheirateSkillList { get; private set; }

            public int[] InheirateSkillLevelList { get; private set; }

            public int[] InheiratePassiveSkillList { get; private set; }

            public int[] InheirateEquipmentPassiveSkillList { get; private set; }

            public int[] InheirateSpellPassiveSkillList { get; private set; }

            public int[] InheirateTransPassiveSkillList { get; private set; }

            public int InheirateAttackSkillLevel;
        }

        protected ServitorMonster()
        {
            _masterInheritAttr = new MasterInheritAttr();
        }

        /// <summary>
        /// desc_ must be a ServitorMonsterDescriptor, because dec.master and dec.skillLevel are
        /// read without a null check. The master is found by ID. If it is missing, no event is
        /// subscribed and _master stays null, so the base _CheckAlive fails on the first tick.
        /// </summary>
        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);

            ServitorMonsterDescriptor dec = desc_ as ServitorMonsterDescriptor;
            _master = StageUnitManager.Instance.GetStageUnit(dec.master) as BattleStageUnit;
            if (_master != null)
            {
                // When the master is destroyed, _OnMasterDead clears _master, and this monster
                // ends on its next tick.
                _master.eventSource.SubscribeEvent(EventKey.StageUnitDestroy, _OnMasterDead);

                if (_master.ClientCharacter != null && this.npc != null)
                {
                    this.npc.SwitchCampIndicator(_master.ClientCharacter.CampIndicatorType, true);
                }

                IsNativeInThisClient = _master.IsNativeInThisClient;
            }
            // Takes a first snapshot now; _OnCharacterDataBuilt refreshes it before applying the
            // inherited values.
            _UpdateMasterInheritAttr(true);

            // 等级
            SkillProcessor processor = this.npc.GetSkillProcessor();
            Skill skill;
            var skills = processor.GetAllSkills();
            foreach (var value in skills)
            {
                skill = value;
                skill.Level = dec.skillLevel;
            }

            PassiveSkill pSkill;
            var pSkills = processor.GetAllPassiveSkills();
            foreach (var value in pSkills)
            {
                pSkill = value;
                pSkill.Level = dec.skillLevel;
            }
        }

        /// <summary>
        /// Unsubscribes only while _master is still set; after the master's destroy event, _master
        /// is null and no unsubscribe happens.
        /// </summary>
        protected override void _DestroyImpl()
        {
            if (_master != null)
            {
                _master.eventSource.UnsubscribeEvent(EventKey.StageUnitDestroy, _OnMasterDead);
            }
            base._DestroyImpl();
        }

        /// <summary>
        /// _killed makes Suicide run only once, even though _CheckAlive keeps returning false on
        /// later ticks.
        /// </summary>
        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);

            if (!_killed && !_CheckAlive(deltaTime))
            {
                this.Suicide();
                
                _killed = true;
            }
        }

        public override StageUnit GetMaster()
        {
            return _master;
        }

        protected void _OnMasterDead(System.EventArgs e)
        {
            _master = null;
        }

        /// <summary>
        /// Alive exactly while a master is held; subclasses replace or extend this rule.
        /// </summary>
        protected virtual bool _CheckAlive(float deltaTime)
        {
            if (_master != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Inheritance runs before the base call, so base processing sees the scaled stats, camp
        /// and skills. Templates whose SummonInheritedTemplateID is zero or less skip it entirely.
        /// </summary>
        protected override void _OnCharacterDataBuilt()
        {
            if (this.npc != null && this.npc.TemplateData.attribute.SummonInheritedTemplateID > 0)
            {
                _UpdateMasterInheritAttr(false);
                _InheritAttrFromMaster(this.npc.TemplateData.attribute.SummonInheritedTemplateID);
            }

            base._OnCharacterDataBuilt();
        }

        protected BattleStageUnit _GetMaster()
        {
            return _master;
        }

        /// <summary>
        /// Each rate scales one master stat into this monster's data, and a rate near zero leaves
        /// that stat as the template set it. Camp, skills and weapons are copied only when the
        /// template flags ask for them. ReceiveSkillEffect is always copied once the template is
        /// found.
        /// </summary>
        private void _InheritAttrFromMaster(int inheritedId)
        {
            SummonInheritedTemplate tpl = MetadataManager.Instance.GetTemplate<SummonInheritedTemplate>(inheritedId);
            if (tpl != null)
            {
                var data = this.npc.GetCharacterData();
                _InheritAttribute(data.HealthPoint, _masterInheritAttr.HealthPoint, tpl.HealthPointRate);

                _InheritAttribute(data.AttackPoint, _masterInheritAttr.AttackPoint, tpl.AttackPointRate);
                // Adds the weapon's average damage, scaled by the same attack rate. Example: with
                // Min 10, Max 30 and rate 0.5, absolute attack grows by 0.5 * 40 / 2 = 10.
                data.AttackPoint.Absolute += tpl.AttackPointRate * (_masterInheritAttr.WeaponAttackPoint.Min + _masterInheritAttr.WeaponAttackPoint.Max) / 2f;

                _InheritAttribute(data.AttackSpeed, _masterInheritAttr.AttackSpeed, tpl.AttackSpeedRate);
                _InheritAttribute(data.CriticalHitChance, _masterInheritAttr.CriticalHitChance, tpl.CriticalHitChanceRate);
                _InheritAttribute(data.CriticalHitDamage, _masterInheritAttr.CriticalHitDamage, tpl.CriticalHitDamageRate);
                _InheritAttribute(data.RealMoveSpeed, _masterInheritAttr.RealMoveSpeed, tpl.MoveSpeedRate);

                // A positive reduction sets both the armor point base and the damage reduction
                // base to the same value. Zero or less keeps the template's armor.
                float reduction = _masterInheritAttr.ArmorDamageReduction;
                if (reduction > 0)
                {
                    data.ArmorPoint.Basic = reduction;
                    data.ArmorDamageReduction.Basic = reduction;
                }
                
                if (tpl.InheritCamp)
                {
                    this.npc.Camp = _masterInheritAttr.Camp;
                }

                if (tpl.InheritSkills)
                {
                    data.InheritSkillList = _masterInheritAttr.InheirateSkillList;
                    data.InheritSkillLevelList = _masterInheritAttr.InheirateSkillLevelList;
                    data.AttackSections = _masterInheritAttr.InheirateAttackSkillList;
                    data.AttackSectionLevel = _masterInheritAttr.InheirateAttackSkillLevel;

                    data.SetInheiratePassiveSkillList(
                        _masterInheritAttr.InheiratePassiveSkillList,
                        _masterInheritAttr.InheirateEquipmentPassiveSkillList,
                        _masterInheritAttr.InheirateSpellPassiveSkillList,
                        _masterInheritAttr.InheirateTransPassiveSkillList);
                }

                this.npc.ReceiveSkillEffect = _masterInheritAttr.ReceiveSkillEffect;

                // 召唤物的武器继承
                if (tpl.InheritWeapon && _master != null)
                {
                    ChildModelInfo leftWeapon = _master.ClientCharacter.GetChildModelInfo(0);
                    ChildModelInfo leftWeaponInfo = new ChildModelInfo
                    {
                        Model = leftWeapon.Model,
                        AttachBone = leftWeapon.AttachBone,
                        Position = leftWeapon.Position,
                        Rotation = leftWeapon.Rotation,
                        Scale = leftWeapon.Scale,
                        GFXPath = leftWeapon.GFXPath,
                        GFXAttachBone = leftWeapon.GFXAttachBone,
                    };

                    ChildModelInfo rightWeapon = _master.ClientCharacter.GetChildModelInfo(1);
                    ChildModelInfo rightWeaponInfo = new ChildModelInfo
                    {
                        Model = rightWeapon.Model,
                        AttachBone = rightWeapon.AttachBone,
                        Position = rightWeapon.Position,
                        Rotation = rightWeapon.Rotation,
                        Scale = rightWeapon.Scale,
                        GFXPath = rightWeapon.GFXPath,
                        GFXAttachBone = rightWeapon.GFXAttachBone,
                    };

                    // Nothing is loaded unless at least one slot has a model path. When one does,
                    // the monster's common actions are replaced by the master's action names as
                    // mapped by GetCommonActionName.
                    if (!string.IsNullOrEmpty(leftWeaponInfo.Model) || !string.IsNullOrEmpty(rightWeaponInfo.Model))
                    {
                        CharacterData heroData = _master.ClientCharacter.GetCharacterData();
                        if (heroData != null)
                        {
                            string bornAction = heroData.BornAction;
                            string standAction = heroData.StandAction;
                            string moveAction = heroData.MoveAction;
                            string deadAction = heroData.DeadAction;
                            string reviveAction = heroData.ReviveAction;
                            string damageAction = heroData.DamageAction;

                            this.npc.GetCharacterData().BornAction = _master.ClientCharacter.GetCommonActionName(bornAction, true);
                            this.npc.GetCharacterData().StandAction = _master.ClientCharacter.GetCommonActionName(standAction, true);
                            this.npc.GetCharacterData().MoveAction = _master.ClientCharacter.GetCommonActionName(moveAction, true);
                            this.npc.GetCharacterData().DeadAction = _master.ClientCharacter.GetCommonActionName(deadAction, true);
                            this.npc.GetCharacterData().ReviveAction = _master.ClientCharacter.GetCommonActionName(reviveAction, true);
                            this.npc.GetCharacterData().DamageAction = _master.ClientCharacter.GetCommonActionName(damageAction, true);
                        }

                        this.npc.LoadWeapon(leftWeaponInfo, rightWeaponInfo);
                    }
                }
            }
        }

        /// <summary>
        /// For health, the maximum's basic and absolute parts are scaled and the relative part is
        /// copied unchanged. The current value becomes the scaled maximum, so the summon starts
        /// full. Example: MaxBasic 200, Max 250 and rate 0.4 give MaxBasic 80 and Value 100.
        /// </summary>
        private void _InheritAttribute(RangeAttributeVariable dest, RangeAttributeVariable src, float rate)
        {
            if (!Mathf.Approximately(0, rate))
            {
                dest.MaxBasic = src.MaxBasic * rate;
                dest.MaxAbsolute = src.MaxAbsolute * rate;
                dest.MaxRelative = src.MaxRelative;
                dest.Value = src.Max * rate;
            }
        }

        /// <summary>
        /// The basic and absolute parts scale by rate, and the relative part is copied as is. A
        /// rate near zero leaves dest unchanged.
        /// </summary>
        private void _InheritAttribute(AttributeVariable dest, AttributeVariable src, float rate)
        {
            if (!Mathf.Approximately(0, rate))
            {
                dest.Basic = src.Basic * rate;
                dest.Absolute = src.Absolute * rate;
                dest.Relative = src.Relative;
            }
        }

        /// <summary>
        /// Refreshes the snapshot only while the master and its character exist; after that, the
        /// last snapshot stays as it was.
        /// </summary>
        private void _UpdateMasterInheritAttr(bool updateImmediate)
        {
            if (_master != null && _master.ClientCharacter != null)
            {
                _masterInheritAttr.CopyFrom(_master);
            }
        }

        /// <summary>
        /// Created in the constructor and replaced nowhere in this class.
        /// </summary>
        private MasterInheritAttr _masterInheritAttr;

        private BattleStageUnit _master;

        /// <summary>
        /// Set after Suicide so that it is not called again.
        /// </summary>
        private bool _killed;
    }
}
