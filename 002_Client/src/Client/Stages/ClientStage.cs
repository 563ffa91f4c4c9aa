/*
 * Holds a client stage's difficulty, level, stage type and affix IDs on top of the shared stage
 * template, and looks up a client template for the template ID and difficulty. Reset prepares play
 * in a fixed order: host player unit, camera, scene audio, pets, the stage AI proxy, then the
 * interaction controller. Player and pet setup take a ladder path when running in winmain mode
 * with a Ladder battle type, and a common path otherwise. The class also chooses the scene data ID
 * by difficulty, gathers preload nodes for stage units and animation NPCs, and applies map affixes
 * to battle units whose camp and object type match.
 */
using System.Collections.Generic;

using UnityEngine;

using Unique;
using Unique.Audio;
using Unique.Cameras;
using Unique.Loot;
using Unique.Skill;
using Unique.Web;
using Unique.Stages;
using Unique.StageUnits;
using Unique.Simulator;
using Unique.Collections;

using Metadata;

using Client.Character;
using Client.Stages;
using Client.StageUnits;

namespace Client.Stages
{
		public class ClientStage : Stage
		{    
				public PowerSuppressTemplate powerSuppressTemplate = null;

				public int StageID
				{
						get { return base.template.id; }
				}

				public LevelDifficulty Difficulty
				{
						get { return _difficulty; }
						set { _difficulty = value; }
				}

				/// <summary>
				/// Converts the enum through int into the AttributeValueInt32 backing field
				/// __difficulty; the public Difficulty property reads and writes only through this
				/// conversion.
				/// </summary>
				protected LevelDifficulty _difficulty
				{
						get { return (LevelDifficulty)(int)this.__difficulty; }
						set { this.__difficulty = (AttributeValueInt32)(int)value; }
				}

				public int Level
				{
						get { return (int)_level; }
						set { _level = (AttributeValueInt32)value; }
				}

				public ClientStageType Type
				{
						get { return _type; }
						set { _type = value; }
				}

				/// <summary>
				/// Type is stored the same way as difficulty, through int into __type; it stays 0
				/// unless a client template supplies a type.
				/// </summary>
				protected ClientStageType _type
				{
						get { return (ClientStageType)(int)this.__type; }
						set { this.__type = (AttributeValueInt32)(int)value; }
				}

				public List<int> Affixes
				{
						get { return _affixes; }
				}

				public ClientStageTemplate ClientStageTemplate
				{
						get { return _clientStageTemplate; }
				}

				/// <summary>
				/// The affix list is kept by reference, so later changes to the caller's list
				/// change which affixes ApplyMapHouseAffix applies.
				/// </summary>
				public ClientStage (StageTemplate template_, LevelDifficulty difficulty, int level, List<int> affixes)
						: base (template_)
				{
						_difficulty = difficulty;
						_level = level;
						_affixes = affixes;

						_clientStageTemplate = ClientStageManager.Instance.GetClientStageTemplate (template_.id, difficulty);
						// A level of 0 means "use the client template's level"; if no client
						// template exists for this ID and difficulty, the level stays 0.
						if (_level == 0) {
								if (_clientStageTemplate != null)
										_level = _clientStageTemplate.level;
						}
						if (_clientStageTemplate != null)
								_type = (ClientStageType)_clientStageTemplate.type;
				}

				/// <summary>
				/// Repeats the constructor's difficulty, level and template lookup but keeps the
				/// affixes. When the new lookup returns null, _type keeps its previous value.
				/// </summary>
				public void ModifyForEditor (LevelDifficulty difficulty, int level)
				{
						_difficulty = difficulty;
						_level = level;

						_clientStageTemplate = ClientStageManager.Instance.GetClientStageTemplate (base.template.id, difficulty);
						if (_level == 0) {
								if (_clientStageTemplate != null)
										_level = _clientStageTemplate.level;
						}
						if (_clientStageTemplate != null)
								_type = (ClientStageType)_clientStageTemplate.type;
				}

				/// <summary>
				/// The difficulty index selects an entry in SceneDataIDs and is clamped to the last
				/// entry. For example, with 2 IDs and index 3, the result is SceneDataIDs[1]. A
				/// negative index or a null template falls back to the base implementation.
				/// </summary>
				protected override int _GetSceneDataID ()
				{        
						int index = ClientStageManager.LevelDifficultyToIndex (_difficulty);
						if (base.template != null && index >= 0) {
								if (index >= base.template.SceneDataIDs.Length)
										return base.template.SceneDataIDs [base.template.SceneDataIDs.Length - 1];
								else
										return base.template.SceneDataIDs [index];
						}
						return base._GetSceneDataID ();
				}

