/*
 * Drives a player battle unit bound to a Player taken from PlayerManager. It reacts to that
 * player's data-rebuild and transformation events. On each character data build it runs optional
 * power matching against a level template, copies the skill lists, categorises the skills and
 * summons skill-linked servitors. Each tick it decides whether auto-fight must be switched off,
 * then ticks the base unit, its Pit of pets and the auto-fight tree. Death either follows the base
 * check or waits for GoDie, depending on the descriptor.
 */
using System;
using Unique;
using Metadata;
using Client.Character;
using Client.Stages;
using Client.BattleSync;
using Unique.StageUnits;
using Unique.ECS;
using Unique.Skill;
using Unique.AIEngine.Planners;

namespace Client.StageUnits
{
    [Lua.Wrappable]
    public class PlayerUnit : BattleStageUnit
    {
        /// <summary>
        /// Behaviour-tree ticker bound to this unit in _InitialseImpl. Its environment is ticked at
        /// the end of every _TickImpl, and it is unbound and cleared in Destroy.
        /// </summary>
        public TreeTicker autoFight = new TreeTicker();
    
        /// <summary>
        /// Created on each initialisation and nulled in Destroy, so it is null before
        /// _InitialseImpl and after Destroy.
        /// </summary>
        public CyberActionTicker cyberFight;

        /// <summary>
        /// Death request flag, consulted only when the descriptor sets manualDead. GoDie sets it;
        /// _OnDead and ImBack clear it.
        /// </summary>
        bool _goDie = false;
        static ClientConfig.SkillSubsidiaryServitor[] _skillSubsidiaryServitorDatas;


        public PlayerUnit()
        {
            // int.MinValue marks the auto-fight AI id as not yet resolved; _EnableAutoFight looks
            // it up by career on first use.
            kPlayerAI = int.MinValue;

            // The Pit is built in the constructor, so pit is non-null from construction on;
            // _InitialseImpl only calls Init on it.
            _pit = new Pit(this);
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc)
        {
            base._InitialseImpl(desc);

            // Each handler added here is removed in Destroy, so the two lists must be kept in step
            // when events are added.
            player.OnRebuildCharacterData += _OnPlayerDataRebuilt;
            player.OnTransformation += _OnPlayerTransformation;
            player.OnStopTransformation += _OnPlayerStopTransformation;

            player.SetDisappearable(((PlayerUnitDescriptor)desc).disappearable);

            cyberFight = new CyberActionTicker(this);
            autoFight.SetActor(this);

            _pit.Init();
            ResetPetAutoSwitch();
        }

        public override void Destroy()
        {
            // Teardown order: the pit first, then event removal and exiling the player, then
            // auto-fight off (which can load AI -1), then unbinding and clearing the tree, then
            // the cyber ticker, and base.Destroy last.
            _pit.Destroy();

            player.OnRebuildCharacterData -= _OnPlayerDataRebuilt;
            player.OnTransformation -= _OnPlayerTransformation;
            player.OnStopTransformation -= _OnPlayerStopTransformation;

            player.Exile();

            AutoFight = false;

            autoFight.SetActor(null);
            autoFight.Clear();
            
            cyberFight.Destroy();
            cyberFight = null;

            base.Destroy();
        }

        public virtual void ResetPetAutoSwitch()
        {
            if (pit != null)
                pit.AutoSwitch = true;
        }

        public override StageUnit GetPetByOrderType(PetOrderType type)
        {
            // Defaults to the index of the current pet. Any order type above Null is used directly
            // as the index, so an enum value of 2 selects pet 2.
            int petIndex = pit.GetPetIndex(pit.CurrentPetCharacterId);
            if (type > PetOrderType.Null)
                petIndex = (int)type;

            return pit.GetPetUnit(petIndex);
        }
        public PetUnit GetPetByTeam(int team, int index)
        {
            if (pit.IsPetExist(team, index))
                return pit.GetPetUnit(team, index);

            return null;
        }
        public override float TitleHeight
        {
            get
            {
                var playerInfo = player == null ? null : player.GetPlayerInfo();
                return playerInfo == null ? base.TitleHeight : playerInfo.TitleHeight;
            }
        }

        protected override Character.Character _GetCharacterInstance(BattleStageUnitDescriptor desc)
        {
            return PlayerManager.Instance.GetPlayer(desc.characterID);
        }

