/*
 * Turns an NPC template into a live monster and keeps its attributes, skills and life cycle in
 * step with the current stage. Initialisation applies the template through _UpdateNpcByTemplate,
 * which sets the NPC's data, skills and AI. It also subscribes _OnNpcDataRebuild, which adds stage
 * element stats, inherited skills and inherited passive skills each time the character data is
 * rebuilt. _OnCharacterDataBuilt redefines attack, armor and HP for the stage mode the template
 * selects. It then applies, once each, any pending continued-battle snapshot and any pending
 * transformation snapshot. Transformation swaps the template and stores that snapshot. Each tick
 * moves a monster back to its spawn point when it loses ground contact, reports death, fires the
 * killer's passive skills and destroys the unit once its character has disappeared.
 */
using System.Collections.Generic;

using Client.AIEngine;
using Client.Character;
using Client.GameEvent;
using Client.Stages;
using UnityEngine;
using Unique.StageUnits;

namespace Client.StageUnits
{
    /// <summary>
    /// NPCTemplate always resolves the initial template ID, while npc.TemplateData and
    /// DetailMonsterType follow the current, possibly transformed, template. Members that read
    /// NPCTemplate therefore ignore transformation.
    /// </summary>
    [Lua.Wrappable]
    public class Monster : BattleStageUnit
    {		
		#region Public Methods
        /// <summary>
        /// Returns true without doing anything when the requested template is already shown: the
        /// initial ID while untransformed (_transformedNpcTemplate &lt;= 0), or the current
        /// transformed ID. Example: initial 100, untransformed, request 100 is a no-op. Request 200
        /// records 200 and runs the helper with forward=true, and a second request for 200 is then
        /// a no-op.
        /// </summary>
        public bool DoSelfTransformation(MonsterTransformArgument arg)
        {
            if (_transformedNpcTemplate <= 0 && arg.npcTemplateID == _initialTemplateID)
            {
                global::Console.Warning.WriteLine("The monster transform itself to it's init appearance.");
				//它变身自己的初始形态。
                return true;
            }

            if ( _transformedNpcTemplate > 0 && arg.npcTemplateID == _transformedNpcTemplate)
            {
                global::Console.Warning.WriteLine("The monster transform itself to it's init appearance.");
                return true;
            }

            _transformedNpcTemplate = arg.npcTemplateID;
			return _TransformationHelper(arg, true);
        }

        /// <summary>
        /// A _transformedNpcTemplate of -1 means untransformed, so undoing then only logs.
        /// Otherwise the field is cleared and the caller's argument is overwritten with the initial
        /// template ID before the helper runs with forward=false.
        /// </summary>
        public bool UndoSelfTransformation(MonsterTransformArgument arg)
        {
            if (_transformedNpcTemplate <= 0)
            {
                global::Console.Warning.WriteLine("The monster never transform itself.");
				//它从没变身。
                return true;
            }
            _transformedNpcTemplate = -1;
            arg.npcTemplateID = _initialTemplateID;

			return _TransformationHelper(arg, false);
        }
		#endregion
		
		#region Internal Methods
		/// <summary>
		/// Depth-first search. At each level root.Find is tried before recursing into each child in
		/// turn, so the first match found is returned. Returns null when no descendant matches.
		/// </summary>
		private Transform _RecursiveFind(Transform root, string name)
		{			
			Transform t = root.Find(name);
			if (t != null)
			return t;
				
			foreach (Transform child in root)
			{
				t = _RecursiveFind(child, name);
				if (t != null)
					return t;				
			}
			return null;
		}
		
		/// <summary>
		/// Searches from the _Root object's transform; returns null while _Root is unset.
		/// </summary>
		public Transform GetBoneByName(string name)
		{
			if (_Root != null)
				return _RecursiveFind(_Root.transform, name);
			return null;
		}
		#endregion
		
		#region StageUnit Methods

		/// <summary>
		/// The order matters. Base initialisation comes first, and the descriptor must be a
		/// MonsterDescriptor. The initial ID is stored before _UpdateNpcByTemplate loads template
		/// data, skills and AI, and only then is the model loaded. Born runs only when the template
		/// names an asset bundle.
		/// </summary>
		protected override void _InitialseImpl(Unique.StageUnits.StageUnitDescriptor desc_)
		{
			base._InitialseImpl(desc_);
			MonsterDescriptor desc = desc_ as MonsterDescriptor;
			_initialTemplateID = desc.npcTemplateID;
			_UpdateNpcByTemplate(_initialTemplateID);
			npc.LoadModel();

            if ( !string.IsNullOrEmpty(npc.TemplateData.present.AssetsBundle) )
            {
                npc.Born();
            }

			Sleep = true;
			// This subscription drives _OnNpcDataRebuild; _DestroyImpl removes it.
			npc.OnRebuildCharacterData += _OnNpcDataRebuild;
		}
		
		protected override void _DestroyImpl()
		{
			// Unsubscribes before base teardown so a rebuild during destruction no longer reaches
			// this unit.
			npc.OnRebuildCharacterData -= _OnNpcDataRebuild;
			base._DestroyImpl();
		}
		#endregion
		
		#region Monster Methods

		public override float TitleHeight { 
			get
			{
				// Reads the current template, so a transformed monster uses the new form's title
				// height; falls back to base when no NPC or template data exists.
				return npc != null && npc.TemplateData != null ?
					npc.TemplateData.attribute.TitleHeight :
					base.TitleHeight;
			}
		}

		#endregion

		#region protected Methods

		protected override Vector3 _FixPositionByPhysics(ref Vector3 pos)
		{
			// Flags come from the initial template; a static NPC passes false to the physics fix.
			if (NPCTemplate.present.AutoFixPosition)
			{
				return _FixPositionByPhysicsImpl(ref pos, !NPCTemplate.present.IsStatic);
			}
			else
			{
				return pos;
			}		
		}	

		protected override Quaternion _FixRotationByPhysics(ref Quaternion rotation)
		{
			if (NPCTemplate.present.AutoFixRotation)
			{
				return base._FixRotationByPhysics(ref rotation);
			}
			else
			{
				return rotation;
			}
		}

		/// <summary>
		/// The character is fetched from NPCManager by the descriptor's characterID rather than
		/// created here.
		/// </summary>
		protected override Character.Character _GetCharacterInstance(BattleStageUnitDescriptor desc)
		{
			return NPCManager.Instance.GetNPC(desc.characterID);
		}