				/// <summary>
				/// 重设关卡
				/// </summary>
				public virtual void Reset (ISimulator simulator, bool isRoleSelection = false)
				{
						// Order matters here: _SetupPlayer creates the host player unit, and
						// _SetupPet runs after it. isRoleSelection only skips the camp switch and
						// character data rebuild inside the player setup.
						HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer ();
						_SetupPlayer (hostPlayer, isRoleSelection);
						_SetupCamera (hostPlayer);
						_SetupAudio ();
						_SetupPet ();
						_ResetStageAI (simulator);
						InteractController.Instance.Reset ();
				}

				/// <summary>
				/// 销毁资源
				/// </summary>
				public override void Destroy ()
				{
						SceneSFXManager.Instance.DestroyAllSFX ();
						// Posts StageEntered with ClientStageType.None after the scene effects are
						// destroyed and before the base teardown.
						GameAudioController.Instance.PostStageAudioEvent (GameAudioController.GameAudioEvent.StageEntered, ClientStageType.None);
						base.Destroy ();
				}

				public void ApplyMapHouseAffix (Client.StageUnits.BattleStageUnit unit)
				{
						// A null affix list or a unit without a ClientCharacter makes this a
						// no-op. Affix IDs with no template are logged and skipped, and the rest
						// are applied in list order, so a repeated ID is applied twice.
						if (_affixes == null)
								return;
						if (unit == null || unit.ClientCharacter == null)
								return;
						foreach (var affixID in _affixes) {
								MapWorkAffixsTemplate affixTemplate = MetadataManager.Instance.GetTemplate<MapWorkAffixsTemplate> (affixID);
								if (affixTemplate == null) {
										Console.Error.WriteLine ("ClientStage.ApplyMapHouseAffix affixTemplate == null -> " + affixID);
										continue;
								}
								_ApplyMapHouseAffix (unit, affixTemplate);
						}
				}

				/// <summary>
				/// 重新设置主角相对位置的摄像机
				/// </summary>
				public void ResetCamera ()
				{
						// Reapplies the template camera settings to the current host player
						// without recreating any units.
						_SetupCamera (PlayerManager.Instance.GetHostPlayer ());
				}

				/// <summary>
				/// 是否预载指定 SUT 对应的 Node
				/// </summary>
				protected virtual bool _IsCanPreloadSut (StageUnitMetadata sut)
				{
						return true;
				}

				/// <summary>
				/// 是否预载预播放一次动画
				/// </summary>
				protected virtual bool _IsCanPreloadPlayOnceAnim ()
				{
						return true;
				}

				protected virtual bool _IsCanPreloadSkill ()
				{
						return true;
				}

