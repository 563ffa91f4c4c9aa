using System.Collections.Generic;
using Unique;
using UnityEngine;
using Lua;

namespace Client.Character
{
    /// <summary>
    /// Plain data holder for one character's combat numbers, elements, skill lists and action
    /// paths. Most fields are AttributeVariable so buffs can adjust them; the constructor arguments
    /// are the starting values.
    /// </summary>
    [Wrappable]
    public class CharacterData
    {
        #region ID AND CAMP
        ///ID
        public int ID;

        ///Camp, that if the skills travelling by hit from one objects to others.
        public Unique.Skill.EffectCampType Camp;
        #endregion
		
        #region RENDER
        ///MODEL SCALE
        public AttributeVariable ModelScale = new AttributeVariable(1.0f);
		#endregion

        #region BASE ATTRIBUTES
        ///HEALTH POINT
        public RangeAttributeVariable HealthPoint = new RangeAttributeVariable(0.0f, 100.0f, 100.0f);

        ///MAGIC POINT
        public RangeAttributeVariable MagicPoint = new RangeAttributeVariable(0.0f, 100.0f, 0.0f);

        ///ATTACK POINT
        public AttributeVariable AttackPoint = new AttributeVariable(10.0f, 1.0f);

        ///PHYSICS DEFENSE
        public AttributeVariable ArmorPoint = new AttributeVariable(10.0f, 1.0f);

        ///CRITICAL HIT CHANCE
        public AttributeVariable CriticalHitChance = new AttributeVariable(1.0f, 0.0f);

        ///CRITICAL HIT DAMAGE RATE
        public AttributeVariable CriticalHitDamage = new AttributeVariable(1.0f);


        ///BLOCK CHANCE, that the rate to take damage which will cause damage decreasing.
        public AttributeVariable BlockChance = new AttributeVariable(1.0f, 0.0f);

        ///BLOCK DAMAGE REDUCTION RATE, rate of damage reduction by being blocked, while at least damage is 1.
        public AttributeVariable BlockDamage = new AttributeVariable(1.0f);

        ///MODEL MOVEMENT SPEED
        public float ModelMoveSpeed = 4.0f;

        ///REAL MOVEMENT SPEED, that can be adjusted by skills.
        public AttributeVariable RealMoveSpeed = new AttributeVariable(6.5f);

        ///ESCAPE SPEED, the real moving speed increasing rate while the role is excaping in range of MovingSpeed * [0.5, +infinity).
        public AttributeVariable EscapeSpeedRate = new AttributeVariable(1.0f, 0.5f);


        ///ATTACK SPEED, the speed to excute the skill.
        public AttributeVariable AttackSpeed = new AttributeVariable(1.0f);

        ///SKILL COST, the rate of skill cost by affecting items.
        public AttributeVariable SkillCostRate = new AttributeVariable(1.0f);

        ///SKILL COOL SPEED, the speed to cool skill
        public AttributeVariable SkillCoolSpeed = new AttributeVariable(1.0f);

        ///RESTORE HEALTH POINT
        public AttributeVariable RestoreHealth = new AttributeVariable(0.0f);

        ///RESTORE MAGIC
        public AttributeVariable RestoreMagic = new AttributeVariable(0.0f);

        ///ATTACK RESTORE HEALTH
        public AttributeVariable AttackRestoreHealth = new AttributeVariable(0.0f);

        ///ATTACK RESTORE MAGIC POINT
        public AttributeVariable AttackRestoreMagic = new AttributeVariable(0.0f);

        ///ATTACK RESTORE HEALTH RATE
        public AttributeVariable AttackRestoreHealthRate = new AttributeVariable(1.0f, 0.0f);

        ///DAMAGE BONUS
        public AttributeVariable DamageBonus = new AttributeVariable(1.0f, 0.0f);

        ///DAMAGE REDUCTION
        public AttributeVariable DamageReduction = new AttributeVariable(1.0f, 0.0f);