		/// <summary>
		/// Three phases run in order: ground-loss recovery for alive Monster/BOSS types, death
		/// detection, then destruction once the dead character has disappeared.
		/// </summary>
		protected override void _TickImpl(float deltaTime)
		{
			base._TickImpl(deltaTime);			
			
            if (!_dead)
            {
                if (npc.TemplateData.attribute.MonsterType == Metadata.MonsterType.Monster ||
                    npc.TemplateData.attribute.MonsterType == Metadata.MonsterType.BOSS)
                {
                    // No CollidedBelow flag from the last move means the monster is not standing
                    // on anything; touching ground resets the counter in the else branch.
                    if ((ClientCharacter.LastCollisionFlags & CollisionFlags.CollidedBelow) == CollisionFlags.None)
                    {
                        // Each tick without ground adds deltaTime to the counter built with 8;
                        // when Increase returns true, one recovery step is taken and the counter
                        // is reset.
                        if (_voidCounter.Increase(deltaTime))
                        {
                            // Post-decrement allows two repositions: 2>0 (now 1), 1>0 (now 0),
                            // then 0>0 fails and the third firing calls Suicide.
                            if (_voidFixCount-- > 0) // 只能放下2次
                            {
                                var desc = base.Descriptor as BattleStageUnitDescriptor;
                                if (desc.autoFixTransform)
                                {
                                    // Recovery moves the unit back to the descriptor's stored
                                    // spawn position and rotation, passed through the physics
                                    // fixes, and only when autoFixTransform is set.
                                    Vector3 pos = this._FixPositionByPhysics(ref desc.position);
                                    Quaternion rotation = this._FixRotationByPhysics(ref desc.rotation);
                                    base.SetPosition(pos);
                                    base.SetRotation(rotation);
                                }
                            }
                            else
                            {
                                this.Suicide();
                            }

                            _voidCounter.Reset();
                        }
                    }
                    else
                    {
                        _voidCounter.Reset();
                    }
                }
            }
			
			if (!_dead)
			{
				// Death is reported only while GameStageUnitManager exists; otherwise _dead stays
				// false and the check repeats next tick. Setting _dead makes MonsterDead run at
				// most once.
				if (ClientCharacter.IsDead() || ClientCharacter.IsDisapper())
				{
					if (GameStageUnitManager.Instance != null)
					{
                        // Kill passive skills fire only for a real death, not when the character
                        // merely disappeared.
                        if (!_dead && ClientCharacter.IsDead())
                        {
                            _TriggerPassiveSkill();
                        }
                        
						GameStageUnitManager.Instance.MonsterDead(this);
						_dead = true;
					}
				}
            }

            // This can run in the same tick that _dead was set, so a character already dead and
            // disappeared is destroyed immediately.
            if (_dead && ClientCharacter.IsDisapper())
            {
                ClientStageUnitManager.Instance.DestroyStageUnit(this);
            }	
		}

        void _TriggerPassiveSkill()
        {
            // The killer is the stage unit of the NPC's last attacker. When that unit has a
            // master, only a PlayerUnit master is credited (child kill). Without a master, the
            // killer itself is credited if it is a PlayerUnit (self kill). Any other case triggers
            // nothing.
            Unique.StageUnits.StageUnit killer = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(npc.GetLastAttackerID());
            if (killer != null)
            {
                Unique.StageUnits.StageUnit master = killer.GetMaster();
                if (master != null)
                {
                    PlayerUnit unit = master as PlayerUnit;
                    if (unit != null)
                    {
                        var player = unit.player;
                        if (player != null)
                        {
                            // The player is both source and target, with an empty DamageInfo;
                            // SelfOrChildKillMonster fires in both branches.
                            player.DoTriggerPassiveSkill(player, Unique.Skill.PassiveSkillTriggerTiming.ChildKillMonster, default(Unique.Skill.DamageInfo));
                            player.DoTriggerPassiveSkill(player, Unique.Skill.PassiveSkillTriggerTiming.SelfOrChildKillMonster, default(Unique.Skill.DamageInfo));
                        }
                    }
                }
                else
                {
                    PlayerUnit unit = killer as PlayerUnit;
                    if (unit != null)
                    {
                        var player = unit.player;
                        if (player != null)
                        {
                            player.DoTriggerPassiveSkill(player, Unique.Skill.PassiveSkillTriggerTiming.SelfKillMonster, default(Unique.Skill.DamageInfo));
                            player.DoTriggerPassiveSkill(player, Unique.Skill.PassiveSkillTriggerTiming.SelfOrChildKillMonster, default(Unique.Skill.DamageInfo));
                        }
                    }
                }
            }
        }

        protected override void _OnBeforeDie()
        {
			// Death skills are skipped entirely when the manager forces monsters to die.
			if ( !ClientStageUnitManager.Instance.MonsterMustDie )
			{
				// Candidates come from the initial template's DeadSkills_Before plus an optional
				// MonsterDeadSkillTemplate keyed by the same template ID.
				_CollectDeadSkills(_s_weightGroup, NPCTemplate.attribute.DeadSkills_Before);
				
				var tpl = Metadata.MetadataManager.Instance.GetTemplate(typeof(Metadata.MonsterDeadSkillTemplate),  NPCTemplate.id) as Metadata.MonsterDeadSkillTemplate;
				if (tpl != null)
				{
					_CollectDeadSkills(_s_weightGroup, tpl.deadskills);
				}
				
				// _s_weightGroup is static and shared by every monster, so it is filled and
				// cleared within this one call; the pooled entries are returned through
				// WeightSkillID.Recycle.
				if (_s_weightGroup.HasElement())
				{
					for (var groups = _s_weightGroup.GetGroupEnumerator(); groups.MoveNext();)
					{
						// One skill per group identifier is cast: the entry the group returns for
						// that identifier, provided its skill ID is positive.
						int identifier = groups.Current;
						WeightSkillID data = _s_weightGroup.Get(identifier) as WeightSkillID;
						if ( ClientCharacter != null && data != null && data.skillID > 0 )
						{
							// The skill processor is reset before each cast so every death skill
							// is created and cast directly, one after another.
							ClientCharacter.ResetSkillProcessor();
							ClientCharacter.CreateSkill(data.skillID);
							ClientCharacter.CastSkillDirectly(data.skillID);
						}
					}
					
					_s_weightGroup.Clear(WeightSkillID.Recycle);
				}
			}
			
			base._OnBeforeDie();
		}