        protected override void _OnCharacterDataBuilt()
        {
            base._OnCharacterDataBuilt();

            if (_clientCharacter != null)
            {
                // Power matching runs before the skill lists are read, so the lists below pick up
                // the levels that _CalcalateSkillEquilibrium just set.
                _ApplyFCMatch();

                //格斗key相关技能

                int[] normalAttackArr = player.GetSkillList().GetEquippedNormalAttackSkills();
                NormalSkillList = new int[normalAttackArr.Length];
                // BlockCopy counts bytes, so the element count is multiplied by 4, the size of an
                // int. For example, 3 skills copy 12 bytes into the new array, leaving
                // NormalSkillList separate from normalAttackArr.
                System.Buffer.BlockCopy(normalAttackArr, 0, NormalSkillList, 0, normalAttackArr.Length * 4);
                NormalSkillLevel = player.GetSkillList().GetEquippedNormalAttackSkillLevel();

                int[] specialSkillArr = new int[]{
                    player.GetSkillList().GetEquippedProfessionalSkill(0),
                    player.GetSkillList().GetEquippedProfessionalSkill(1),
                    player.GetSkillList().GetEquippedProfessionalSkill(2)
                };
                SpecialSkillList = specialSkillArr;
                SpecialSkillLevelList = new int[]{
                    player.GetSkillList().GetEquippedProfessionalSkillLevel(0),
                    player.GetSkillList().GetEquippedProfessionalSkillLevel(1),
                    player.GetSkillList().GetEquippedProfessionalSkillLevel(2)
                };
                // AffixSkillList gets the same array instance as SpecialSkillList, so writing an
                // element through one changes the other.
                AffixSkillList = specialSkillArr;

                _clientCharacter.GetCharacterData().ViewFieldRadius.Redefine(99f, 1f, 0f);
                _clientCharacter.GetCharacterData().ViewFieldDegree.Redefine(1f, 1f, 0f);
            }

            _BuildCategorizedSkillList();
            _SummonServitors();
        }

