/*
 * Builds a combat NPC from an NPCTemplate. Assigning TemplateData or GainData rebuilds the
 * character data: template attributes are copied in, gain multipliers scale attack, armor and
 * health, and armor damage reduction is derived last. Loading a model also attaches the template
 * weapons, unless a summon-inherited template marks the weapon as inherited. Damage tints the
 * model red, and Tick clears the tint once a counter reset by each hit runs out.
 */
using UnityEngine;

using Unique;
using Unique.Scene;

using Lua;


using Metadata;

namespace Client.Character
{
    public class NPC : Character
    {
        /// <summary>
        /// Read through TemplateData; several members dereference it without a null check, so it
        /// must be set before they are used.
        /// </summary>
        protected NPCTemplate _templateData;
        /// <summary>
        /// Optional multipliers; null leaves the template attack, armor and health as they are.
        /// </summary>
        protected CharacterDataGain _gain = null;
        /// <summary>
        /// Times the red damage tint: Damage resets it and Tick feeds it deltaTime.
        /// </summary>
        private Counter _damageEmissionCounter;

        public NPC()
        {
            Camp = Unique.Skill.EffectCampType.Red;
            _damageEmissionCounter = new Counter(0.1f);
            // Starting exceeded makes IsNotExceed false, so Tick does not touch the emission until
            // the first Damage resets the counter.
            _damageEmissionCounter.Exceed();

            ModelEmission = Color.clear;
        }

        public int GetTemplateID()
        {
            // Throws if TemplateData is null.
            return TemplateData.id;
        }
        
        public override float GetVariableValue(string key)
        {
            return base.GetVariableValue(key);
        }
        
        protected override void _RebuildCharacterData()
        {
            if (_templateData != null)
            {
                CharacterData data = GetCharacterData();
                NPCAttributeData attribute = _templateData.attribute;

                data.HealthPoint.Redefine(0, attribute.HealthPointMax, attribute.HealthPointMax, 1f, 0, 1f, 0);
                data.MagicPoint.Redefine(0, attribute.More.MagicPointMax, attribute.More.MagicPointMax, 1f, 0, 1f, 0);
                data.AttackPoint.Redefine(attribute.AttackPoint, 1f, 0);
                data.ArmorPoint.Redefine(attribute.ArmorPoint, 1f, 0);
                data.CriticalHitChance.Redefine(attribute.More.CriticalHitChance, 1f, 0);
                data.CriticalHitDamage.Redefine(attribute.More.CriticalHitDamage, 1f, 0);
                data.ModelMoveSpeed = attribute.BaseMoveSpeed;
                data.RealMoveSpeed.Redefine(attribute.MoveSpeed, 1f, 0);
                data.EscapeSpeedRate.Redefine(1f, attribute.EscapeSpeedRate, 0);
                data.AttackSpeed.Redefine(attribute.AttackSpeed, 1f, 0);
                data.AttackRestoreHealth.Redefine(attribute.More.AttackRestoreHealth, 1f, 0);
                data.AttackRestoreMagic.Redefine(attribute.More.AttackRestoreMagic, 1f, 0);
                data.AttackRestoreHealthRate.Redefine(attribute.More.AttackRestoreHealthRate, 1f, 0);

                data.BornAction = _templateData.present.More.actions.BornAction;
                data.DeadTime = _templateData.present.More.DeadTime;
                data.StandAction = _templateData.present.More.actions.StandAction;
                data.MoveAction = _templateData.present.More.actions.MoveAction;
                data.DeadAction = _templateData.present.More.actions.DeadAction;
                data.DamageAction = _templateData.present.More.actions.DamageAction;
                data.ViewFieldDegree.Redefine(attribute.ViewFieldDegree, 1f, 0);
                data.ViewFieldRadius.Redefine(attribute.ViewFieldRadius, 1f, 0);
                data.ChaseFiledRadius.Redefine(attribute.ChaseDistance, 1f, 0);
                data.IdleTime.Redefine(attribute.IdleTime, 1f, 0);
                data.SpecialSkillList = attribute.SpecialSkillList;
                data.AttackSections = attribute.More.AttackSections;
                
                // Stats the template does not supply get fixed values on every rebuild.
                data.BlockChance.Redefine(0f, 1f, 0f);
                data.BlockDamage.Redefine(1f, 1f, 0f);
                data.SkillCostRate.Redefine(1f, 1f, 0f);
                data.SkillCoolSpeed.Redefine(1f, 1f, 0f);
                data.RestoreHealth.Redefine(0f, 1f, 0f);
                data.RestoreMagic.Redefine(0f, 1f, 0f);
                data.DamageBonus.Redefine(0f, 1f, 0f);
                data.DamageReduction.Redefine(0f, 1f, 0f);
                data.TotalDamageBonus.Redefine(0f, 1f, 0f);
                data.TotalDamageReduction.Redefine(0f, 1f, 0f);

                ModelScale = _templateData.present.Scale;
                // The template camp overrides the Red camp set in the constructor.
                Camp = (Unique.Skill.EffectCampType)_templateData.attribute.Camp;

                // The gain block overwrites the three stats set above: an AttackPoint of 100 with
                // atk 1.5 becomes 150, and a HealthPointMax of 2000 with hp 0.5 becomes 1000.
                if (_gain != null)
                {
                    data.AttackPoint.Redefine(attribute.AttackPoint * _gain.atk, 1f, 0);
                    data.ArmorPoint.Redefine(attribute.ArmorPoint * _gain.def, 1f, 0);
                    data.HealthPoint.Redefine(0, attribute.HealthPointMax * _gain.hp, attribute.HealthPointMax * _gain.hp, 1f, 0, 1f, 0);
                }

                for (int i = 0; i < _templateData.attribute.ResistanceEffectType.Length; ++i)
                {
                    int resistanceType = _templateData.attribute.ResistanceEffectType[i];
                    AddEffectResistance(resistanceType);
                }

                // Derived after the gain block so the reduction follows the scaled armor: armor 40
                // with def 2 gives 80.
                data.ArmorDamageReduction.Redefine(data.ArmorPoint.Value, 1f, 0);
            }

            // The base rebuild runs even when no template is set.
            base._RebuildCharacterData();
        }