				/// <summary>
				/// 收集需要预载的 Node
				/// </summary>
				protected override void _CollectStageUnitsPreLoad (WebNodePreloader preloader)
				{
						// Outside winmain mode nothing is collected, including the base
						// collection.
						if (!Game.IsWinmainMode ())
								return;
						bool loadSkill = _IsCanPreloadSkill ();
						base._CollectStageUnitsPreLoad (preloader);
						// Each stage unit is dispatched by metadata type; types not listed in the
						// switch are passed over. The lambda returns true for every unit.
						template.ApplyVisitor ((sut) => {
								if (_IsCanPreloadSut (sut)) {
										switch (sut.type) {
										case StageUnitMetadataType.NormalMonster: {
														StagePreLoader.PreLoad (sut as NormalMonsterMetadata, preloader, loadSkill);
														break;
												}
										case StageUnitMetadataType.MonsterBirthPoint: {
														// A birth point preloads the NPC template that the
														// loot manager assigns to its ID. When that ID is 0
														// or below, 0 is passed instead.
														var birthNPCTemplateID = LootManager.Instance.GetBirthNPCTemplateID (sut.id);
														if (birthNPCTemplateID > 0) {
																StagePreLoader.PreLoad (sut as MonsterBirthPointMetadata, preloader, birthNPCTemplateID, loadSkill);
														} else
																StagePreLoader.PreLoad (sut as MonsterBirthPointMetadata, preloader, 0, loadSkill);
														break;
												}
										case StageUnitMetadataType.Gadget: {
														StagePreLoader.PreLoad (sut as GadgetMetadata, preloader);
														break;
												}
										case StageUnitMetadataType.WormholeUnit: {
														StagePreLoader.PreLoad (sut as WormholeUnitMetadata, preloader);
														break;
												}
										case StageUnitMetadataType.FishPondUnit: {
														StagePreLoader.PreLoad (sut as FishPondUnitMetadata, preloader);
														break;
												}
										case StageUnitMetadataType.PalletUnit: {
														StagePreLoader.PreLoad (sut as PalletUnitMetadata, preloader);
														break;
												}
										}
								}
								return true;
						});

						// Animation preload data is keyed by StageID. Only entries whose
						// difficulty equals the current Difficulty as an int are used. Always-play
						// NPCs are preloaded unconditionally; play-once NPCs only when
						// _IsCanPreloadPlayOnceAnim allows.
						AnimPreloadTemplate template_animPreload = MetadataManager.Instance.GetTemplate<AnimPreloadTemplate> (StageID);
						if (template_animPreload != null) {
								for (int i = 0; i < template_animPreload.data.Count; i++) {
										AnimPreloadData data = template_animPreload.data [i];
										if (data.difficulty == (int)this.Difficulty) {
												for (int j = 0; j < data.playAlwaysNPCTemplateIDs.Count; j++) {
														StagePreLoader.PreLoadNPCTemplate (data.playAlwaysNPCTemplateIDs [j], preloader, 0, true);
												}
												if (_IsCanPreloadPlayOnceAnim()) {
														for (int j = 0; j < data.playOnceNPCTemplateIDs.Count; j++) {
																StagePreLoader.PreLoadNPCTemplate (data.playOnceNPCTemplateIDs [j], preloader, 0, true);
														}
												}
										}
								}
						}
				}

				private void _SetupPlayer (HostPlayer hostPlayer, bool isRoleSelection = false)
				{
						// The same ladder condition as in _SetupPet, so the player and pets always
						// take the same branch.
						if (Game.IsWinmainMode () && (ClientStageType)Game.Instance.CurrentBattleType == ClientStageType.Ladder) {
								_SetupLadderPlayer (hostPlayer, isRoleSelection);
						} else {
								_SetupCommonPlayer (hostPlayer, isRoleSelection);
						}
				}

				private void _SetupPet ()
				{
						if (Game.IsWinmainMode () && (ClientStageType)Game.Instance.CurrentBattleType == ClientStageType.Ladder) {
								_SetupLadderPet ();
						} else {
								_SetupCommonPet ();
						}

				}

				/// <summary>
				/// The host player unit always gets unit ID 0 and uses the first player birth
				/// point. With no birth points, the descriptor keeps its default position and
				/// rotation.
				/// </summary>
				private void _CreateHostPlayerUnit ()
				{
						HostPlayerUnitDescriptor descriptor = new HostPlayerUnitDescriptor ();
						descriptor.unitID = 0;
						if (template.PlayerBirthPoints.Length > 0) {
								PlayerBirthPointMetadata metadata = template.PlayerBirthPoints [0];
								descriptor.position = metadata.position;
								descriptor.rotation = Quaternion.Euler (metadata.orientation);
						}
						StageUnitManager.Instance.CreateStageUnit (descriptor);
				}

				private void _SetupCommonPlayer (HostPlayer hostPlayer, bool isRoleSelection = false)
				{
						_CreateHostPlayerUnit ();

						// The camp switch and character data rebuild (with argument true) are
						// skipped during role selection.
						if (!isRoleSelection) {
								hostPlayer.SwitchCampIndicator (CampIndicator.Invalid, true);
								hostPlayer.RebuildCharacterData (true);
						}

						hostPlayer.ModelVisible = true;
						hostPlayer.ReceiveSkillEffect = true;
						// The common path gives the player control: the controller is enabled, AI
						// is unpaused and the joystick ticks.
						HostPlayerController.SetEnable (true);
						StageUnit.AIPause = false;
						VirtualJoystick.StopTick = false;

				}
        private void _SetupCommonPet()
        {
            bool isCreate = false;
            // Pets are created unless a client template exists and sets disablePet; with no client
            // template, pets are created.
            if (_clientStageTemplate != null && _clientStageTemplate.disablePet)
                isCreate = false;
            else
                isCreate = true;

            SortedTable<int, Character.Character>.ValueList pets = PetManager.Instance.GetAllPets();
            int nPetCount = pets.Count;
            // Existing pet models are shown or hidden to match isCreate before any pet units are
            // created.
            for (int i = 0; i < nPetCount; ++i)
            {
                Character.Character pet = pets[i];
                pet.ModelVisible = isCreate;
            }

            if (isCreate)
                PetUnitTools.CreateHostPetUnits(false);
        }