		protected override void _OnCharacterDataBuilt()
        {
			base._OnCharacterDataBuilt();
            
            // Order matters because each step overwrites the previous one. Stage-mode attributes
            // are set first, then the continued-battle HP/MP snapshot, then the transformation
            // snapshot, whose HP rules win last.
            _UpdateStageDynamicAttribute();
			
			_OnRestoreFromContinuesBattle(npc.GetCharacterData());
			_OnRestoreFromTransformed(npc);
		}

        private void _UpdateStageDynamicAttribute()
        {
            // Selected by the initial template's mapWorkshopAttr; any type not listed leaves
            // attack, armor and HP as built.
            switch (NPCTemplate.mapWorkshopAttr.dynamicAttributeType)
            {
                case Metadata.DynamicAttributeEnableType.EnableMapworkshopAttribute:
                        RedefineMapWorkshopAttribute();
                        break;
                case Metadata.DynamicAttributeEnableType.EnableTowerBattleBaseAttribute:
                        RedefineTowerBattleBaseAttribute();
                        break;
                case Metadata.DynamicAttributeEnableType.EnableTeamBattleAttribute:
                        RedefineTeamBattleAttribute();
                        break;
                case Metadata.DynamicAttributeEnableType.EnableExpeditionAttribute:
                        RedefineExpeditionAttribute();
                        break;
                case Metadata.DynamicAttributeEnableType.EnableMapWorkTowerAttribute:
                        RedefineMapWorkTowerAttribute();
                        break;
                case Metadata.DynamicAttributeEnableType.EnableDailyActivityAttribute:
                        RedefineDailyActivityAttribute();
                        break;
            }
        }

        void _ApplyStageElementAttribute()
        {			
			// Nothing is applied without a current client stage. A non-zero main_element on the
			// stage template sets the NPC's element values first.
			if ( GameStageManager.Instance.CurrentClientStage != null )
			{				
				var tpl = GameStageManager.Instance.CurrentClientStage.ClientStageTemplate;
				if ( tpl != null && tpl.main_element != 0 )
				{
					npc.SetElement(
					    (ElementType)tpl.main_element,
					    tpl.ice,
					    tpl.fire,
					    tpl.lightning
					    );
				}
				
				if (Game.IsWinmainMode() )
				{
					// In winmain mode the current battle type picks one Lua-driven element stat
					// helper; other types add nothing.
					if (Game.Instance.CurrentBattleType == 200 ||
					    Game.Instance.CurrentBattleType == 201 ||
					    Game.Instance.CurrentBattleType == 202)
					{
						_AddExpeditionElementStat();
					}
					else if (Game.Instance.CurrentBattleType == 12)
					{
						_AddWorldBossElementStat();
					}
					else if (Game.Instance.CurrentBattleType == 500)
					{
						_AddFamElementStat();
					}
					else if (Game.Instance.CurrentBattleType == 400)
					{
						_AddTeamPetBattleElementStat();
					}
				}
			}
		}

		/// <summary>
		/// Runs on every character data rebuild: element stats, then the built notification, then
		/// inherited skills, then inherited passive skills. The parameter shadows the npc property
		/// and is not read.
		/// </summary>
		protected void _OnNpcDataRebuild(Character.Character npc)
		{
            _ApplyStageElementAttribute();
			_NotifyCharacterDataBuilt();
			_LoadInheritSkill();
			_StartInheritPassiveSkill();
		}

        void RedefineMapWorkTowerAttribute()
        {
            // Keyed by the current stage level; with no storey template, neither attributes nor
            // elements change.
            Metadata.MapTowerStoreyTemplate tpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.MapTowerStoreyTemplate>(ClientStageManager.Instance.CurrentLevel);
            if ( tpl == null)
            {
                return;
            }
            
			if ( GameStageManager.Instance.CurrentStageType == ClientStageType.MapTower )
			{
				float attack = tpl.attack;
				float armor = tpl.armor;
				float hp = tpl.hp;
				
				bool inTeamMode = false;
				// Team mode stays false unless each step resolves: the helper function, the table
				// it returns, and that table's IsInTeamMode function, which yields the flag.
				LuaInterface.LuaFunction lf = Lua.LuaManager.Instance.GetLuaFunction("Script.UI.MapTowerHelper");
				if ( lf != null )
				{
					var r = lf.CallFunc("IsInTeamMode");
					LuaInterface.LuaTable luaTable = r.GetObject() as LuaInterface.LuaTable;
					if ( luaTable != null )
					{
						var func = luaTable.GetFunction("IsInTeamMode");
						if ( func != null )
						{
							inTeamMode = func.CallFunc().GetBoolean(false);
						}
					}
				}
				
				if ( inTeamMode )
				{
					// Team multipliers scale the base values before the template multipliers are
					// applied. Example: attack 100 and mapworkTeamAttack 1.5 give 150.
					Metadata.ClientConfig config = Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>(false);
					attack *= config.mapworkTeamAttack;
					armor *= config.mapworkTeamArmor;
					hp *= config.mapworkTeamHp;					
				}
				
				_RedefineDynamicAttribute(attack, armor, hp);
			}
            else if(GameStageManager.Instance.CurrentStageType == ClientStageType.EnterRaidMultiBoss)
            {
                float attack = tpl.attack;
                float armor = tpl.armor;
                float hp = tpl.hp;
                _RedefineDynamicAttribute( attack, armor, hp);

                // Fixed affixes replace the affix lists only for an NPC that allows affixes and
                // when the storey lists any; their skills are then created.
                if (npc.TemplateData.attribute.AffixCount > 0 && true == tpl.fixedAffixes.Length > 0)
                {
                    List<int> skillIDs = new List<int>();
                    List<int> affixIDs = new List<int>();
                    foreach(var affixID in tpl.fixedAffixes)
                    {
                        Metadata.AffixTemplate affixTpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.AffixTemplate>(affixID);
                        affixIDs.Add(affixID);
                        skillIDs.Add(affixTpl.skillID);
                    }

                    AffixSkillList = skillIDs.ToArray();
                    AffixIDs = affixIDs.ToArray();
                    _LoadSkillHepler(AffixSkillList);
                }
            }

            // The storey's element override applies in any stage type once the template was found.
            if (tpl.elements_main_element > 0)
            {
                npc.SetElement((ElementType)tpl.elements_main_element, tpl.elements_ice, tpl.elements_fire, tpl.elements_lightning);
            }
        }