        public Metadata.MonsterType MonsterType
        {
            get { return _templateData.attribute.MonsterType; }
        }

        public bool IsCollectable
        {
            get
            {
                // Every monster type except Cheast, Interactive and Kurogo counts as collectable.
                return TemplateData.attribute.MonsterType != MonsterType.Cheast
                    && TemplateData.attribute.MonsterType != MonsterType.Interactive
                    && TemplateData.attribute.MonsterType != MonsterType.Kurogo;
            }
        }

        public void LoadModel()
        {
            LoadModel(TemplateData.present.AssetsBundle);
            _LoadWeapon();
        }

        public void Transform(bool keepWeapon)
        {
            Transformation(TemplateData.present.AssetsBundle, float.PositiveInfinity, true, 0, false);
            _LoadWeapon();

        }

        private void _LoadWeapon()
        {
            // A missing attribute block or summon-inherited template falls through to loading the
            // template weapons; only InheritWeapon set to true skips them.
            if (TemplateData.attribute != null)
            {
                var summonInheritedTemplate = MetadataManager.Instance.GetTemplate<SummonInheritedTemplate>(
                    TemplateData.attribute.SummonInheritedTemplateID);
                if (summonInheritedTemplate != null)
                {
                    if (summonInheritedTemplate.InheritWeapon)
                        return;
                }
            }
            ChildModelInfo leftWeapon = new ChildModelInfo();
            {
                leftWeapon.Model = (string)TemplateData.present.More.leftWeapon.model;
                leftWeapon.AttachBone = TemplateData.present.More.leftWeapon.bornName;
                leftWeapon.Position = TemplateData.present.More.leftWeapon.offset;
                leftWeapon.Rotation = Quaternion.Euler(TemplateData.present.More.leftWeapon.rotate);
                leftWeapon.Scale = TemplateData.present.More.leftWeapon.scale;
                leftWeapon.GFXPath = string.Empty;
                leftWeapon.GFXAttachBone = string.Empty;
            }

            ChildModelInfo rightWeapon = new ChildModelInfo();
            {
                rightWeapon.Model = (string)TemplateData.present.More.rightWeapon.model;
                rightWeapon.AttachBone = TemplateData.present.More.rightWeapon.bornName;
                rightWeapon.Position = TemplateData.present.More.rightWeapon.offset;
                rightWeapon.Rotation = Quaternion.Euler(TemplateData.present.More.rightWeapon.rotate);
                rightWeapon.Scale = TemplateData.present.More.rightWeapon.scale;
                rightWeapon.GFXPath = string.Empty;
                rightWeapon.GFXAttachBone = string.Empty;
            }
            // Weapons load only if at least one hand names a model; both sides are passed together
            // even when one is empty.
            if (!string.IsNullOrEmpty(leftWeapon.Model) || !string.IsNullOrEmpty(rightWeapon.Model))
            {
                LoadWeapon(leftWeapon, rightWeapon);
            }
        }

        protected override bool _NeedClearTransformation()
        {
            return false;
        }

        public override int GetSkillParticipantType()
        {
            return 3; // NPC
        }

        public override void Tick(float deltaTime)
        {
			// The counter only advances while it is running; when Increase reports it has passed
			// its limit the tint is cleared, and it stays clear until the next hit.
			if(_damageEmissionCounter.IsNotExceed() && _damageEmissionCounter.Increase(deltaTime))
			{
                ModelEmission = Color.clear;
			}
            base.Tick(deltaTime);
        }
        
        public override void Damage(Unique.Skill.DamageInfo damageInfo)
        {
            base.Damage(damageInfo);
            // Half-alpha red marks the hit; resetting the counter restarts the timing, so
            // back-to-back hits keep the model red.
            ModelEmission = new Color(1, 0, 0, 0.5f);
            _damageEmissionCounter.Reset();
        }

        public NPCTemplate TemplateData
        {
            get
            {
                return _templateData;
            }
            set
            {
                // Assigning rebuilds character data at once; assigning null rebuilds without
                // template values.
                _templateData = value;
                RebuildCharacterData(false);
            }
        }
        
        public int Level { get; set; }
        
        public CharacterDataGain GainData
        {
            get
            {
                return _gain;
            }
            set
            {
                // Gain changes take effect immediately through a rebuild.
                _gain = value;
                RebuildCharacterData(false);
            }
        }

        public override Unique.Relationship GetRelationship()
        {
            return Unique.Relationship.NPC;
        }
    }
}