        ///TOTAL DAMGAE BONUS
        public AttributeVariable TotalDamageBonus = new AttributeVariable(1.0f, 0.0f);
        
        ///TOTAL DAMAGE REDUCTION
        public AttributeVariable TotalDamageReduction = new AttributeVariable(1.0f, 0.0f);

        ///ARMOR DAMAGE REDUCTION, the role will subtract [DamageValue * ArmorDamageReduction * ArmorPoint (capped to 0)] from damage value when being hurt.
        public AttributeVariable ArmorDamageReduction = new AttributeVariable(0.0f, 1.0f);
		
        
        ///Attack Point Percent
        public AttributeVariable AttackPointPercent = new AttributeVariable(0.0f, 1.0f);

        ///Max HealthPoint Percent
        public AttributeVariable MaxHealthPointPercent = new AttributeVariable(0.0f, 1.0f);

        ///Armor Point Percent
        public AttributeVariable ArmorPointPercent = new AttributeVariable(0.0f, 1.0f);

        ///Critical Hit Chance
        public AttributeVariable CriticalHitChanceRatingPercent = new AttributeVariable(0.0f, 1.0f);

        ///Critical Hit Damage
        public AttributeVariable CriticalHitDamageRatingPercent = new AttributeVariable(0.0f, 1.0f);

        ///Attack Speed
        public AttributeVariable AttackSpeedRatingPercent = new AttributeVariable(0.0f, 1.0f);

        ///Attack Point
        public AttributeVariable AttackPointRatingPercent = new AttributeVariable(0.0f, 1.0f);

        ///CriticalHitChanceRating
        public AttributeVariable CriticalHitChanceRating = new AttributeVariable(0.0f, 1.0f);

        ///CriticalHitDamageRating
        public AttributeVariable CriticalHitDamageRating = new AttributeVariable(0.0f, 1.0f);

        ///BlockChanceRating
        public AttributeVariable BlockChanceRating = new AttributeVariable(0.0f, 1.0f);

        ///BlockDamageRating
        public AttributeVariable BlockDamageRating = new AttributeVariable(0.0f, 1.0f);

        ///AttackSpeedRating
        public AttributeVariable AttackSpeedRating = new AttributeVariable(0.0f, 1.0f);

        ///SkillCostRateRating
        public AttributeVariable SkillCostRateRating = new AttributeVariable(0.0f, 1.0f);

        ///SkillCoolSpeedRating
        public AttributeVariable SkillCoolSpeedRating = new AttributeVariable(0.0f, 1.0f);

        ///AttackPointRating
        public AttributeVariable AttackPointRating = new AttributeVariable(0.0f, 1.0f);

        ///AttackRestoreHealthRating
        public AttributeVariable AttackRestoreHealthRating = new AttributeVariable(0.0f, 1.0f);

        ///VIEW FIELD RADIUS, culling the objects out of the field.
        public AttributeVariable ViewFieldRadius = new AttributeVariable(3.0f, 1.0f);

        ///VIEW FIELD DEGREE, culling the objects out of the field.
        public AttributeVariable ViewFieldDegree = new AttributeVariable(1.0f, 1.0f);

        ///CHASE FIELD RADIUS, maximum distance to the object to be chased.
        public AttributeVariable ChaseFiledRadius = new AttributeVariable(10.0f, 1.0f);

        ///PHYSICS RADIUS, the boundary could not overlapped by any other physcis objects.
        public AttributeVariable PhysicsRadius = new AttributeVariable(0.5f, 1.0f);
        #endregion

        #region ELEMENT ATTIRBUTES
        /// the element type of the role.
        public ElementType MainElement = ElementType.Ice;

        /// the ice element. 
        public AttributeVariable IceElement = new AttributeVariable(0.0f);

        /// the fire element. 
        public AttributeVariable FireElement = new AttributeVariable(0.0f);