        void RedefineDailyActivityAttribute()
        {
            // Keyed by the current stage level; a missing template only logs.
            Metadata.DailyActivityDataTemplate tpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.DailyActivityDataTemplate>(ClientStageManager.Instance.CurrentLevel);
            if ( tpl == null )
            {
                Console.Error.WriteLine("[error]Invalid monster level("+ClientStageManager.Instance.CurrentLevel);
                return;
            }

            Character.Player hostPlayer = PlayerManager.Instance.GetHostPlayer();
            int roleLevel = hostPlayer.Level;

            // The first data row whose playerLevel equals the host player's level is used; with no
            // match, attributes stay as built.
            foreach (Metadata.DailyActivityDataTemplate.DailyActivityDataItem item in tpl.dataItems)
            {
                if (item.playerLevel == roleLevel)
                {
                    _RedefineDynamicAttribute( item.attack, item.armor, item.hp);
                    break;
                }
            }
        }

        void RedefineExpeditionAttribute()
        {
            // Base values come from the map workshop row for the current level, then the
            // expedition template for the stage index scales them. Example: a redefined attack of
            // 300 with expeTpl.attack 1.2 becomes 360.
            var tpl = Metadata.MetadataManager.Instance.GetConfig<Metadata.MapWorkshopConfig>(false);
            var mapWorkshopDataItem = tpl.GetMapWorkshopDataItem(ClientStageManager.Instance.CurrentLevel);
            float attack = mapWorkshopDataItem.attack;
            float armor = mapWorkshopDataItem.armor;
            float hp = mapWorkshopDataItem.hp;
            _RedefineDynamicAttribute(attack, armor, hp);

            int playerStageIndex = GameStageManager.Instance.GetNamedCounter(GameStageManager.NamedCounter.ExpeditionStageIndex);
            Metadata.ExpeditionDataTemplate expeTpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.ExpeditionDataTemplate>(playerStageIndex);
            // Without an expedition template only a warning is logged, and the unscaled base
            // values remain.
            if ( expeTpl == null )
            {
                global::Console.Warning.WriteLine("无效的远征进度："+playerStageIndex);
                return;
            }

            _ScaleDynamicAttribute(expeTpl.attack,expeTpl.armor,expeTpl.hp);
        }

        void RedefineTeamBattleAttribute()
        {
            Metadata.TeamBattleDataTemplate tpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.TeamBattleDataTemplate>(ClientStageManager.Instance.CurrentLevel);
            if ( tpl == null )
            {
                Console.Error.WriteLine("[error]Invalid monster level("+ClientStageManager.Instance.CurrentLevel);
                return;
            }
            _RedefineDynamicAttribute( tpl.attack, tpl.armor, tpl.hp);
            // Besides attributes, team battle also sets the NPC level from the template.
            npc.Level = tpl.monsterLevel;
        }

        void RedefineTowerBattleBaseAttribute()
        {
            Metadata.TowerBattleBaseTemplate tpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.TowerBattleBaseTemplate>(ClientStageManager.Instance.CurrentLevel);
            if ( tpl == null )
            {
                Console.Error.WriteLine("[error]Invalid monster level("+ClientStageManager.Instance.CurrentLevel);
                return;
            }
            _RedefineDynamicAttribute(tpl.attack, tpl.armor, tpl.hp);

            // The tower template may override elements and, as in the storey case, supply affixes
            // that replace the random ones.
            if (tpl.elements_main_element > 0)
            {
                npc.SetElement((ElementType)tpl.elements_main_element, tpl.elements_ice, tpl.elements_fire, tpl.elements_lightning);
            }

            if (npc.TemplateData.attribute.AffixCount > 0 && true == tpl.affixes.Length > 0)
            {
                List<int> skillIDs = new List<int>();
                List<int> affixIDs = new List<int>();
                foreach(var affixID in tpl.affixes)
                {
                    Metadata.AffixTemplate affixTpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.AffixTemplate>(affixID);
                    affixIDs.Add(affixID);
                    skillIDs.Add(affixTpl.skillID);
                }

                AffixSkillList = skillIDs.ToArray();
                AffixIDs = affixIDs.ToArray();
                _LoadSkillHepler(AffixSkillList);
            }
        }

        void RedefineMapWorkshopAttribute()
        {
            var tpl = Metadata.MetadataManager.Instance.GetConfig<Metadata.MapWorkshopConfig>(false);
            var mapWorkshopDataItem = tpl.GetMapWorkshopDataItem(ClientStageManager.Instance.CurrentLevel);
            float attack = mapWorkshopDataItem.attack;
            float armor = mapWorkshopDataItem.armor;
            float hp = mapWorkshopDataItem.hp;

            _RedefineDynamicAttribute(attack, armor, hp);
        }

        /// <summary>
        /// Basic attack and armor become the given value times the initial template's strength and
        /// tendency multipliers, with relative 1 and absolute 0. HP gets min 0 and max = value =
        /// the scaled figure, so the monster starts at full health. Example: hp 1000, strength 1.2,
        /// tendency 0.5 give 600/600.
        /// </summary>
        void _RedefineDynamicAttribute(float attack, float armor, float hp)
        {
            var attrTpl = NPCTemplate.mapWorkshopAttr;
            CharacterData data = npc.GetCharacterData();

            data.AttackPoint.Redefine(attack * attrTpl.strengthAttackMultiplier * attrTpl.tendencyAttackMultiplier, 1, 0);
            data.ArmorPoint.Redefine(armor * attrTpl.strengthArmorMultiplier * attrTpl.tendencyArmorMultiplier, 1, 0);

            float clonedHpBasic = hp * attrTpl.strengthHpMultiplier * attrTpl.tendencyHpMultiplier;
            data.HealthPoint.Redefine(0, clonedHpBasic, clonedHpBasic, 1, 0, 1, 0);
        }
        
		/// <summary>
		/// Scales the current effective values rather than the basics and resets modifiers to 1 and
		/// 0; HP is again set full at the scaled value.
		/// </summary>
		void _ScaleDynamicAttribute(float attack, float armor, float hp)
		{
			CharacterData data = npc.GetCharacterData();
			
			data.AttackPoint.Redefine(data.AttackPoint.Value*attack, 1, 0);
            data.ArmorPoint.Redefine(data.ArmorPoint.Value*armor, 1, 0);

            float clonedHpBasic = data.HealthPoint.Value * hp;
            data.HealthPoint.Redefine(0, clonedHpBasic, clonedHpBasic, 1, 0, 1, 0);
		}
		