				/// <summary>
				/// Ladder setup assigns the Black camp and rebuilds character data with false.
				/// </summary>
				private void _SetupLadderPlayer (HostPlayer hostPlayer, bool isRoleSelection = false)
				{
						if (!isRoleSelection) {
								hostPlayer.SwitchCampIndicator (CampIndicator.Black, true);
								hostPlayer.RebuildCharacterData (false);
						}

						hostPlayer.ModelVisible = true;
						hostPlayer.ReceiveSkillEffect = true;

						HostPlayerUnitDescriptor descriptor = new HostPlayerUnitDescriptor ();
						descriptor.unitID = 0;
						// The ladder uses the seventh birth point (index 6). Stages with fewer
						// than seven points leave the descriptor's default placement.
						if (template.PlayerBirthPoints.Length > 6) {
								PlayerBirthPointMetadata metadata = template.PlayerBirthPoints [6];
								descriptor.position = metadata.position;
								descriptor.rotation = Quaternion.Euler (metadata.orientation);
						}
						StageUnitManager.Instance.CreateStageUnit (descriptor);

						// Unlike the common path, the controller is disabled and stage unit AI is
						// paused, so the host player is not driven by input.
						HostPlayerController.SetEnable (false);
						StageUnit.AIPause = true;
						VirtualJoystick.StopTick = false;
				}

				/// <summary>
				/// Uses the same disablePet rule as the common path, but leaves pet model
				/// visibility untouched and passes true to CreateHostPetUnits.
				/// </summary>
				private void _SetupLadderPet ()
				{
						bool isCreate = false;
						if (_clientStageTemplate != null && _clientStageTemplate.disablePet)
								isCreate = false;
						else
								isCreate = true;
						if (isCreate)
								PetUnitTools.CreateHostPetUnits (true);
				}

				private void _SetupCamera (HostPlayer hostPlayer)
				{
						SmartCamera smartCamera = SmartCamera.Instance;
						smartCamera.FollowDistance = template.CameraData.CameraDistance;
						smartCamera.FollowRelativePosition = template.CameraData.CameraOffsetPosition;
						smartCamera.FollowRelativeRotation = Quaternion.Euler ((Vector3)template.CameraData.CameraOffsetRotation);
						smartCamera.FOV = template.CameraData.fov;
						smartCamera.Near = template.CameraData.near;
						smartCamera.Far = template.CameraData.far;
						smartCamera.Visible = true;
						// FollowTarget and SideScrolling track the host player, while Fixed places
						// the camera at the offset position and rotation. Any other mode is only
						// logged, leaving the settings above applied.
						switch (template.CameraData.cameraLookMode) {
						case CameraLookMode.FollowTarget:
								smartCamera.FollowTarget = hostPlayer;
								break;
						case CameraLookMode.SideScrolling:
								smartCamera.SideScrolling (hostPlayer);
								break;
						case CameraLookMode.Fixed:
								smartCamera.Stay ();
								smartCamera.SetPosition (smartCamera.FollowRelativePosition);
								smartCamera.SetRotation (smartCamera.FollowRelativeRotation);
								break;
						default:
								Console.Error.WriteLine (">* *** Error: wrong metadata CameraMetadata.cameraLookMode!: " + template.CameraData.cameraLookMode);
								break;
						}
						// Smoothing is set to zero for one Tick so the camera jumps straight to
						// its new placement. The previous smooth time is then restored for normal
						// following.
						float smoothTime = smartCamera.FollowSmoothTime;
						smartCamera.FollowSmoothTime = 0.0f;
						smartCamera.Tick (0.0f);
						smartCamera.FollowSmoothTime = smoothTime;
				}