        /// the thunder element.
        public AttributeVariable ThunderElement = new AttributeVariable(0.0f);

        ///ATTACK POINT
        public RandomAttributeVariable WeaponAttackPoint = new RandomAttributeVariable(0.0f, 0.0f);
		#endregion
		
        #region STATUS EFFECT
        /// POSTURE INDEX
        public int PoseIndex = 0;

        ///STATUS EFFECT FLAGS
        public Dictionary<int, int> StatusEffect = new Dictionary<int, int>();

        // immune effect IDs
        public Dictionary<int, int> EffectResistances = new Dictionary<int, int>();
		#endregion

        ///MARK STATUS
        public Dictionary<string, int> MarkStatus = new Dictionary<string, int>();

        #region AI DATA
        ///IDLE TIME, 
        public AttributeVariable IdleTime = new AttributeVariable(0.0f, 1.0f);

        #endregion


        #region PET FIGHT SYSTEM COMBINE SKILL
        /// <summary>
        /// Combined pet skill id; zero is the default when no combined skill is set.
        /// </summary>
        public int PetCombineSkillId = 0;

        /// <summary>
        /// Level paired with PetCombineSkillId.
        /// </summary>
        public int PetCombineSkillLevel = 0;
        #endregion

        #region SKILL SECTIONS
        /// <summary>
        /// Skill id lists stay null until assigned, so readers must check for null before using
        /// them.
        /// </summary>
        public int[] SpecialSkillList = null;
        /// <summary>
        /// Ids of inherited skills. Each entry lines up by index with InheritSkillLevelList.
        /// </summary>
        public int[] InheritSkillList = null;
        /// <summary>
        /// Levels for InheritSkillList, matched by index, so both arrays must be the same length.
        /// </summary>
        public int[] InheritSkillLevelList = null;

        ///SKILL SECTIONS, containing the skill id for each attack.
        public int[] AttackSections = null;

        ///SKILL SECTION LEVEL
        public int AttackSectionLevel = 0;
        #endregion

        #region ACTIONS
        ///BORN ACTION
        public string BornAction = ResourceLibrary.GetCommonActionPath(CommonActionType.Born);

        ///STAND ACTION
        public string StandAction = ResourceLibrary.GetCommonActionPath(CommonActionType.Stand);

        /// MOVE ACTION
        public string MoveAction = ResourceLibrary.GetCommonActionPath(CommonActionType.Move);

        ///DEAD ACTION
        public string DeadAction = ResourceLibrary.GetCommonActionPath(CommonActionType.Die);

        /// REVIVE ACTION
        public string ReviveAction = ResourceLibrary.GetCommonActionPath(CommonActionType.Revive);

        /// DAMAGE ACTION
        public string DamageAction = ResourceLibrary.GetCommonActionPath(CommonActionType.Damage);

        /// FISHING START ACTION
        public string FishingStartAction = ResourceLibrary.GetCommonActionPath(CommonActionType.FishingStart);

        /// FISHING STAND ACTION
        public string FishingStandAction = ResourceLibrary.GetCommonActionPath(CommonActionType.FishingStand);

        /// FISHING END ACTION
        public string FishingEndAction = ResourceLibrary.GetCommonActionPath(CommonActionType.FishingEnd);

        /// Cast Bomb ACTION
        public string CastBombAction = ResourceLibrary.GetCommonActionPath(CommonActionType.CastBombStand);
        
        #endregion

        #region SPECIAL 
        /// DEAD TIME, that the time from hp is 0 to real dead.
        public float DeadTime = 1.0f;

        /// REVIVE TIME, that the time from real dead to revive.
        public float ReviveTime = 3.0f;

        ///INVINCIBLE
        public bool Invincible = false;