		void _AddFamElementStat()
		{
			// The helper table's function is read as the level. Entries 2 and 1 of the returned
			// data are offset and element type; they arrive as Lua numbers (double) and are
			// truncated to int.
			LuaInterface.LuaFunction lf = Lua.LuaManager.Instance.GetLuaFunction("Script.UI.MapTowerHelper");
			var r = lf.CallFunc("IsInTeamMode");
			LuaInterface.LuaTable luaTable = r.GetObject() as LuaInterface.LuaTable;
			
			LuaInterface.LuaFunction func = luaTable.GetFunction("GetRegulationLevelData");
			if ( func == null )
				return;
			
			var ret = func.CallFunc(luaTable);
			LuaInterface.LuaTable data = ret.GetObject() as LuaInterface.LuaTable;
			if ( data == null )
				return;
			
			var mapTowerResult = lf.CallFunc("IsInTeamMode");
			LuaInterface.LuaTable mapTowerHelper = mapTowerResult.GetObject() as LuaInterface.LuaTable;
			int level = mapTowerHelper.GetFunction("IsInTeamMode").CallFunc().GetInt32();
			int offset = (int)(double)data[2];
			int elementType = (int)(double)data[1];
			this._AddElementStat(level, offset, elementType);
		}
		
		void _AddTeamPetBattleElementStat()
		{
			// The stage table's GetType result is passed as the offset and GetNPCCurrentLvl as the
			// element type; the level comes from the helper table's function. It returns early
			// only when either stage function is missing.
			LuaInterface.LuaTable luaTable = Lua.LuaManager.Instance.GetLuaTable("Script.UI.UITeamPetBattleManager");
			LuaInterface.LuaTable stage = luaTable.GetFunction("GetUIStage").CallFunc().GetObject() as LuaInterface.LuaTable;
			
			LuaInterface.LuaFunction getType = stage.GetFunction("GetType");
			LuaInterface.LuaFunction getNPCCurrentLvl = stage.GetFunction("GetNPCCurrentLvl");
			
			if ( getType == null || getNPCCurrentLvl == null )
				return;
			
			var mapTowerFunc = Lua.LuaManager.Instance.GetLuaFunction("Script.UI.MapTowerHelper");
			
			LuaInterface.LuaTable mapTowerHelper = mapTowerFunc.CallFunc("IsInTeamMode").GetObject() as LuaInterface.LuaTable;
			int currentLvl = mapTowerHelper.GetFunction("IsInTeamMode").CallFunc().GetInt32();
			
			int offset = getType.CallFunc( stage ).GetInt32();
			int elementType = getNPCCurrentLvl.CallFunc( stage ).GetInt32();
			
			this._AddElementStat(currentLvl, offset, elementType);
		}
		
		void _AddExpeditionElementStat()
		{
			// Each Lua lookup is null-checked before use. GetInitialNPCLvl gives the level,
			// GetType the offset and GetNPCCurrentLvl the element type.
			LuaInterface.LuaTable luaTable = Lua.LuaManager.Instance.GetLuaTable("Script.UI.UITeamPetBattleManager");
			var func = luaTable == null ? null : luaTable.GetFunction("GetUIStage");
			if ( func == null )
				return;
			
			LuaInterface.LuaTable ret = func.CallFunc().GetObject() as LuaInterface.LuaTable;
			if ( ret == null )
				return;
			
			LuaInterface.LuaFunction GetInitialNPCLvl = ret.GetFunction("GetInitialNPCLvl");
			LuaInterface.LuaFunction getType = ret.GetFunction("GetType");
			LuaInterface.LuaFunction getNPCCurrentLvl = ret.GetFunction("GetNPCCurrentLvl");
			
			int initNpcLvl = GetInitialNPCLvl.CallFunc( ret ).GetInt32();
			
			int offset = getType.CallFunc( ret ).GetInt32();
			int lvl = getNPCCurrentLvl.CallFunc( ret ).GetInt32();
			
			this._AddElementStat(initNpcLvl, offset, lvl);
		}
		
		void _AddWorldBossElementStat()
		{
			LuaInterface.LuaTable luaTable = Lua.LuaManager.Instance.GetLuaTable("Script.UI.UITeamPetBattleManager");
			LuaInterface.LuaTable stage = luaTable.GetFunction("GetUIStage").CallFunc().GetObject() as LuaInterface.LuaTable;

            LuaInterface.LuaFunction getBossID = stage.GetFunction("GetBossID");
            // Applies only to the unit whose ObjectData.id matches the stage's boss ID; the level
            // used is the host player's level.
            if(getBossID.CallFunc().GetInt32() != ObjectData.id)
            {
                return;
            }

			LuaInterface.LuaFunction getType = stage.GetFunction("GetType");
			LuaInterface.LuaFunction getNPCCurrentLvl = stage.GetFunction("GetNPCCurrentLvl");
			
            int currentLvl = Client.Character.PlayerManager.Instance.GetHostPlayer().Level;
			int offset = getType.CallFunc( stage ).GetInt32();
			int elementType = getNPCCurrentLvl.CallFunc( stage ).GetInt32();
			
			this._AddElementStat(currentLvl, offset, elementType);	
		}

		void _AddElementStat(int level, int offset, int elementType)
		{
			// An element type of 0 changes nothing, not even MainElement.
			if ( elementType == 0 )
				return;
			
			// Example: level 30 with offset 5 gives 25. With table rows (20:15), (25:18), (30:22),
			// the scan stops at 30 and the stat becomes max(10, 18) = 18.
			level -= offset;
			int stat = 10;
			Metadata.TemplateTable eleTab = Metadata.MetadataManager.Instance.GetTemplateTable<Metadata.ElementUpgradeTemplate>(false);
			// The scan stops at the first row above the level, so it expects the table to
			// enumerate in ascending requireRoleLevel. Only rows exactly at the level can raise
			// the default of 10.
			foreach ( var kv in eleTab )
			{
				var eleTpl = kv.Value as Metadata.ElementUpgradeTemplate;
				if ( eleTpl.requireRoleLevel > level)
					break;
				
				if (eleTpl.requireRoleLevel == level)
				{
					stat = Mathf.Max(stat, eleTpl.statValue);
				}
			}
			
			npc.MainElement = (ElementType)elementType;
			// Element types other than ice, fire and thunder set MainElement but add no stat.
			switch( (ElementType)elementType )
			{
			    case ElementType.IceElement:
				    npc.GetCharacterData().IceElement.Basic += stat;
					break;
			    case ElementType.FireElement:
				    npc.GetCharacterData().FireElement.Basic += stat;
					break;
			    case ElementType.ThunderElement:
				    npc.GetCharacterData().ThunderElement.Basic += stat;
					break;
			}
		}

