/*
 * Extends the shared stage unit manager with client-side behavior: it builds concrete units from
 * descriptors, pairs each unit with a client character object, and keeps lists of units the host
 * player can interact with. Creation runs through the base CreateStageUnit, which calls the
 * overridden hooks: _BeforeNew registers the character, _AfterNew fires spawn events, and
 * _AfterAdd files the unit into an interaction list. _BeforeDestroy undoes all three. Each Tick
 * scans those lists in a fixed priority order to pick the host's interaction target. Static
 * helpers pack an object type and id into one character ID (type × 10000 + id) and unpack it
 * again, and static counters hand out IDs for summoned units.
 */
using System;
using System.Collections.Generic;
using Client.Character;
using Client.Stages;
using Metadata;
using Unique;
using Unique.Skill;
using Unique.StageUnits;
using UnityEngine;
using Client.AIEngine;
using Client.GameEvent;
using Client.BattleFSM;

namespace Client.StageUnits
{
	/// <summary>
	/// Registered as the process-wide StageUnitManager.Instance when constructed, so the static
	/// Instance property below only works after one has been created.
	/// </summary>
	public class ClientStageUnitManager : StageUnitManager
	{
		/// <summary>
		/// Static counters are shared by every manager instance and nothing here resets them, so
		/// IDs keep growing across stages; each getter returns the current value and then
		/// increments it.
		/// </summary>
		private static int _nextSummonID = 1;
		private static int _nextPetID = 1;
		private static int _nextPortalGateID = 1;
		private static int _nextHealthGlobeID = 1;
		private static int _nextPlayerID = 1;
		/// <summary>
		/// Summon IDs are offset by this value, so the first summon gets 5001. IsSummoned treats
		/// 5001..7000 as summoned.
		/// </summary>
		public static readonly int stageUnitIDMax = 5000;

		/// <summary>
		/// Lists of ObjectData keys, one per kind of interactive unit. _AfterAdd and
		/// _OnMonsterTypeChanged fill them, and _BeforeDestroy, MonsterDead and the _Remove helpers
		/// empty them. _UpdateInteractive only scans them.
		/// </summary>
		private List<ObjectData> _encounterODs = new List<ObjectData>();
		private List<ObjectData> _activeChest  = new List<ObjectData>();
		private List<ObjectData> _activeGadget = new List<ObjectData>();
		private List<ObjectData> _activeInteractiveNpc = new List<ObjectData>();
		private List<ObjectData> _activeTherion = new List<ObjectData>();
		private List<ObjectData> _fishPonds = new List<ObjectData>();

		/// <summary>
		/// One scanner per list above; each scanner is passed alongside its list to
		/// InteractiveUtility.FindInteractiveObject.
		/// </summary>
		private InteractiveScanner _encounterScanner  = new InteractiveEncounterScanner();
		private InteractiveScanner _gadgetScanner = new InteractiveGadgetScanner();
		private InteractiveScanner _chestScanner = new InteractiveChestScanner();
		private InteractiveScanner _interactiveNpcScanner = new InteractiveNpcScanner();
		private InteractiveScanner _interactiveTherionScanner = new InteractiveTherionScanner();
		private InteractiveScanner _fishingScanner = new FishingScanner();