        ///CAST SKILL FREELY, can cast skill without catering the skill auto distance.
        public bool CastSkillFreely = false;
        #endregion
		
        
        #region INHEIRATE PASSIVE SKILL LIST
        /// <summary>
        /// Groups the four inherited passive skill arrays. The instance is created only when at
        /// least one array has entries, so a null reference means nothing was inherited.
        /// </summary>
        class InheiratePassiveSkillList
        {
            /// <summary>
            /// Any of these arrays may be null or empty even when the holder exists, because only
            /// one of the four needs entries.
            /// </summary>
            public int[] passiveSkills = null;
            public int[] equipmentPassiveSkills = null;
            public int[] spellPassiveSkills = null;
            public int[] transPassiveSkills = null;
        }

        /// <summary>
        /// Stays null until SetInheiratePassiveSkillList receives a non-empty array.
        /// IsInheritedPassivSkills reports on this field.
        /// </summary>
        InheiratePassiveSkillList _inheritPassiveSkillList = null;

        /// <summary>
        /// Stores the four inherited passive skill arrays by reference, without copying them. When
        /// all four are null or empty the call changes nothing, so an earlier set of lists is kept
        /// rather than cleared.
        /// </summary>
        public void SetInheiratePassiveSkillList(int[] skills, 
                                                int[] equipmentSkills, 
                                                int[] spellSkills, 
                                                int[] transSkills)
        {
            // Quick exit when every argument is null. The next check also covers this case.
            if (skills == null && equipmentSkills == null && spellSkills == null && transSkills == null)
                return;
            // All arrays empty or null counts as no inheritance, so the holder is never created
            // just for empty input.
            if ((skills == null || skills.Length == 0) &&
                (equipmentSkills == null || equipmentSkills.Length == 0) &&
                (spellSkills == null || spellSkills.Length == 0) &&
                (transSkills == null || transSkills.Length == 0))
                return;
            // The holder is reused on later calls and all four arrays are overwritten, including
            // with null.
            if (null == _inheritPassiveSkillList)
                _inheritPassiveSkillList = new InheiratePassiveSkillList();
            // This array is stored as given, so later changes by the caller show up here.
            _inheritPassiveSkillList.passiveSkills = skills;
            _inheritPassiveSkillList.equipmentPassiveSkills = equipmentSkills;
            _inheritPassiveSkillList.spellPassiveSkills = spellSkills;
            _inheritPassiveSkillList.transPassiveSkills = transSkills;
        }
        #endregion


        #region INHEIRATE PASSIVE SKILL LIST INTERFACE
        /// <summary>
        /// True once any non-empty inherited passive list has been set. There is no path back to
        /// false.
        /// </summary>
        public bool IsInheritedPassivSkills
        {
            get
            {
                return null != _inheritPassiveSkillList;
            }
        }

        /// <summary>
        /// Returns null both when nothing was inherited and when this one list was passed as null.
        /// </summary>
        public int[] InheritPassiveSkills
        {
            get
            {
                if(null != _inheritPassiveSkillList)
                    return _inheritPassiveSkillList.passiveSkills;
                return null;
            }
        }

        /// <summary>
        /// Null when nothing was inherited or when no equipment list was passed.
        /// </summary>
        public int[] InheritEquipmentPassiveSkills
        {
            get
            {
                if (null != _inheritPassiveSkillList)
                    return _inheritPassiveSkillList.equipmentPassiveSkills;
                return null;
            }
        }

        /// <summary>
        /// Null when nothing was inherited or when no spell list was passed.
        /// </summary>
        public int[] InheritSpellPassiveSkills
        {
            get
            {
                if (null != _inheritPassiveSkillList)
                    return _inheritPassiveSkillList.spellPassiveSkills;
                return null;
            }
        }

        /// <summary>
        /// Null when nothing was inherited or when no trans list was passed.
        /// </summary>
        public int[] InheritTransPassiveSkills
        {
            get
            {
                if (null != _inheritPassiveSkillList)
                    return _inheritPassiveSkillList.transPassiveSkills;
                return null;
            }
        }
        #endregion
    }
}