		void _BuildCategorizedSkillList()
		{
			// Only runs for a unit with inherited skills whose master is a PlayerUnit with a
			// player. The list is cleared only after these checks, so an early return keeps
			// earlier contents.
			if ( this.InheritSkillList == null || this.InheritSkillList.Length == 0 )
			{
				return;
			}

			var master = this.GetMaster();
			if (master == null || !(master is PlayerUnit) )
			{
				return;
			}

			var playerUnit = master as PlayerUnit;
			if (playerUnit.player == null)
			{
				return;
			}

			var careerType = playerUnit.player.Career;

			_categorizedSkillList.Clear();
			var tpl = Metadata.MetadataManager.Instance.GetConfig<Metadata.SkillCategoryConfig>(false);
			foreach (var skillID in this.InheritSkillList )
			{
				// Non-positive IDs are skipped; each remaining skill gets the category and
				// priority that the skill config gives for the master's career.
				if (skillID <= 0)
				{
					continue;
				}

				_categorizedSkillList.Add(
					new CategorizedSkill
					{
						skillID = skillID,
						typeCategory = tpl.GetPlayerSkillCategory(careerType, skillID),
						priority = tpl.GetPlayerSkillPriority(careerType, skillID)
					}
				);
			}
		}

		protected void _LoadInheritSkill()
		{
			InheritSkillList = npc.GetCharacterData().InheritSkillList;
            // Levels are matched to skills by index.
            _LoadSkillHepler(InheritSkillList, npc.GetCharacterData().InheritSkillLevelList);

			_BuildCategorizedSkillList();
		}
		
		protected void _StartInheritPassiveSkill()
		{
			var data = npc.GetCharacterData();
			// Nothing is inherited unless the character data marks passive skills as inherited.
			if ( data == null || !data.IsInheritedPassivSkills)
				return;
			
			/// 在变形状态下就不使用玩家已有的被动技能
			if ( !ClientCharacter.IsTransformating() || !ClientCharacter.TransIgnoreOtherPassiveSkill() )
			{
				// Professional, equipment and spell passives are created with their own source and
				// started immediately.
				int[] passives = data.InheritPassiveSkills;
				int[] equipments = data.InheritEquipmentPassiveSkills;
				int[] spells = data.InheritSpellPassiveSkills;
				
				int passiveCount = passives.Length;
				
				for ( int i = 0; i < passiveCount; ++i )
				{
					int passiveID = passives[i];
					ClientCharacter.CreatePassiveSkill( passiveID, Unique.Skill.PassiveCreateSource.Professional );
					ClientCharacter.StartPassiveSkill(passiveID);
				}
				
				passiveCount = equipments.Length;
				for ( int i = 0; i < passiveCount; ++i )
				{
					int passiveID = equipments[i];
					ClientCharacter.CreatePassiveSkill( passiveID, Unique.Skill.PassiveCreateSource.Equipment );
					ClientCharacter.StartPassiveSkill(passiveID);
				}
				
				passiveCount = spells.Length;
				for ( int i = 0; i < passiveCount; ++i )
				{
					int passiveID = spells[i];
					ClientCharacter.CreatePassiveSkill( passiveID, Unique.Skill.PassiveCreateSource.Spell );
					ClientCharacter.StartPassiveSkill(passiveID);
				}
			}
			
			// Transformation passives are added whenever transforming, whether or not the other
			// passives were skipped.
			if ( ClientCharacter.IsTransformating() )
			{
				int[] trans = data.InheritTransPassiveSkills;
				int passiveCount = trans.Length;
				for ( int i = 0; i < passiveCount; ++ i )
				{
					int passiveID = trans[i];
					ClientCharacter.CreatePassiveSkill( passiveID, Unique.Skill.PassiveCreateSource.Effect );
					ClientCharacter.StartPassiveSkill(passiveID);
				}
			}
		}
		
		protected void _LoadSkill()
		{
			var tpl = npc.TemplateData;
			var attrTpl = tpl.attribute;
			// Special skills and attack sections load first, then the random affix skills.
			SpecialSkillList = attrTpl.SpecialSkillList;
            _LoadSkillHepler(SpecialSkillList);

            NormalSkillList = attrTpl.More.AttackSections;
			_LoadSkillHepler(NormalSkillList);

			int  affixCount = attrTpl.AffixCount;
            // In a map tower stage, the storey template's randomAffixesCount replaces the
            // template's affix count, but only when the template allows affixes.
            if (affixCount > 0 && GameStageManager.Instance.CurrentStageType == ClientStageType.MapTower)
            {
                var virTpl = Metadata.MetadataManager.Instance.GetTemplate<Metadata.MapTowerStoreyTemplate>(ClientStageManager.Instance.CurrentLevel);
                if (virTpl != null)
                {
                    affixCount = virTpl.randomAffixesCount;
                }
            }
			int[] affixIDs = null;
			// The affix manager returns the affix skill IDs and, through the out parameter, the
			// matching affix IDs, excluding the template's disabled affixes.
			AffixSkillList = AffixSkillManager.Instance.GetAffixSkills(affixCount, attrTpl.DisabledAffixIDs, out affixIDs);
			AffixIDs = affixIDs;
			_LoadSkillHepler(AffixSkillList);
		}
		
		protected void _LoadSkillHepler(int[] skills, int[] levels = null)
		{
			if ( skills != null)
			{
				for (int i = 0; i < skills.Length; ++i)
				{
					var skillID = skills[i];
	               // A missing or shorter levels array gives level 0. Example: skills [11,12,13]
	               // with levels [3,4] load at 3, 4 and 0. A failed skill is logged and loading
	               // continues.
	               var skillInst = this.ClientCharacter.CreateSkill(skillID, levels == null || i >= levels.Length ? 0 : levels[i]);
	                if (skillInst == null)
	                {
						global::Console.Error.WriteLine(
							"[ERROR]Cannot load skill: skillid={0}, descid={1}, objid={2}.",
							 skillID,
                            Descriptor.unitID,
                            ID);
	                }
				}
			}
		}
		