		/// <summary>
		/// Registers a creation delegate for each concrete unit type, keyed by its descriptor type,
		/// so CreateStageUnit can build the right subclass from a descriptor. The five objects
		/// created first are discarded at once; any effect they have comes from their constructors.
		/// </summary>
		public ClientStageUnitManager()
		{
			new ClientEventType();
			new ClientSenserFactory();
			new ClientActionFactory();
			new ClientConditionFactory();
			new ClientSmallObjectCachedFactory();
			_factory.AddFactoryMethod<SummonedMonster, SummonedMonsterDescriptor>(delegate()
			{
				return new SummonedMonster();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<Monster, MonsterDescriptor>(delegate()
			{
				return new Monster();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<Gadget, GadgetDescriptor>(delegate()
			{
				return new Gadget();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<PetUnit, PetUnitDescriptor>(delegate()
			{
				return new PetUnit();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			// ReplaceFactoryMethod overrides a registration the base already holds for this
			// descriptor type, so wormhole descriptors produce the client subclass.
			_factory.ReplaceFactoryMethod<ClientWormholeUnit, WormholeUnitDescriptor>(delegate()
			{
				return new ClientWormholeUnit();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<PalletUnit, PalletUnitDescriptor>(delegate()
			{
				return new PalletUnit();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<PortalGate, PortalGateDescriptor>(delegate()
			{
				return new PortalGate();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<HostPlayerUnit, HostPlayerUnitDescriptor>(delegate()
			{
				return new HostPlayerUnit();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<HealthGlobe, HealthGlobeDescriptor>(delegate()
			{
				return new HealthGlobe();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<RareMonster, RareMonsterDescriptor>(delegate()
			{
				return new RareMonster();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

            _factory.AddFactoryMethod<EncounterUnit, EncounterDescriptor>(delegate()
            {
                return new EncounterUnit();
            }, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

            _factory.ReplaceFactoryMethod<GameStageProxy, Unique.StageUnits.StageProxyDescriptor>(delegate ()
            {
                return new GameStageProxy();
            }, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			_factory.AddFactoryMethod<SkillSubsidiaryMonster, SkillSubsidiaryMonsterDescriptor>(delegate()
			{
				return new SkillSubsidiaryMonster();
			}, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

            _factory.AddFactoryMethod<PlayerUnit, PlayerUnitDescriptor>(delegate ()
            {
                return new PlayerUnit();
            }, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

            _factory.AddFactoryMethod<EncounterPlayerUnit, EncounterPlayerUnitDescriptor>(delegate ()
            {
                return new EncounterPlayerUnit();
            }, new FactoryBase<StageUnit, StageUnitDescriptor>.InitialseMethodDelegate(StageUnit.Initialse));

			// Set only after every factory method is registered, so nothing reached through
			// Instance sees a partly built factory.
			StageUnitManager.Instance = this;
			GameEventManager.Instance.SubscribeEvent(GameEvents.OnMonsterTypeChanged, _OnMonsterTypeChanged);
		}

		/// <summary>
		/// When a monster switches category at runtime, it is removed from the list for its old
		/// type first, which also resets the interact controller if it was the current target. It
		/// is then added to the list for its new type. Types outside the three listed leave the
		/// lists unchanged.
		/// </summary>
		public void _OnMonsterTypeChanged(GameEventArgs args)
		{
			MonsterTypeChangedEvent mce = args as MonsterTypeChangedEvent;
			if(mce.oldType == MonsterType.Cheast)
			{
				_RemoveActiveChest(mce.monster);
			}
			else if(mce.oldType == MonsterType.Interactive)
			{
				_RemoveActiveInteractiveNpc(mce.monster);
			} else if (mce.oldType == MonsterType.Therion) {
                _RemoveActiveTherion(mce.monster);
            }
			if(mce.newType == MonsterType.Cheast)
			{
				_activeChest.Add(mce.monster);
			}
			else if(mce.newType == MonsterType.Interactive)
			{
				_activeInteractiveNpc.Add(mce.monster);
			} else if (mce.newType == MonsterType.Therion) {
                _activeTherion.Add(mce.monster);
            }
        }

        /// <summary>
        /// Resolves the interact controller's current ObjectData to a live unit and routes it to
        /// the NPC or gadget path. Nothing happens when there is no target or the unit is neither
        /// kind.
        /// </summary>
        public void InteractWithCurrentObject()
        { 
			var unit = Client.Stages.InteractController.Instance.InteractiveObject == null ? null : GetStageUnit(Client.Stages.InteractController.Instance.InteractiveObject);
			if (unit is Monster)
				InteractWithNpc(unit as Monster, true);
			else if (unit is Gadget)
				InteractWithGadget(unit as Gadget, true);
		}

		/// <summary>
		/// The base tick runs first. MonsterMustDie is not cleared here, so while it stays true
		/// every tick kills eligible monsters again. The interaction scan is skipped while the
		/// IsAnyMainCityPathfinding counter is non-zero.
		/// </summary>
		public override void Tick(float deltaTime)
		{
			base.Tick(deltaTime);

			if (MonsterMustDie)
			{
				_KillAllMonsters();
			}

			CameraAreaUnit.TickHighestPriorityCameraAreaUnit();

			if (ClientStageManager.Instance.GetNamedCounter(GameStageManager.NamedCounter.IsAnyMainCityPathfinding) == 0)
			{
				_UpdateInteractive(deltaTime);
			}
		}

		/// <summary>
		/// Takes the monster out of its interaction list when it dies, without waiting for
		/// destruction; a null monster is ignored.
		/// </summary>
		public virtual void MonsterDead(Monster monster)
		{
			if(monster != null)
			{
				if(monster.DetailMonsterType == MonsterType.Cheast)
				{
					_RemoveActiveChest(monster.ObjectData);
				}
				else if(monster.DetailMonsterType == MonsterType.Interactive)
				{
					_RemoveActiveInteractiveNpc(monster.ObjectData);
				} else if (monster.DetailMonsterType == MonsterType.Therion) {
                    _RemoveActiveTherion(monster.ObjectData);
                }
			}
		}

        /// <summary>
        /// Runs before the unit exists. It computes the character ID, writes it into the descriptor
        /// and creates or updates the matching client character object with the passive
        /// create-source mask. For types not listed in the switch, only the ID is computed.
        /// </summary>
        protected override void _BeforeNew(StageUnitDescriptor descriptor)
        {
            int characterID = GetCharacterID(descriptor.type, descriptor.unitID);

            // -1 has every bit set, so when no stage template is loaded no source is masked out.
            // With a template, the mask is the complement of the disable mask: a disable mask of
            // 0b0101 clears bits 0 and 2 and keeps all the rest.
            int passTemplateType = -1;
            int passCreateSourceMask;
            if (ClientStageManager.Instance != null && ClientStageManager.Instance.CurrentClientStage != null && ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate != null)
            {
                passCreateSourceMask = ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.disablePassiveCreateSourceMask;
                passTemplateType = ~(passCreateSourceMask);
            }

            switch (descriptor.type)
            {
                // Codes 66 and 72 get an NPC character, registered with NPCManager under the
                // character ID; _BeforeDestroy uses the same ID to destroy it.
                case 66:
                case 72:
                    {
                        NPC npc = new NPC();
                        npc.SetPassiveCreatSourceMask(passTemplateType);
                        (descriptor as MonsterDescriptor).characterID = characterID;
                        NPCManager.Instance._AddNPC(characterID, npc);
                        break;
                    }
                // Code 11 gets a pallet character, registered with PalletManager.
                case 11:
                    {
                        Pallet pallet = new Pallet();
                        pallet.SetPassiveCreatSourceMask(passTemplateType);
                        (descriptor as PalletUnitDescriptor).characterID = characterID;
                        PalletManager.Instance._AddPallet(characterID, pallet);
                        break;
                    }
                // Codes 65 and 16 get a player character. GetObjectDataByCharacterID maps
                // characterIDs below 10000 back to the Player object type.
                case 65:
                case 16:
                    {
                        Player player = new Player();
                        player.SetPassiveCreatSourceMask(passTemplateType);
                        (descriptor as PlayerUnitDescriptor).characterID = characterID;
                        PlayerManager.Instance._AddPlayer(characterID, player);
                        break;
                    }
                // PetManager creates and stores the pet itself; only the mask is applied
                // afterwards.
                case 70:
                    {
                        PetUnitDescriptor desc = descriptor as PetUnitDescriptor;
                        desc.characterID = characterID;
                        Pet pet = PetManager.Instance.CreatePet(characterID);
                        pet.SetPassiveCreatSourceMask(passTemplateType);
                        break;
                    }
                // The host player character already exists, so code 69 only gets the mask;
                // GetCharacterID returns the bare id for the host type.
                case 69:
                    (descriptor as HostPlayerUnitDescriptor).characterID = characterID;
                    PlayerManager.Instance.GetHostPlayer().SetPassiveCreatSourceMask(passTemplateType);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Spawn events are fired immediately with true; _BeforeDestroy fires the same event types
        /// with false. The checks are ordered, so a unit matching several types raises only the
        /// first event.
        /// </summary>
        protected override void _AfterNew(StageUnit newUnit)
        {
            if (newUnit is Monster)
            {
                GameEventManager.Instance.FireEvent(MonsterSpawnEvent.Create(newUnit as Monster, true), GameEventManager.Usage.Immediate);
            }
            else if(newUnit is PlayerUnit)
            {
                GameEventManager.Instance.FireEvent(new PlayerSpawnedEvent(newUnit as PlayerUnit, true), GameEventManager.Usage.Immediate);
            }
            else if(newUnit is PetUnit)
            {
                GameEventManager.Instance.FireEvent(PetSpawnEvent.Create(newUnit as PetUnit, true), GameEventManager.Usage.Immediate);
            }
        }

		/// <summary>
		/// Files each new unit into one interaction list, choosing by monster category or unit
		/// kind. An interactive gadget also opens the gadget tip UI.
		/// </summary>
		protected override void _AfterAdd(StageUnit newUnit)
		{
			base._AfterAdd(newUnit);
			Monster m = newUnit as Monster;
			if(m != null)
			{
				if(m.DetailMonsterType == MonsterType.Cheast)
				{
					_activeChest.Add(newUnit.ObjectData);
				}
				else if(m.DetailMonsterType == MonsterType.Interactive)
				{
					_activeInteractiveNpc.Add(newUnit.ObjectData);
				}
				else if (m.DetailMonsterType == MonsterType.Therion)
				{
                    _activeTherion.Add(newUnit.ObjectData);
                }
			}
			else
			{
				// Gadgets that are not interactive fall through to the encounter and fish-pond
				// checks.
				Gadget g = newUnit as Gadget;
				if(g != null && g.IsInteractive)
				{
					_activeGadget.Add(newUnit.ObjectData);
					GameUIControllerManager.Instance.OpenUIByType<Client.UI.Controller.UIGadgetTipController>(true);
				} else if (newUnit is EncounterPlayerUnit) {
					_encounterODs.Add(newUnit.ObjectData);
				} else if (newUnit is FishPondUnit) {
					_fishPonds.Add(newUnit.ObjectData);
				}
			}
		}

		/// <summary>
		/// Mirrors _BeforeNew, _AfterNew and _AfterAdd in that order: it destroys the paired
		/// character, fires the despawn event and removes the unit from its interaction list.
		/// </summary>
		protected override void _BeforeDestroy(StageUnit unit)
		{
            switch (unit.type)
            {
                case 66:
                case 72:
                    NPCManager.Instance.DestroyNPC(GetCharacterID(unit.ObjectData));
                    break;
                case 11:
                    PalletManager.Instance.DestroyPallet(GetCharacterID(unit.ObjectData));
                    break;
                case 65:
                case 16:
                    PlayerManager.Instance.DestroyPlayer(GetCharacterID(unit.ObjectData));
                    break;
                // The host's own pet is kept, so only pets of other players are destroyed with
                // their units.
                case 70:
                    {
                        int characterID = GetCharacterID(unit.ObjectData);
                        if (PetManager.Instance.IsHostPet(characterID) == false)
                        {
                            PetManager.Instance.DestroyPet(characterID);
                        }
                        break;
                    }
                // The host player character outlives its stage unit and is not destroyed here.
                case 69:
                    break;
                default:
                    break;
            }

            if (unit is PlayerUnit)
                GameEventManager.Instance.FireEvent(new PlayerSpawnedEvent(unit as PlayerUnit, false), GameEventManager.Usage.Immediate);
            else if (unit is Monster)
                GameEventManager.Instance.FireEvent(MonsterSpawnEvent.Create(unit as Monster, false), GameEventManager.Usage.Immediate);
            else if (unit is PetUnit)
                GameEventManager.Instance.FireEvent(PetSpawnEvent.Create(unit as PetUnit, false), GameEventManager.Usage.Immediate);

            // Category is read again at destroy time, so a monster whose type changed is removed
            // from the list it was last moved to by _OnMonsterTypeChanged.
            Monster m = unit as Monster;
			if (m != null)
			{
				if (m.DetailMonsterType == MonsterType.Cheast)
				{
					_RemoveActiveChest(unit.ObjectData);
				}
				else if (m.DetailMonsterType == MonsterType.Interactive)
				{
					_RemoveActiveInteractiveNpc(unit.ObjectData);
				}
				else if (m.DetailMonsterType == MonsterType.Therion)
				{
					_RemoveActiveTherion(unit.ObjectData);
				}
			}
			else
			{
				Gadget g = unit as Gadget;
				if (g != null && g.IsInteractive)
				{
					_activeGadget.Remove(unit.ObjectData);
				}
				else if (unit is EncounterPlayerUnit) {
					_encounterODs.Remove(unit.ObjectData);
				} else if (unit is FishPondUnit) {
					_RemoveActiveFishPond(unit.ObjectData);
				}
			}
		}

		/// <summary>
		/// Picks the host's interaction target by trying the lists in priority order: fish ponds,
		/// encounter players, gadgets, chests, interactive NPCs and then therions. The first list
		/// that yields an object stops the scan, so a nearby fish pond wins over a nearby chest.
		/// Nothing is scanned without a host unit or while an interaction is already active.
		/// </summary>
		private void _UpdateInteractive(float deltaTime)
		{
			PlayerUnit hostUnit = GetStageUnit(69, 0) as PlayerUnit;
			if(hostUnit == null)
				return;

			if(InteractiveScanner.IsInteractiveObjectActive(hostUnit))
				return;

			if (InteractiveUtility.FindInteractiveObject(_fishPonds, hostUnit, _fishingScanner) != null)
				return;

			if(InteractiveUtility.FindInteractiveObject(_encounterODs, hostUnit, _encounterScanner) != null)
				return;

			if(InteractiveUtility.FindInteractiveObject(_activeGadget, hostUnit, _gadgetScanner) != null)
				return;

			if(InteractiveUtility.FindInteractiveObject(_activeChest, hostUnit, _chestScanner) != null)
				return;

            if (InteractiveUtility.FindInteractiveObject(_activeInteractiveNpc, hostUnit, _interactiveNpcScanner) != null)
                return;

            if (InteractiveUtility.FindInteractiveObject(_activeTherion, hostUnit, _interactiveTherionScanner) != null)
                return;
        }

        /// <summary>
        /// Each _Remove helper also resets the interact controller when the removed object is its
        /// current target, so it does not keep a target that is no longer listed.
        /// </summary>
        private void _RemoveActiveChest(ObjectData chest)
        {
            _activeChest.Remove(chest);
            if (chest.Equals(InteractController.Instance.InteractiveObject))
                InteractController.Instance.Reset();
        }

		private void _RemoveActiveInteractiveNpc(ObjectData npc)
		{
			_activeInteractiveNpc.Remove(npc);
			if(npc.Equals(InteractController.Instance.InteractiveObject))
				InteractController.Instance.Reset();
		}

        private void _RemoveActiveTherion(ObjectData therion)
        {
            _activeTherion.Remove(therion);
            if (therion.Equals(InteractController.Instance.InteractiveObject))
                InteractController.Instance.Reset();
        }

        private void _RemoveActiveFishPond(ObjectData fishPond) {
			_fishPonds.Remove(fishPond);
			if (fishPond.Equals(InteractController.Instance.InteractiveObject))
				InteractController.Instance.Reset();
        }

        /// <summary>
        /// Covers both monster object codes handled as NPCs in _BeforeNew.
        /// </summary>
        private void _KillAllMonsters()
        {
            _KillAllMonsters(66);
            _KillAllMonsters(72);
        }

        /// <summary>
        /// Kills, via Suicide, every live monster of this type that is an enemy of the host's camp.
        /// It skips dead or vanished characters, breakables, chests, interactive NPCs, Kurogo,
        /// monsters whose master is a player, and units whose stage metadata group is a secret-room
        /// group.
        /// </summary>
        private void _KillAllMonsters(int clientObjectType)
        {
            EffectCampType imapType = PlayerManager.Instance.GetHostPlayer().Camp;
            StageTemplate tmpl = ClientStageManager.Instance.CurrentClientStage.template;
            // The enumerator comes from the static Instance, not from this object.
            var units = Instance.GetStageUnits(clientObjectType);
            while (units.MoveNext())
            {
                Monster mb = units.Current as Monster;
                if (mb == null || mb.ClientCharacter == null || mb.ClientCharacter.IsDead() || mb.ClientCharacter.IsDisapper())
                {
                    continue;
                }
                if (mb.IsBreakable || mb.IsCheast || mb.IsInteractive || mb.IsKurogo)
                {
                    continue;
                }
                if (!EffectData.IsEnemy(mb.Camp, imapType))
                {
                    continue;
                }
                if (mb.GetMaster() is PlayerUnit)
                {
                    continue;
                }
                StageUnitMetadata metadata = tmpl.GetStageUnitMetadata((Metadata.StageUnitMetadataType)mb.Descriptor.stageUnitMetadataType, mb.Descriptor.unitTemplateID);
                if (metadata != null)
                {
                    if (GameStageUtility.IsSecreRoomGroup(metadata.group))
                    {
                        continue;
                    }
                }
                StageUnitMetadata normalMonsterMetadata = tmpl.GetStageUnitMetadata(StageUnitMetadataType.NormalMonster, mb.ID);
                StageUnitMetadata birthPointMetadata = tmpl.GetStageUnitMetadata(StageUnitMetadataType.MonsterBirthPoint, mb.ID);
                mb.Suicide();
            }
        }

        public override void DestroyAllStageUnit()
        {
            base.DestroyAllStageUnit();
        }

		public override void EnterOrExitArea(TransformObject transformObject, bool inside)
        {
        }

		/// <summary>
		/// Host player and stage proxy lookups always use id 0, and the id is written into the
		/// caller's ObjectData. Type 16 is first resolved through the encounter unit (type 15,
		/// encounter gadget ID) so its encounterPlayer is returned. Any battle unit flagged
		/// InvisibleFromAI comes back as null, hiding it from AI queries.
		/// </summary>
		public override IActor GetActor(ObjectData data)
		{
			if(data.objectType == ClientObjectType.HostPlayer || data.objectType == ClientObjectType.StageProxy)
			{
				data.id = 0;
			}
			IActor actor = null;

			if(data.objectType == 16)
			{
				EncounterUnit encounterUnit = Instance.GetStageUnit(15, GetEncounterGadgetID()) as EncounterUnit;
				if(encounterUnit != null)
				{
					actor = encounterUnit.encounterPlayer;
				}
			}
			
			if (actor == null)
			{
				actor = base.GetActor(data);
			}

			if(actor != null)
			{
				BattleStageUnit battleUnit = actor as BattleStageUnit;
				if(battleUnit != null && battleUnit.InvisibleFromAI)
				{
					actor = null;
				}
			}

			return actor;
		}

		/// <summary>
		/// Same id-0 rule for host and proxy as GetActor, but without the invisibility filter.
		/// </summary>
		public override IEventSource GetEventSource(ObjectData data)
		{
			if(data.objectType == ClientObjectType.HostPlayer || data.objectType == ClientObjectType.StageProxy)
			{
				data.id = 0;
			}
			return GetStageUnit(data.objectType, data.id);
		}

		public override ITransformObject GetTransformObject(ObjectData data)
		{
			if(data.objectType == ClientObjectType.HostPlayer || data.objectType == ClientObjectType.StageProxy)
			{
				data.id = 0;
			}
			return base.GetTransformObject(data);
		}

		/// <summary>
		/// An empty type array matches any type.
		/// </summary>
		private bool _ChkIterateType(int[] objectTypes, int desired)
		{
			return objectTypes.Length == 0 || ArrayEx.Find(objectTypes, desired) > 0;
		}

        /// <summary>
        /// Fills data from a character by decoding its character ID, or copies a transformable
        /// unit's ObjectData. For anything else, data is cleared and false is returned; null input
        /// returns false and leaves data untouched.
        /// </summary>
        public bool GetObjectData(ITransformObject obj, ObjectData data)
        {
            if (obj == null || data == null)
                return false;

            if (obj is Client.Character.Character)
            {
                GetObjectDataByCharacterID((obj as Client.Character.Character).ID, ref data);
                return true;
            }
            else if (obj is TransformableStageUnit)
            {
                data.Assign((obj as TransformableStageUnit).GetObjectData());
                return true;
            }
            else
            {
                data.Clear();
                return false;
            }
        }

        /// <summary>
        /// Splits the ID into type and id: 660012 gives type 66 and id 12. Zero maps to the host
        /// player. Unlike GetObjectDataByCharacterID, values 1..9999 resolve to object type 0 here.
        /// </summary>
        public StageUnit GetStageUnitByCharacterID(int characterID)
        {
            int objectType = characterID / 10000;
            if (characterID == 0)
                objectType = ClientObjectType.HostPlayer;
            int id = characterID % 10000;
            return GetStageUnit(objectType, id);
        }

        /// <summary>
        /// Inverse of GetCharacterID. 0 means the host, 1..9999 are Player ids, and anything larger
        /// splits as type = ID / 10000 and id = ID % 10000. Round-tripping only works for ids below
        /// 10000.
        /// </summary>
        public static void GetObjectDataByCharacterID(int characterID, ref int objectType, ref int id)
        {
            if (characterID == 0)
            {
                objectType = ClientObjectType.HostPlayer;
                id = 0;
            }
            else if (characterID < 10000)
            {
                objectType = ClientObjectType.Player;
                id = characterID;
            }
            else
            {
                objectType = characterID / 10000;
                id = characterID % 10000;
            }
        }

        public static void GetObjectDataByCharacterID(int characterID, ref ObjectData id)
        {
            GetObjectDataByCharacterID(characterID, ref id.objectType, ref id.id);
        }

        /// <summary>
        /// Adapter for the enum-typed object type; it goes through an int copy because ref cannot
        /// bind an enum variable to an int parameter.
        /// </summary>
        public static void GetObjectDataByCharacterID(int characterID, ref GameStageUnit.GameStageObjectType objectType, ref int id)
        {
            int type = (int)objectType;
            GetObjectDataByCharacterID(characterID, ref type, ref id);
            objectType = (GameStageUnit.GameStageObjectType)type;
        }

        /// <summary>
        /// Packs type and id as type × 10000 + id: type 66 with id 12 gives 660012. The host type
        /// returns id unchanged, so the host with id 0 maps to 0.
        /// </summary>
        public static int GetCharacterID(int objectType, int id)
        {
            if (objectType == ClientObjectType.HostPlayer)
                return id;

            int m1 = objectType * 10000;
            int m2 = id;
            return m1 + m2;
        }

        public static int GetCharacterID(ObjectData id)
        {
            return GetCharacterID(id.objectType, id.id);
        }

        /// <summary>
        /// Accepts either a character directly or a battle unit and returns the client character it
        /// holds; anything else yields null.
        /// </summary>
        public Client.Character.Character GetCharacter(ITransformObject obj)
        {
            if (obj is Client.Character.Character)
            {
                return (obj as Client.Character.Character);
            }
            else if (obj is BattleStageUnit)
            {
                return (obj as BattleStageUnit).ClientCharacter;
            }
            return null;
        }

		/// <summary>
		/// Fixed encounter settings: no match type, level 0, not manual death, and able to
		/// disappear. The factory builds an EncounterPlayerUnit because of the descriptor type,
		/// which is why the cast to that type is used.
		/// </summary>
		public EncounterPlayerUnit DuplicateEncounterPlayer(PlayerInfo playerInfo, Vector3 position, Quaternion rotation, bool dupPet, int ai = 999004)
		{
			EncounterPlayerUnitDescriptor desc = new EncounterPlayerUnitDescriptor();
			desc.position = position;
			desc.rotation = rotation;
			desc.unitID = GetNextPlayerID();
			desc.fcMatchType = FCMatchType.None;
			desc.fcMatchLevel = 0;
			desc.manualDead = false;
			desc.disappearable = true;

			return DuplicatePlayer(playerInfo, desc, dupPet, ai) as EncounterPlayerUnit;
		}

		/// <summary>
		/// Builds a player descriptor with a fresh player ID from the static counter and delegates
		/// to the descriptor overload.
		/// </summary>
		public PlayerUnit DuplicatePlayer(PlayerInfo playerInfo, Vector3 position, Quaternion rotation, bool dupPet, int ai = 999004, bool isLadder = false, FCMatchType fcMatchType = FCMatchType.None, int fcMatchLevel = 0, bool manualGoDie = false, bool disappearable = false)
        {
            PlayerUnitDescriptor desc = new PlayerUnitDescriptor();
            desc.position = position;
            desc.rotation = rotation;
            desc.unitID = GetNextPlayerID();
			desc.fcMatchType = fcMatchType;
			desc.fcMatchLevel = fcMatchLevel;
			desc.manualDead = manualGoDie;
			desc.disappearable = disappearable;
			return DuplicatePlayer(playerInfo, desc, dupPet, ai, isLadder);
        }

		/// <summary>
		/// The unit must come with a Player character; otherwise an error is logged and null is
		/// returned. PlayerInfo is applied and character data rebuilt before AI and pets are added.
		/// ai values of 0 or less skip LoadAI.
		/// </summary>
		public PlayerUnit DuplicatePlayer(PlayerInfo playerInfo, PlayerUnitDescriptor desc, bool dupPet, int ai = 999004, bool isLadder = false)
		{
			PlayerUnit player = CreateStageUnit(desc) as PlayerUnit;
			Player p = player == null ? null : player.ClientCharacter as Player;
			if (p == null)
			{
				global::Console.Error.WriteLine("[DuplicatePlayer] 解析uint或者Character类型错误!");
				return null;
			}
			p.SetPlayerInfo(playerInfo);
			p.RebuildCharacterData(false);

			if (ai > 0)
				player.LoadAI(ai);

			if(dupPet)
			{
				PetUnitTools.CreateOtherPetUnits(p, isLadder);
			}

			return player;
		}

		/// <summary>
		/// Spawns one AI-controlled copy per battle partner near the host. Each copy gets a random
		/// point in a ring around the host snapped with NavUtility.FixPoint, the host's rotation, a
		/// mirror AI chosen by career, no pets and a visible HP bar. The host position is read
		/// again in every iteration.
		/// </summary>
		public void SpawnBattlePartners()
		{
			PlayerInfoContainer container = ClientStageManager.Instance.battlePartners;
			if (container == null)
				return;
			for (int i = 0; i < container.Count; ++i)
			{
				int ai = AIHelper.GetMirrorAIByPlayerCarrer(container.CheckedItem(i).Career);

				HostPlayer host = PlayerManager.Instance.GetHostPlayer();
				Vector3 v = host.GetPosition(Space.World);
				Vector3 position = RandomUtility.RandomInRing(v, 5f, 2.5f);
				position = Unique.Navigation.NavUtility.FixPoint(position, 0.5f, 2f);
				Quaternion rotation = host.GetRotation(Space.World);

				var partner = DuplicatePlayer(container.CheckedItem(i), position, rotation, false, ai);

                BattleFSMUtility.showPlayerHpBar(partner.ClientCharacter.ID, true, 1);
			}
		}

        /// <summary>
        /// Forwards to the six-argument overload.
        /// </summary>
        public void SummonMonster(int npcTemplateID, int masterID, int skillLevel, Vector3 position, Quaternion rotation, float lifeTime, Vector3 masterPosition)
        {
            SummonMonster(npcTemplateID, masterID, skillLevel, position, rotation, lifeTime);
        }

		/// <summary>
		/// Looks up the NPC template only to make sure it exists, logging and returning when it is
		/// missing. The summon ID comes from the shared summon counter (5001, 5002, …), and the
		/// master is decoded from a character ID, so masterID 0 makes the host the master.
		/// </summary>
		public void SummonMonster(int npcTemplateID, int masterID, int skillLevel, Vector3 position, Quaternion rotation, float lifeTime)
		{
            NPCTemplate tmpl = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
			if(tmpl == null)
			{
				global::Console.Error.WriteLine(string.Format("未找到召唤怪物模版{0}", npcTemplateID));
				return;
			}
			SummonedMonsterDescriptor desc = new SummonedMonsterDescriptor();
			desc.unitID = _GetNextSummonID();
			{
				int objectType = 0;
				int id = 0;
				GetObjectDataByCharacterID(masterID, ref objectType, ref id);
				desc.master.objectType = objectType;
				desc.master.id = id;
			}
			desc.skillLevel = skillLevel;
			desc.npcTemplateID = npcTemplateID;
			desc.position = position;
			desc.rotation = rotation;
			desc.lifeTime = lifeTime;
			CreateStageUnit(desc);
		}

        /// <summary>
        /// Returns the created unit so the caller can keep a reference; IDs come from their own
        /// counter starting at 1.
        /// </summary>
        public StageUnit SummonPortalGate(int portalGateTemplateID, int stageID, LevelDifficulty difficulty, int level, Vector3 position, Quaternion rotation)
        {
            PortalGateDescriptor desc = new PortalGateDescriptor();
            desc.unitID = _GetNextPortalGateID();
            desc.portalGateTemplateID = portalGateTemplateID;
            desc.difficulty = difficulty;
            desc.targetStageID = stageID;
            desc.level = level;
            desc.position = position;
            desc.rotation = rotation;
            return CreateStageUnit(desc);
        }

        public StageUnit SummonHealthGlobe(int healthGlobeTemplateID, Vector3 position)
        {
            HealthGlobeDescriptor desc = new HealthGlobeDescriptor();
            desc.unitID = _GetNextHealthGlobeID();
            desc.healthGlobeTemplateID = healthGlobeTemplateID;
            desc.position = position;
            return CreateStageUnit(desc);
        }

        /// <summary>
        /// _GetRareMonsterID always yields 0, so every rare monster is created with unit ID 0.
        /// </summary>
        public void SummonRareMonster(int npcTemplateID, Vector3 position, Quaternion rotation)
        {
            NPCTemplate tmpl = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
            if (tmpl == null)
            {
                global::Console.Error.WriteLine(string.Format("未找到召唤怪物模版{0}", npcTemplateID));
                return;
            }
            RareMonsterDescriptor desc = new RareMonsterDescriptor();
            desc.unitID = _GetRareMonsterID();
            desc.npcTemplateID = npcTemplateID;
            desc.position = position;
            desc.rotation = rotation;
            CreateStageUnit(desc);
        }

        /// <summary>
        /// Builds the encounter unit from metadata of the EncounterUnit kind. The AI is chosen by
        /// the career of the stage's encounter PlayerInfo; careers not listed leave ai_id at the
        /// descriptor's default. The unit ID is always GetEncounterGadgetID, the same key GetActor
        /// uses to find the encounter player.
        /// </summary>
        public void SummonEncounter(StageUnitMetadata metadata_)
        {
            if (!(metadata_ is EncounterUnitMetadata))
            {
                global::Console.Error.WriteLine(string.Format("未找到召唤怪物模版", new object[0]));
                return;
            }
            EncounterUnitMetadata encounterUnitMetadata = metadata_ as EncounterUnitMetadata;
            var interactTemplate = MetadataManager.Instance.GetTemplate<EncounterUnitTemplate>(encounterUnitMetadata.encounterUnitTemplateID);
            EncounterDescriptor encounterDescriptor = new EncounterDescriptor();
            encounterDescriptor.unitID = GetEncounterGadgetID();
            encounterDescriptor.unitTemplateID = encounterUnitMetadata.TemplateID;
            encounterDescriptor.stageUnitMetadataType = (int)Metadata.StageUnitMetadataType.EncounterUnit;
            encounterDescriptor.position = encounterUnitMetadata.position;
            encounterDescriptor.eulerAngle = encounterUnitMetadata.orientation;
            switch (ClientStageManager.Instance.encounterPlayerInfo.Career)
            {
                case CareerType.Emberblade: encounterDescriptor.ai_id = interactTemplate.emberblade_ai_id; break;
                case CareerType.Engineer: encounterDescriptor.ai_id = interactTemplate.engineer_ai_id; break;
                case CareerType.Kitsune: encounterDescriptor.ai_id = interactTemplate.kitsune_ai_id; break;
                case CareerType.Doll: encounterDescriptor.ai_id = interactTemplate.doll_ai_id; break;
            }
            encounterDescriptor.duppet = interactTemplate.duppet;
            encounterDescriptor.interactMetadata = interactTemplate.interact;
            encounterDescriptor.bornAnimName = interactTemplate.bornAnimName;
            encounterDescriptor.reviveTalkBubble = interactTemplate.reviveTalkBubble;
            CreateStageUnit(encounterDescriptor);
        }

        /// <summary> 创建技能环绕对象静态模型</summary>
        /// <param name="npcTemplateID"> 模板 </param>
        /// <param name="thatSkillID"> 要监视的skillID </param>
        public void SummonSkillSubsidiaryMonster(int npcTemplateID, int masterID, Vector3 position, Quaternion rotation, int thatSkillID, int thatSkillLevel)
        {
			// Shares the summon ID counter with SummonMonster, so both kinds of unit draw from the
			// same 5001+ range.
			NPCTemplate tmpl = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
			if (tmpl == null)
			{
				global::Console.Error.WriteLine(string.Format("未找到召唤怪物模版{0}", npcTemplateID));
				return;
			}
			SkillSubsidiaryMonsterDescriptor desc = new SkillSubsidiaryMonsterDescriptor();
			desc.unitID = _GetNextSummonID();
			desc.npcTemplateID = npcTemplateID;
			desc.thatSkillID = thatSkillID;
			desc.skillLevel = thatSkillLevel;
			desc.position = position;
			desc.rotation = rotation;
			{
				int objectType = 0;
				int id = 0;
				GetObjectDataByCharacterID(masterID, ref objectType, ref id);
				desc.master.objectType = objectType;
				desc.master.id = id;
			}
            CreateStageUnit(desc);
        }
		/// <summary>
		/// Static counterpart of GetCharacter for stage units: monsters, pets and players return
		/// their ClientCharacter, anything else null.
		/// </summary>
		public static Client.Character.Character GetCharacter(StageUnit unit)
		{
			if (unit is Monster || unit is RareMonster)
			{
				Monster mb = unit as Monster;
				return mb.ClientCharacter;
			}
			else if (unit is PetUnit)
			{
				PetUnit pb = unit as PetUnit;
				return pb.ClientCharacter;
			}
			else if (unit is PlayerUnit)
			{
				PlayerUnit pb = unit as PlayerUnit;
				return pb.ClientCharacter;
			}
			return null;
		}

        /// <summary>
        /// True for 5001..7000, the range filled by _GetNextSummonID; 5000 itself and below are not
        /// summons.
        /// </summary>
        public static bool IsSummoned(int id)
        {
            return id <= 7000 && id > stageUnitIDMax;
        }

		/// <summary>
		/// Only chests, interactive NPCs and therions react. An OnInteractEvent is fired
		/// immediately, and a chest that no handler marked as handled kills itself.
		/// </summary>
		public void InteractWithNpc(Monster monster, bool byHost = true)
		{
			if (monster == null)
				return;

			if (monster.DetailMonsterType == MonsterType.Cheast || monster.DetailMonsterType == MonsterType.Interactive || monster.DetailMonsterType == MonsterType.Therion)
			{
				OnInteractEvent evt = new OnInteractEvent(monster.ObjectData, byHost);
				GameEventManager.Instance.FireEvent(evt, GameEventManager.Usage.Immediate);
				if (monster.DetailMonsterType == MonsterType.Cheast && evt.EventHandled == false)
				{
					monster.Suicide();
				}
			}
		}

		/// <summary>
		/// Fires the interaction event only while the gadget is interactive and currently in its
		/// interactive state.
		/// </summary>
		public void InteractWithGadget(Gadget gadget, bool byHost = true)
		{
			if (gadget != null && gadget.IsInteractive && gadget.IsInInteractiveState)
			{
				OnInteractEvent evt = new OnInteractEvent(gadget.ObjectData, byHost);
				GameEventManager.Instance.FireEvent(evt, GameEventManager.Usage.Immediate);
			}
		}
		
		/// <summary>
		/// Returns 5000 + counter, then increments it; the first call gives 5001.
		/// </summary>
		private static int _GetNextSummonID()
		{
			return stageUnitIDMax + _nextSummonID++;
		}

		public static int GetNextPetID()
		{
			return _nextPetID++;
		}

		private static int _GetNextPortalGateID()
		{
			return _nextPortalGateID++;
		}

		private static int _GetNextHealthGlobeID()
		{
			return _nextHealthGlobeID++;
		}

		public static int GetNextPlayerID()
		{
			return _nextPlayerID++;
		}

		private static int _GetRareMonsterID()
		{
			return 0;
		}

		/// <summary>
		/// Always 0; SummonEncounter and GetActor both rely on this to name the same encounter
		/// unit.
		/// </summary>
		public static int GetEncounterGadgetID()
		{
			return 0;
		}

		/// <summary>
		/// Downcast of the base singleton; null if the registered manager is not this client
		/// subclass.
		/// </summary>
		public static ClientStageUnitManager Instance
		{
			get
			{
				return StageUnitManager.Instance as ClientStageUnitManager;
			}
		}

		/// <summary>
		/// Polled by Tick; while true, _KillAllMonsters runs every frame.
		/// </summary>
		public bool MonsterMustDie { get; set; }
    }
}