        private void _ApplyFCMatch()
        {
            if (player != null)
            {
                var desc = Descriptor as PlayerUnitDescriptor;
                // None turns matching off. Otherwise fcMatchLevel picks the LevelFCMatchTemplate
                // whose fcmatch power is the comparison target, and a missing template also skips
                // matching.
                if (desc.fcMatchType == FCMatchType.None)
                    return;

                var playerPower = player.GetPlayerInfo().CombatPower;
                var levelMatch = MetadataManager.Instance.GetTemplate<LevelFCMatchTemplate>(desc.fcMatchLevel);
                if (levelMatch != null)
                {
                    var levelPower = levelMatch.fcmatch;

                    var execute = false;
                    // LowToAvg applies only below fcmatch and HighToAvg only above it. With
                    // fcmatch 1000, a player at 800 is matched under LowToAvg but not HighToAvg,
                    // and a player at exactly 1000 is matched only under AllToAvg.
                    switch (desc.fcMatchType)
                    {
                        case FCMatchType.LowToAvg:
                            execute = playerPower < levelPower;
                            break;
                        case FCMatchType.HighToAvg:
                            execute = playerPower > levelPower;
                            break;
                        case FCMatchType.AllToAvg:
                            execute = true;
                            break;
                    }
                    if (execute)
                    {
                        _CalculatePowerEquilibrium(levelMatch);
                        _CalcalateSkillEquilibrium(levelMatch);
                        _CalcalateElementEquilibrium(levelMatch);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites this unit's stats from the host player's stats. Each configured stat becomes
        /// roleCreatStat + rate * (hostValue - roleCreatStat), where the template derives rate from
        /// the power ratio and from whether this player is weaker than the host. Stat types not
        /// listed in stat_rates keep their values.
        /// </summary>
        protected void _CalculatePowerEquilibrium(LevelFCMatchTemplate levelFCMatch)
        {
            var hostPlayer = PlayerManager.Instance.GetHostPlayer();
            var hostPower = hostPlayer.GetPlayerInfo().CombatPower;
            var playerPower = player.GetPlayerInfo().CombatPower;

            // Ratio of this player's combat power to the host's; for example, 3000 against 2000
            // gives 1.5. It is then capped at maxPowerRateXY from ClientConfig.
            var Ratio = (float)playerPower / hostPower;

            {//数值上限检测
                float maxRatio = MetadataManager.Instance.GetConfig<ClientConfig>(false).maxPowerRateXY;
                if (Ratio > maxRatio)
                {
                    Console.WriteLine(string.Format("power ratio [{0}] exceed the max ratio [{1}]",Ratio,maxRatio));
                    Ratio = maxRatio;
                }
            }

            var statRates = MetadataManager.Instance.GetConfig<PowerEquilibriumConfig>(false).stat_rates;
            if (statRates == null)
                return;

            for (int i = 0; i < statRates.Count; i++)//武器攻击力要特别注意
            {
                var statRate = statRates[i];
                switch ((EquipStatType)statRate.stat_type)
                {
                    case EquipStatType.HealthPoint:
                        {
                            float healthPoint = hostPlayer.GetCharacterData().HealthPoint.Max;
                            // Example: roleCreatStat 100, a host maximum HP of 1000 and a rate of
                            // 0.5 give 100 + 0.5 * 900 = 550, which is passed twice to Redefine
                            // after a leading 0.
                            healthPoint = statRate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(Ratio, playerPower < hostPower) * (healthPoint - statRate.roleCreatStat);
                            ClientCharacter.GetCharacterData().HealthPoint.Redefine(0f, healthPoint, healthPoint);
                        }
                        break;
                    case EquipStatType.AttackPoint:
                        {

                            // Host attack is taken as basic attack plus the midpoint of weapon
                            // attack; basic 50 with weapon 20 to 40 gives 80. Weapon attack on
                            // this unit is then set to zero, and the host's relative and absolute
                            // parts are copied across.
                            float attackPoint = hostPlayer.GetCharacterData().AttackPoint.Basic + (hostPlayer.GetCharacterData().WeaponAttackPoint.Min + hostPlayer.GetCharacterData().WeaponAttackPoint.Max) / 2f;
                            attackPoint = statRate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(Ratio, playerPower < hostPower) * (attackPoint - statRate.roleCreatStat);
                            ClientCharacter.GetCharacterData().AttackPoint.Redefine(attackPoint, hostPlayer.GetCharacterData().AttackPoint.Relative, hostPlayer.GetCharacterData().AttackPoint.Absolute);
                            ClientCharacter.GetCharacterData().WeaponAttackPoint.Redefine(0f, 0f);
                        }

                        break;
                    case EquipStatType.ArmorPoint:
                        {
                            float armorPoint = hostPlayer.GetCharacterData().ArmorPoint.Basic;
                            armorPoint = statRate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(Ratio, playerPower < hostPower) * (armorPoint - statRate.roleCreatStat);
                            ClientCharacter.GetCharacterData().ArmorPoint.Redefine(armorPoint);
                        }

                        break;
                    case EquipStatType.CriticalHitChance:
                        {
                            float criticalHitChance = hostPlayer.GetCharacterData().CriticalHitChance.Basic;
                            criticalHitChance = statRate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(Ratio, playerPower < hostPower) * (criticalHitChance - statRate.roleCreatStat);
                            ClientCharacter.GetCharacterData().CriticalHitChance.Redefine(criticalHitChance);
                        }

                        break;
                    case EquipStatType.CriticalHitDamage:
                        {
                            float criticalHitDamage = hostPlayer.GetCharacterData().CriticalHitDamage.Basic;
                            criticalHitDamage = statRate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(Ratio, playerPower < hostPower) * (criticalHitDamage - statRate.roleCreatStat);
                            ClientCharacter.GetCharacterData().CriticalHitDamage.Redefine(criticalHitDamage);
                        }

                        break;

                    case EquipStatType.BlockChance:
                        {
                            float blockChance = hostPlayer.GetCharacterData().BlockChance.Basic;
                            blockChance = statRate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(Ratio, playerPower < hostPower) * (blockChance - statRate.roleCreatStat);
                            ClientCharacter.GetCharacterData().BlockChance.Redefine(blockChance);
                        }

                        break;
                    case EquipStatType.AttackSpeed:

                        float AttackSpeed = hostPlayer.GetCharacterData().AttackSpeed.Basic;
                        AttackSpeed = statRate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(Ratio, playerPower < hostPower) * (AttackSpeed - statRate.roleCreatStat);
                        // Speed is capped at 1.4 and the excess is moved into attack. A computed
                        // speed of 2.1 sets AttackPoint to 2.1 / 1.4 = 1.5 times its current basic
                        // value. That current value depends on whether the AttackPoint entry came
                        // earlier in stat_rates.
                        if (AttackSpeed > 1.4f)//攻速加上限的后伤害要与攻速补上来
                        {
                            var weaponAtk = ClientCharacter.GetCharacterData().AttackPoint.Basic;
                            var k = AttackSpeed / 1.4f * weaponAtk;
                            ClientCharacter.GetCharacterData().AttackPoint.Redefine(k);
                            ClientCharacter.GetCharacterData().AttackSpeed.Redefine(1.4f);
                        }
                        else
                            ClientCharacter.GetCharacterData().AttackSpeed.Redefine(AttackSpeed);

                        break;
                }
            }
        }
        /// <summary>
        /// Re-equips every equipped professional and weapon power skill in its own slot at the
        /// template's levels, then reloads the player's skills.
        /// </summary>
        protected virtual void _CalcalateSkillEquilibrium(LevelFCMatchTemplate levelFCMatch)
        {
            PlayerSkillList skillList = player.GetSkillList();
            var professSkills = skillList.GetEquippedProfessionalSkills();
            for (int i = 0; i < professSkills.Length; i++)
            {
                var skillID = professSkills[i];
                skillList.EquipProfessionalSkill(i, skillID, levelFCMatch.skillLevel);
            }

            var equipSkills = skillList.GetEquippedWeaponPowerSkills();
            for (int i = 0; i < equipSkills.Length; i++)
            {
                var skillID = equipSkills[i];
                skillList.EquipWeaponPowerSkill(i, skillID, levelFCMatch.equipSkillLevel);
            }
            player.ReloadSkill();
        }
        protected virtual void _CalcalateElementEquilibrium(LevelFCMatchTemplate levelFCMatch)
        {
            player.GetCharacterData().IceElement.Redefine(levelFCMatch.iceElement);
            player.GetCharacterData().FireElement.Redefine(levelFCMatch.fireElement);
            player.GetCharacterData().ThunderElement.Redefine(levelFCMatch.thunderElement);
        }

        protected virtual void _SummonServitors()
        {
            // A current stage whose template sets disableServitors suppresses all skill-linked
            // summons. If there is no stage manager, stage or template, summoning goes ahead.
            if (ClientStageManager.Instance != null && ClientStageManager.Instance.CurrentClientStage != null)
            {
				if (ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate != null){
					if(ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.disableServitors){
						return;
					}
				}

            }

            //==== Trigger: Summon the subsidiary which is charactered by Skill
            _SummonSkillSubsidiaryMonster();
        }

        private void _SummonSkillSubsidiaryMonster()
        {
            // Each config entry pairs a skill ID with an NPC template and is summoned only when
            // this unit has that skill, at the unit's current position and rotation.
            ClientConfig.SkillSubsidiaryServitor[] datas = _SkillSubsidiaryServitorDatas;
            for (var i = 0; i < datas.Length; ++i)
            {
                var skillID = datas[i].skillID;
                var skillLevel = 0;
                if (HasSkillID(skillID))
                {
                    var skill = this._clientCharacter.GetSkill(skillID, false);
                    var passiveSkill = this._clientCharacter.GetSkillProcessor().GetPassiveSkill(skillID);
                    if (skill != null)
                    {
                        skillID = skill.ID;
                        skillLevel = skill.Level;
                    }
                    // If both an active and a passive skill are found, the passive one's ID and
                    // level win because it is checked second. If neither is found, the config ID
                    // is used with level 0.
                    if (passiveSkill != null)
                    {
                        skillID = passiveSkill.ID;
                        skillLevel = passiveSkill.Level;
                    }

                    var templateID = datas[i].npcTemplateID;
                    ClientStageUnitManager.Instance.SummonSkillSubsidiaryMonster(templateID, ClientCharacter.ID, this.GetPosition(), this.GetRotation(), skillID, skillLevel);
                }
            }
        }

        void _OnPlayerDataRebuilt(Character.Character character)
        {
            _NotifyCharacterDataBuilt();
        }

        /// <summary>
        /// Entering or leaving a transformation switches between equipped and transformation
        /// skills, so the categorised list is rebuilt each time.
        /// </summary>
        void _OnPlayerTransformation(Player player)
        {
            _BuildCategorizedSkillList();
        }

        void _OnPlayerStopTransformation(Player player)
        {
            _BuildCategorizedSkillList();
        }

        void _BuildCategorizedSkillList()
        {
            int[] skillIDs = null;
            // Outside a transformation the list holds the three professional slots plus weapon
            // power slot 0; during one it holds the transformation skill set.
            if (!player.IsTransformating())
            {
                skillIDs = new int[]{
                player.GetSkillList().GetEquippedProfessionalSkill(0),
                player.GetSkillList().GetEquippedProfessionalSkill(1),
                player.GetSkillList().GetEquippedProfessionalSkill(2),
                player.GetSkillList().GetEquippedWeaponPowerSkill(0),
            };
            }
            else
            {
                skillIDs = player.GetSkillList().GetTransSkills();
            }
            _categorizedSkillList.Clear();

            SkillCategoryConfig cfg = MetadataManager.Instance.GetConfig<SkillCategoryConfig>(false);

            foreach (var skillID in skillIDs)
            {
                // IDs of 0 or below mark empty slots and are skipped; for example, [101, 0, 205,
                // -1] yields two entries, each categorised and prioritised per career.
                if (skillID <= 0)
                    continue;

                _categorizedSkillList.Add(new CategorizedSkill
                {
                    skillID = skillID,
                    typeCategory = cfg.GetPlayerSkillCategory(player.Career, skillID),
                    priority = cfg.GetPlayerSkillPriority(player.Career, skillID)
                });
            }
        }

        protected override void _TickImpl(float deltaTime)
        {
            // Auto-fight is forced off before the base tick when there is no AI template, when the
            // host player is steered by the virtual joystick, or while fishing. Nothing here turns
            // it back on.
            if (AITemplateID < 0)
            {
                AutoFight = false;
            }
            if (HostPlayerController.MovingByVirtualJoystick && HostPlayerController.GetHostPlayer() == player)
            {
                AutoFight = false;
            }

            if (player.IsFishing())
            {
                AutoFight = false;
            }
            base._TickImpl(deltaTime);

            // A disappeared character triggers destruction of this unit, yet the pit and
            // auto-fight ticks below still run in this same call.
            if (ClientCharacter.IsDisapper())
            {
                ClientStageUnitManager.Instance.DestroyStageUnit(this);
            }

            pit.Tick(deltaTime);

            autoFight.TickEnvironment(deltaTime);
        }

        protected override void _DestroyImpl()
        {
            // The character reference is dropped before the base teardown, so player is null from
            // here on.
            _clientCharacter = null;

            base._DestroyImpl();
        }

        protected override bool _CheckDead()
        {
            var desc = Descriptor as PlayerUnitDescriptor;
            // With manualDead the unit counts as dead only after GoDie, whatever the base check
            // says; otherwise the base rule decides.
            if (desc.manualDead)
            {
                return _goDie;
            }
            return base._CheckDead();
        }

        protected override void _OnDead()
        {
            // Clearing the flag here means each manual death needs its own GoDie call.
            _goDie = false;
            GameStageUnitManager.Instance.PlayerDying(this);
            base._OnDead();
        }

        public void GoDie()
        {
            _goDie = true;
        }

        protected override void _OnRevive()
        {
            GameStageUnitManager.Instance.PlayerRevive(this);
            base._OnRevive();
        }

        public void ImBack()
        {
            _goDie = false;
            ClientCharacter.Revive();
        }

        bool _autoFight;
        int kPlayerAI;
        public bool AutoFight
        {
            get { return _autoFight; }
            set
            {
                // Assigning the current value again does nothing, so the AI is only reloaded on a
                // real change.
                if (_autoFight != value)
                {
                    _EnableAutoFight(_autoFight = value);
                }
            }
        }

        private void _EnableAutoFight(bool enable)
        {
            // The career's auto-fight AI is looked up once and kept. An id of 0 or below makes the
            // toggle leave the loaded AI untouched; otherwise enabling loads that AI and disabling
            // loads -1.
            if (kPlayerAI == int.MinValue)
            {
                kPlayerAI = AIHelper.GetAutoFightAIByPlayerCareer(player.Career);
            }

            if (kPlayerAI <= 0)
                return;

            LoadAI(enable ? kPlayerAI : -1);
        }

        public virtual Player player
        {
            get { return this._clientCharacter as Player; }
        }

        public override int type
        {
            get { return (int)eStageUnitType.Player; }
        }
        private Pit _pit;
        private static Metadata.ClientConfig.SkillSubsidiaryServitor[] _SkillSubsidiaryServitorDatas
        {
            get
            {
                // Loaded lazily on first use and shared by every PlayerUnit; if the config holds a
                // null array, the lookup repeats on each access.
                if (_skillSubsidiaryServitorDatas == null)
                {
                    ClientConfig cfg = MetadataManager.Instance.GetConfig<ClientConfig>(false);
                    _skillSubsidiaryServitorDatas = cfg.skillSubsidiaryServitor;
                }

                return _skillSubsidiaryServitorDatas;
            }
        }

        public Pit pit
        {
            get { return _pit; }
        }
    }
}