				private void _SetupAudio ()
				{
						if (template.AudioData != null) {                
								SceneSFXManager.Instance.LoadAllSFX (template.AudioData.AudioSceneName);
								SceneSFXManager.Instance.PlayAllSFX ();
								if (Game.IsWinmainMode ()) {
										GameAudioController.Instance.PostStageAudioEvent (GameAudioController.GameAudioEvent.StageEntered, (ClientStageType)Game.Instance.CurrentBattleType);
										ClientStageType batType = (ClientStageType)Game.Instance.CurrentBattleType;
										// In winmain mode the second BGM argument is true for
										// every battle type except PVP, Ladder, PVE and Raid.
										// Outside winmain mode, the stage event uses type 0 and
										// the argument is always true.
										GameAudioController.Instance.PlayBackgroundMusic (template.AudioData.BGM, batType != ClientStageType.PVP && batType != ClientStageType.Ladder && batType != ClientStageType.PVE && batType != ClientStageType.Raid, false);
								} else {
										GameAudioController.Instance.PostStageAudioEvent (GameAudioController.GameAudioEvent.StageEntered, 0);
										GameAudioController.Instance.PlayBackgroundMusic (template.AudioData.BGM, true, false);
								}
						}
				}

				/// <summary>
				/// 重新设置关卡AI
				/// </summary>
				private void _ResetStageAI (ISimulator simulator)
				{
						// A stage proxy is created only when this lookup returns null, so repeated
						// resets reuse the existing proxy. Its AI comes from StageManager's
						// current stage template, not directly from this instance.
						var unit = StageUnitManager.Instance.GetStageUnit (4, 0);
						if (unit == null) {
								StageProxyDescriptor desc = new StageProxyDescriptor ();
								desc.unitID = 0;
								desc.simulator = simulator;
								desc.unitTemplateID = 0;
								var stageProxy = StageUnitManager.Instance.CreateStageUnit (desc) as StageProxy;
								stageProxy.LoadAI (StageManager.Instance.CurrentStage.template.AI);
						}
				}

				/// <summary>
				/// Each camp maps to one bit of campIndices: Black 1, Blue 2, Red 4, White 8. For
				/// example, campIndices 5 matches Black and Red. Any other camp never matches.
				/// </summary>
				private bool _MatchCamp (EffectCampType camp, int campIndices)
				{
						switch (camp) {
						case EffectCampType.Black:
								return (campIndices & 1) != 0;
						case EffectCampType.Blue:
								return (campIndices & 2) != 0;
						case EffectCampType.Red:
								return (campIndices & 4) != 0;
						case EffectCampType.White:
								return (campIndices & 8) != 0;
						}
						return false;
				}

				private void _ApplyMapHouseAffix (Client.StageUnits.BattleStageUnit unit, MapWorkAffixsTemplate template)
				{
						// Every element whose camp bit and object type both match is applied, so
						// one affix can apply several elements to the same unit.
						foreach (var elem in template.elements) {
								if (!(_MatchCamp (unit.ClientCharacter.Camp, elem.camp_type)))
										continue;
								if (!(elem.object_types.Contains (unit.ObjectData.objectType)))
										continue;
								foreach (var attr in elem.attributes) {
										// Absolute entries set the attribute value, and the others
										// change it relative to the current value.
										if (attr.absolute)
												unit.ClientCharacter.ChangeAttributeAbsoluteValue (attr.attr_key, attr.value);
										else
												unit.ClientCharacter.ChangeAttributeRelativeValue (attr.attr_key, attr.value);
								}
								foreach (var skill in elem.passive_skills) {
										// Each passive skill is created with the Stage source and
										// started immediately.
										unit.ClientCharacter.CreatePassiveSkill (skill.skill_id, PassiveCreateSource.Stage, skill.level);
										unit.ClientCharacter.StartPassiveSkill (skill.skill_id);
								}
								foreach (var skill in elem.dead_skills) {
										unit.AddDeadSkill (skill);
								}
						}
				}
        
        /// <summary>
        /// Difficulty starts at 1 and level at 0; a level of 0 makes the constructor and
        /// ModifyForEditor take the level from the client template.
        /// </summary>
        private AttributeValueInt32 __difficulty = (AttributeValueInt32)1;
        protected AttributeValueInt32 _level = (AttributeValueInt32)0;
        protected AttributeValueInt32 __type = (AttributeValueInt32)0;
        protected ClientStageTemplate _clientStageTemplate = null;
        private List<int> _affixes = null;
		}
}