		protected override string _GetDisplayInfo()
		{
			// Template display info joined with the unit ID by "&".
			return this.npc.TemplateData.GetDisplayInfo() + "&" + ID;
		}

        Unique.AIEngine.SenserDescriptor[] _CreateDefaultSensers()
        {
            // One default senser, for received damage, bound to this unit's object data.
            var receiveDamageSensor = new ReceiveDamageSenserDescriptor(ObjectData);
            return new Unique.AIEngine.SenserDescriptor[1] {receiveDamageSensor};
        }
		
		bool _UpdateNpcByTemplate(int npcTemplateID)
		{
			// With no template the method logs, returns false and leaves the NPC unchanged.
			var npcTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.NPCTemplate>(npcTemplateID);
            if ( npcTemplate == null )
            {
                global::Console.Error.WriteLine(string.Format("Cannot find the npc template (templateid={0}).", npcTemplateID));
                return false;
            }
			
			// Template data must be assigned first, because the level, monster type, physics size,
			// _LoadSkill and LoadAI below all read it.
			npc.TemplateData = npcTemplate;

            npc.Level = npcTemplate.present.Level;

            DetailMonsterType = npc.TemplateData.attribute.MonsterType;

            // Difficulty gain is applied only when the stage has a difficulty template.
            Metadata.LevelDifficultyData difficult = ClientStageManager.Instance.GetLevelDifficultyTemplate();
            if (difficult != null)
            {
                Metadata.CharacterDataGain gainTemplate = difficult.GetGainData(npcTemplate);
                npc.GainData = gainTemplate;
            }
			
			npc.CharacterRadius = npc.TemplateData.present.PhysicsRadius;
			npc.CharacterHeight = npc.TemplateData.present.PhysicsHeight;
			
			_LoadSkill();
			LoadAI(npc.TemplateData.attribute.AI);
			return true;
		}
		
		protected override void _OnAggressiveChanged()
		{
			base._OnAggressiveChanged();
			
			// Aggression changes play an audio event only for bosses and affix monsters.
			if (this.DetailMonsterType == Metadata.MonsterType.BOSS 
			    || IsAffixMonster)
			{
                GameAudioController.Instance.PostStageAudioEvent(GameAudioController.GameAudioEvent.AffixAggressiveChanged,IsAggressive);
			}
		}
		
		private bool _TransformationHelper(MonsterTransformArgument arg, bool transform)
		{
			// The old type and attribute values are captured before the template swap, which
			// reloads the NPC's skills, AI and type.
			var oldMonsterType = DetailMonsterType;

			var oldHp = this.npc.GetCharacterData().HealthPoint;
			var oldAttack = this.npc.GetCharacterData().AttackPoint;
			var oldArmor = this.npc.GetCharacterData().ArmorPoint;
			
			if (this._UpdateNpcByTemplate(arg.npcTemplateID))
			{
				// Listeners hear about a monster type change immediately, and only when the type
				// really changed.
				if (oldMonsterType != this.DetailMonsterType)
				{
					GameEventManager.Instance.FireEvent(
						new MonsterTypeChangedEvent(ObjectData, oldMonsterType, this.DetailMonsterType),
					    GameEventManager.Usage.Immediate
						);
				}
				
				// The pending argument is applied and cleared by _OnRestoreFromTransformed during
				// the next character data build. A failed template update leaves no argument.
				_transformedAttrUpdateArg = new TransformedAttributeUpdateArgument();
				
				var p = _transformedAttrUpdateArg;
				p.forward = transform;
				
				p.ParticipateSkillProcessing = arg.participateSkillProcessing;
                p.KeepHpAttackArmor = arg.keepHpAttackArmor;
                p.KeepHpPercent = arg.keepHpPercent;
                p.KeepWeapon = arg.keepWeapon;
				
				_Assign(p.OldHp, oldHp);
                _Assign(p.OldHp, oldHp);
                _Assign(p.OldAttack, oldAttack);
                _Assign(p.OldArmor, oldArmor);
				return true;
			}
			return false;
		}

		private static void _CollectDeadSkills(Unique.WeightGroup group, Metadata.SkillID[] ids)
		{
			// Each SkillID becomes a pooled WeightSkillID in the group; a null group or array adds
			// nothing.
			if (group != null && ids != null)
			{
				for ( int i = 0; i < ids.Length; ++i )
				{
					var data = WeightSkillID.Create(ids[i].group, ids[i].weight, ids[i].skillID);
					group.Add(data);
				}
			}
		}
		#endregion
		
		#region Inner types
		/// <summary>
		/// HP/MP snapshot made by CreateRestoreArgument. Apply assigns the snapshot variables
		/// themselves to the character data.
		/// </summary>
		public class RestoreFromContinuesArgument
		{
			public RestoreFromContinuesArgument()
			{
				OldHp =  new Unique.RangeAttributeVariable(0,0,0,1,0,1,0);
				OldMp = new Unique.RangeAttributeVariable(0,0,0,1,0,1,0);
			}
			
			public Unique.RangeAttributeVariable OldHp;
            public Unique.RangeAttributeVariable OldMp;

            public void Apply(CharacterData data)
            {
                data.HealthPoint = OldHp;
                data.MagicPoint = OldMp;
            }
		}
		#endregion
		
		#region Public Properties
        /// <summary>
        /// Updated by _UpdateNpcByTemplate, so it follows transformation.
        /// </summary>
        public Metadata.MonsterType DetailMonsterType { get; private set; }

        public float FixedInteractRadiusSquared
        {
            get
            {
                // Only chest, interactive and Therion types get a radius. Others return negative
                // infinity, so no squared distance is ever <= it.
                if (DetailMonsterType != Metadata.MonsterType.Cheast
                    && DetailMonsterType != Metadata.MonsterType.Interactive
					&& DetailMonsterType != Metadata.MonsterType.Therion)
                    return float.NegativeInfinity;

                float r = npc.TemplateData.attribute.InteractiveRadius;
                return r * r;
            }
        }

        public override bool IsAffixMonster
        {
            get
            {
				// Uses the initial template, so transformation does not change it.
				return NPCTemplate.attribute.AffixCount > 0;
            }
        }
        public override bool IsBoss
        {
            get
            {
                return DetailMonsterType == Metadata.MonsterType.BOSS;
            }
        }
		public override bool IsBreakable
        {
			get 
			{
				return DetailMonsterType == Metadata.MonsterType.Breakable;
			}
        }
        public override bool IsCheast
        {
            get
            {
                return DetailMonsterType == Metadata.MonsterType.Cheast;
            }
        }
        public override bool IsInteractive
        {
            get
            {
                // Chests also count as interactive.
                return DetailMonsterType == Metadata.MonsterType.Interactive
					|| DetailMonsterType == Metadata.MonsterType.Therion 
					|| IsCheast;
            }
        }
		
		public override bool IsKurogo
		{
			get
			{
				return DetailMonsterType == Metadata.MonsterType.Kurogo;
			}
		}
		
        public override bool IsMonster
        {
            get
            {
                return DetailMonsterType == Metadata.MonsterType.Monster;
            }
        }
		
		public NPC npc
		{
		    get
		    {
		        // Null when the client character is not an NPC.
		        return _clientCharacter as NPC;
		    }
		}
		
		public Unique.Skill.EffectCampType Camp
		{
			get
			{
				return npc.GetCharacterData().Camp;
			}
		}

		public override int type
        {
			get
			{
                return StageUnitType.Monster;
			}
		}
		
		public Metadata.NPCTemplate NPCTemplate
		{
			get
			{
				// Looked up on every access from the initial template ID.
				return Metadata.MetadataManager.Instance.GetTemplate<Metadata.NPCTemplate>(_initialTemplateID);
			}
		}
		#endregion
		
		internal class TransformedAttributeUpdateArgument
		{
			#region Constructors
			public TransformedAttributeUpdateArgument()
			{
				OldHp =  new Unique.RangeAttributeVariable(0,0,0,1,0,1,0);
				OldAttack =  new Unique.AttributeVariable(0,1,0);
				OldArmor = new Unique.AttributeVariable(0,1,0);
			}
			#endregion
			
			#region Helper Vals
			/// <summary>
			/// True plays the transformation and false stops it; the choice is set from the
			/// helper's transform flag.
			/// </summary>
			public bool forward = true;

            /// <summary>
            /// 是否新的形态保留旧形态的百分比
            /// </summary>
            public bool KeepHpPercent = false;
            public bool KeepHpAttackArmor = false;
			public bool ParticipateSkillProcessing = false;
            public bool KeepWeapon = false;
			#endregion
			
			#region Helper Methods
			public void Apply(Client.Character.NPC who)
			{
				// Applies the form change first, then one of three HP rules in precedence order.
				if (forward)
				{
					who.Transform(KeepWeapon);
				}
				else
				{
					who.StopTransformation();
				}
				
				var data = who.GetCharacterData();
                if (KeepHpAttackArmor)
                {
                    // Restores HP, attack and armor exactly as they were before the change.
                    data.HealthPoint = OldHp;
                    data.AttackPoint = OldAttack;
                    data.ArmorPoint = OldArmor;
                }
                else if (KeepHpPercent)
				{
					// Keeps the HP ratio. Example: old 300/1000 with a new max of 2000 gives 600.
					data.HealthPoint.Value = this.OldHp.Value / this.OldHp.Max * data.HealthPoint.Max;
				}
				else
				{
					// Default: copies the old raw HP value into the new form.
					data.HealthPoint.Value = this.OldHp.Value;
				}
			}
			#endregion
			
			#region Helper Vals
            public Unique.RangeAttributeVariable OldHp;
            public Unique.AttributeVariable OldAttack;
            public Unique.AttributeVariable OldArmor;
			#endregion
		}

		public virtual RestoreFromContinuesArgument CreateRestoreArgument()
		{
            // Snapshots current HP and MP into fresh variables for a later
            // SetRestoreFromContinues.
            var data = this._clientCharacter.GetCharacterData();
            var arg = new RestoreFromContinuesArgument();
            _Assign(arg.OldHp, data.HealthPoint);
            _Assign(arg.OldMp, data.MagicPoint);

			return arg;
		}
		
		public void SetRestoreFromContinues(RestoreFromContinuesArgument arg)
		{
			// The stored snapshot is applied once, during the next character data build.
			this._restoreFromContinuesArgument = arg;
		}
		
		protected virtual void _OnRestoreFromTransformed(Character.NPC who)
		{
			if ( this._transformedAttrUpdateArg != null )
			{
				this._transformedAttrUpdateArg.Apply(who);
				// Cleared after use so later rebuilds do not apply the snapshot again.
				this._transformedAttrUpdateArg = null;
			}
		}

        protected virtual void _OnRestoreFromContinuesBattle(Client.Character.CharacterData data)
        {
			if ( this._restoreFromContinuesArgument != null )
			{
				this._restoreFromContinuesArgument.Apply(data);
				this._restoreFromContinuesArgument = null;
			}
		}

        public static void _Assign(Unique.RangeAttributeVariable dst, Unique.RangeAttributeVariable src)
        {
            // Copies every bound and modifier field of src into dst through Redefine.
            dst.Redefine(src.Min, src.Max, src.Value, src.MinRelative, src.MinAbsolute, src.MaxRelative, src.MaxAbsolute);
        }

        public static void _Assign(Unique.AttributeVariable dst, Unique.AttributeVariable src)
        {
            dst.Redefine(src.Basic, src.Relative, src.Absolute);
        }

        public static void _Assign(Unique.RandomAttributeVariable dst, Unique.RandomAttributeVariable src)
        {
            dst.Redefine(
                src.Min,
                src.Max,
                src.MinRelative,
                src.MinAbsolute,
                src.MaxRelative,
                src.MaxAbsolute
                );
        }
		
		/// <summary>
		/// Accumulates time without ground contact; see _TickImpl.
		/// </summary>
		private Unique.Counter _voidCounter = new Unique.Counter(8);
		/// <summary>
		/// Spawn-point repositions left before the monster kills itself.
		/// </summary>
		private int _voidFixCount = 2;
		
		/// <summary>
		/// Scratch group shared by all monsters; _OnBeforeDie clears it after use.
		/// </summary>
		private static Unique.WeightGroup _s_weightGroup = new Unique.WeightGroup();
		
		/// <summary>
		/// -1 means untransformed; otherwise it holds the template ID of the current transformed
		/// form.
		/// </summary>
		private int _transformedNpcTemplate = -1;
		private int _initialTemplateID = -1;
		private TransformedAttributeUpdateArgument _transformedAttrUpdateArg;
		private RestoreFromContinuesArgument _restoreFromContinuesArgument;
		private bool _dead = false;
    }    
}
