/*
 * Keeps a per-role record of team battle state and relays it between teammates. Host-side game
 * events write changes into the host's AIPlayerRemainingData and flag them with AddNeedSync. Tick
 * then sends the flagged fields in a TeamUpdateStageInfo. An incoming TeamUpdateStageInfoRe is
 * decoded key by key into one Sync* struct per category, and each struct goes to its HandleSync*
 * method. That method stores the value in the sender's record and, only while enabled, applies it
 * to the scene. Init subscribes the handlers and binds _hostData, and Clear undoes both.
 * SetEnbale(true) runs Init, flags all host data and replays every stored teammate record.
 */
using System;
using Client.Character;
using Client.GameEvent;
using Client.StageUnits;
using Client.Stages;
using Client.UI;
using LanraRel.Bean;
using LuaInterface;
using Unique;
using Unique.Cameras;
using Unique.Collections;
using Unique.StageUnits;
using UnityEngine;

namespace Client.BattleSync {
	/// <summary>
	/// Used through the static Instance field; every piece of state is per instance except the
	/// shared _tempSkillOPs scratch list.
	/// </summary>
	public class BattleSyncManager {
		public BattleSyncManager() {
			// Records are ordered by SyncRoleID.Comparer, so camera cycling,
			// _GetFirstActivePlayerUnit, Tick and Dump all walk roles in that comparer's order
			// rather than in arrival order.
			this._AIPlayerRemainingData = new SortedTable<SyncRoleID, AIPlayerRemainingData>(SyncRoleID.Comparer);
			this._fastLookup = new SortedTable<int, AIPlayerRemainingData>();
			// Position sync starts on; incoming mirror events (idle / bussy) switch it on and off
			// in HandleSyncMirrorPlayerEvent.
			this._needSyncPosition = true;
			// Both counters are built with 1f and advanced by Tick with deltaTime; each is Reset
			// only after Increase reports true.
			this._syncPositionCounter = new Counter(1f);
			this._syncCounter = new Counter(1f);
			this._lastDeadPosition = Vector3.zero;
			this._lastDeadRotation = Quaternion.identity;
		}

		/// <summary>
		/// Cycles the camera through the records in table order, one per call, and does nothing
		/// while disabled or when the table is empty. The host's own record is not skipped.
		/// </summary>
		public void SwitchCameraTarget(SmartCamera smartCamera) {
			if (this.GetEnable()) {
				SortedTable<SyncRoleID, AIPlayerRemainingData>.ValueList values = this._AIPlayerRemainingData.Values;
				int count = values.Count;
				if (count > 0) {
					// The modulo keeps the index in range after the table shrinks: with 3 records
					// and _nextOrder at 4 it becomes 1, so index 1 is followed and the next call
					// uses 2.
					this._nextOrder %= count;
					PlayerUnit player = values[this._nextOrder].player;
					if (player != null) {
						Client.Character.Character character = player.player;
						smartCamera.FollowTarget = character;
					}
					// The index advances even when the record has no unit, so such a call leaves
					// the camera where it was.
					this._nextOrder++;
				}
			}
		}

		/// <summary>
		/// Returns the first unit, in table order, whose character exists and reports IsActive. It
		/// returns null while disabled or when none qualifies. The host's own record is not
		/// excluded.
		/// </summary>
		private PlayerUnit _GetFirstActivePlayerUnit() {
			if (this.GetEnable()) {
				SortedTable<SyncRoleID, AIPlayerRemainingData>.ValueList values = this._AIPlayerRemainingData.Values;
				for (int index = 0; index < values.Count; index++) {
					PlayerUnit player = values[index].player;
					if (player != null && player.player != null && player.player.IsActive()) {
						return player;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Forces the current stage to complete and shows a hint whose text comes from
		/// LuaI18N.Find; it has no effect while disabled.
		/// </summary>
		private void _CompleteStage() {
			if (this.GetEnable()) {
				GameStageManager.Instance.CurrentStageData.ForceComplete();
				string hint = LuaI18N.Find(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(81266));
				MessageHint.Show(hint);
			}
		}

		/// <summary>
		/// Resets the per-battle fields; Clear calls it after the tables have been emptied.
		/// </summary>
		private void _ClearBattleData() {
			this._nextOrder = 0;
			this._lastDeadPosition = Vector3.zero;
			this._lastDeadRotation = Quaternion.identity;
			this._completeStageByOthers = false;
		}

		/// <summary>
		/// Resolves the role to a unit present in the scene; when none is found, no combine skill
		/// is cast.
		/// </summary>
		private void _CastPetCombineSkill(SyncRoleID roleID) {
			PlayerUnit playerUnit = BattleSyncManager._RoleIDToPlayerUnit(roleID);
			if (playerUnit != null) {
				PetCombineSkillTools.CastOtherPlayerPetCombineSkill(playerUnit.player);
			}
		}

		/// <summary>
		/// ImBack runs before the pose is chosen, so the revived unit can itself be picked if it is
		/// active and comes first in table order. Without any active unit, the last recorded death
		/// pose is used, which is Vector3.zero / identity after a reset.
		/// </summary>
		public void RevivePlayerUnit(PlayerUnit playerUnit) {
			playerUnit.ImBack();
			Vector3 lastDeadPosition = this._lastDeadPosition;
			Quaternion lastDeadRotation = this._lastDeadRotation;
			PlayerUnit firstActivePlayerUnit = this._GetFirstActivePlayerUnit();
			if (firstActivePlayerUnit != null) {
				lastDeadPosition = firstActivePlayerUnit.GetPosition(0);
				lastDeadRotation = firstActivePlayerUnit.GetRotation(0);
			}

			playerUnit.SetPosition(lastDeadPosition, 0);
			playerUnit.SetRotation(lastDeadRotation, 0);
		}

		/// <summary>
		/// Stores the pose of _hostData.player whatever unit is passed in, so _hostData must
		/// already be bound by Init.
		/// </summary>
		private void _OnPlayerUnitDead(PlayerUnit player) {
			this._lastDeadPosition = this._hostData.player.GetPosition(0);
			this._lastDeadRotation = this._hostData.player.GetRotation(0);
		}

		/// <summary>
		/// Messages whose roleId and gsId match the local host are ignored. When there is no host
		/// unit or character yet, every message is processed.
		/// </summary>
		public void HandleBean(TeamUpdateStageInfoRe arg) {
			HostPlayerUnit hostPlayer = GameStageUnitManager.Instance.HostPlayer;
			if (hostPlayer == null || hostPlayer.player == null || hostPlayer.player.RoleID != arg.roleId || hostPlayer.player.GSID != arg.gsId) {
				// One struct per category is built for the sender. Each handler below decides on
				// its own, through IsVaild, whether its struct carries data.
				SyncRoleID syncRoleID = new SyncRoleID(arg.roleId, arg.gsId);
				SyncFighter syncFighter = new SyncFighter(syncRoleID);
				SyncPosition syncPosition = new SyncPosition(syncRoleID);
				SyncInteractive syncInteractive = new SyncInteractive(syncRoleID);
				SyncPet syncPet = new SyncPet(syncRoleID);
				SyncBuffPet syncBuffPet = new SyncBuffPet(syncRoleID);
				SyncPlayerEvent syncPlayerEvent = new SyncPlayerEvent(syncRoleID);
				SyncBattleEvent syncBattleEvent = new SyncBattleEvent(syncRoleID);
				SyncBattleTrade syncBattleTrade = new SyncBattleTrade(syncRoleID);
				SyncCastSkill syncCastSkill = new SyncCastSkill(syncRoleID);
				SyncLevelPhase syncLevelPhase = new SyncLevelPhase(syncRoleID);
				SyncPetDead syncPetDead = new SyncPetDead(syncRoleID);
				SyncCastPetCombineSkill syncCastPetCombineSkill = new SyncCastPetCombineSkill(syncRoleID);
				SyncPitEvent syncPitEvent = new SyncPitEvent(syncRoleID);
				SyncTeammateRevive syncTeammateRevive = new SyncTeammateRevive(syncRoleID);
				SyncMirrorPlayerEvent syncMirrorPlayerEvent = new SyncMirrorPlayerEvent(syncRoleID);
				SyncGiveUpTrade syncGiveUpTrade = new SyncGiveUpTrade(syncRoleID);
				global::System.Collections.Generic.List<int> infoKeys = arg.teamUpdateStageInfo.infoKeys;
				global::System.Collections.Generic.List<long> infoValues = arg.teamUpdateStageInfo.infoValues;

				// infoKeys and infoValues are parallel lists read by the same index. Keys that
				// match no case fall out of the switch and are ignored.
				for (int index = 0; index < infoKeys.Count; index++) {
					BattleSyncBeanEnum battleSyncBeanEnum = (BattleSyncBeanEnum) infoKeys[index];
					long infoValue = infoValues[index];
					BattleSyncBeanEnum battleSyncBeanEnum2 = battleSyncBeanEnum;
					switch (battleSyncBeanEnum2) {
						case BattleSyncBeanEnum.playerHP: {
							// Fighter and position are the only categories that set vaild
							// explicitly here.
							syncFighter.playerHP = infoValue;
							syncFighter.vaild = true;
							continue;
						}
						case BattleSyncBeanEnum.monsterHP: {
							syncFighter.monsterHP = infoValue;
							syncFighter.vaild = true;
							continue;
						}
						case BattleSyncBeanEnum.positionX10000: {
							// Positions travel as fixed point scaled by 10000, so a value of
							// 123456 becomes 12.3456f. Any axis missing from the message keeps the
							// value the SyncPosition constructor gave it.
							syncPosition.playerPosition.x = infoValue / 10000f;
							syncPosition.vaild = true;
							continue;
						}
						case BattleSyncBeanEnum.positionY10000: {
							syncPosition.playerPosition.y = infoValue / 10000f;
							syncPosition.vaild = true;
							continue;
						}
						case BattleSyncBeanEnum.positionZ10000: {
							syncPosition.playerPosition.z = infoValue / 10000f;
							syncPosition.vaild = true;
							continue;
						}
						case BattleSyncBeanEnum.interactableCharacterID: {
							syncInteractive.interactableCharacterID = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.petTeamID: {
							syncPet.teamID = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.petTeamOrder: {
							syncPet.teamOrder = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.buffPet: {
							syncBuffPet.buffPetID = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.playerEvent: {
							syncPlayerEvent.playerEvent = (PlayerEventType) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.battleEvent: {
							syncBattleEvent.battleEvent = (BattleEventType) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.tradeWant: {
							syncBattleTrade.wantPos = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.tradeSend: {
							syncBattleTrade.sendPos = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.tradeEvent: {
							syncBattleTrade.tradeEvent = (TradeEventType) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.teammateGiveUpEvent: {
							syncGiveUpTrade.giveUpTradeEventType = (GiveUpTradeEventType) ((int) infoValue);
							continue;
						}
						// Up to ten skill operations (slots 0 to 9) travel per message, each as an
						// id key and an op key.
						case BattleSyncBeanEnum.castSkillID_0: {
							syncCastSkill.skill_0.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_0: {
							syncCastSkill.skill_0.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_1: {
							syncCastSkill.skill_1.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_1: {
							syncCastSkill.skill_1.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_2: {
							syncCastSkill.skill_2.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_2: {
							syncCastSkill.skill_2.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_3: {
							syncCastSkill.skill_3.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_3: {
							syncCastSkill.skill_3.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_4: {
							syncCastSkill.skill_4.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_4: {
							syncCastSkill.skill_4.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_5: {
							syncCastSkill.skill_5.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_5: {
							syncCastSkill.skill_5.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_6: {
							syncCastSkill.skill_6.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_6: {
							syncCastSkill.skill_6.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_7: {
							syncCastSkill.skill_7.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_7: {
							syncCastSkill.skill_7.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_8: {
							syncCastSkill.skill_8.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_8: {
							syncCastSkill.skill_8.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.castSkillID_9: {
							syncCastSkill.skill_9.id = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castSkillOP_9: {
							syncCastSkill.skill_9.op = (CastSkillOP) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.petDead: {
							syncPetDead.deadPetID = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.castPetCombineSkill: {
							syncCastPetCombineSkill.castPetCombineSkill = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.pitEvent: {
							syncPitEvent.pitEvent = (PitEventType) ((int) infoValue);
							continue;
						}
						case BattleSyncBeanEnum.teammateRevive_low: {
							// The low key keeps the upper 32 bits of rid and ORs in the value; the
							// high key keeps the lower 32 bits and ORs in value << 32. Either
							// order gives the same result: low 5 with high 2 yields rid
							// 0x0000000200000005.
							syncTeammateRevive.teammateRoleID.rid = (syncTeammateRevive.teammateRoleID.rid &
							                                         -4294967296L) | infoValue;
							continue;
						}
						case BattleSyncBeanEnum.teammateRevive_high: {
							syncTeammateRevive.teammateRoleID.rid = (syncTeammateRevive.teammateRoleID.rid &
							                                         4294967295L) | (infoValue << 32);
							continue;
						}
						case BattleSyncBeanEnum.teammateRevive_gs: {
							syncTeammateRevive.teammateRoleID.gsid = (int) infoValue;
							continue;
						}
						case BattleSyncBeanEnum.mirrorPlayerEvent: {
							syncMirrorPlayerEvent.mirrorPlayerEvent = (MirrorPlayerEvent) ((int) infoValue);
							continue;
						}
					}
				}

				// The same key/value lists are read a second time under BattleSyncBeanSingleEnum.
				// Only levelPhase is taken from this pass.
				global::System.Collections.Generic.List<int> infoKeys2 = arg.teamUpdateStageInfo.infoKeys;
				global::System.Collections.Generic.List<long> infoValues2 = arg.teamUpdateStageInfo.infoValues;
				for (int index2 = 0; index2 < infoKeys2.Count; index2++) {
					BattleSyncBeanSingleEnum battleSyncBeanSingleEnum = (BattleSyncBeanSingleEnum) infoKeys2[index2];
					long singleValue = infoValues2[index2];
					BattleSyncBeanSingleEnum battleSyncBeanSingleEnum2 = battleSyncBeanSingleEnum;
					if (battleSyncBeanSingleEnum2 == BattleSyncBeanSingleEnum.levelPhase) {
						// The wire value is one above the stored phase, so a received 3 becomes
						// phase 2.
						syncLevelPhase.levelPhase = (int) singleValue - 1;
					}
				}

				// Handlers run in this fixed order for every message, so the stage-complete check
				// and the level fast-forward happen before positions, pets and skill actions are
				// applied.
				this.HandleSyncBattleEvent(ref syncBattleEvent);
				this.HandleSyncTrade(ref syncBattleTrade);
				this.HandleSyncLevelPhase(ref syncLevelPhase);
				this.HandleSyncFighter(ref syncFighter);
				this.HandleSyncPosition(ref syncPosition);
				this.HandleSyncPlayerEvent(ref syncPlayerEvent);
				this.HandleSyncPitEvent(ref syncPitEvent);
				this.HandleSyncPetDead(ref syncPetDead);
				this.HandleSyncPet(ref syncPet);
				this.HandleSyncBuffPet(ref syncBuffPet);
				this.HandleSyncInteractive(ref syncInteractive);
				this.HandleSyncCastSkill(ref syncCastSkill);
				this.HandleSyncCastPetCombineSkill(ref syncCastPetCombineSkill);
				this.HandleSyncTeammateRevive(ref syncTeammateRevive);
				this.HandleSyncMirrorPlayerEvent(ref syncMirrorPlayerEvent);
				// Unlike the other handlers, this one takes its struct by value.
				this.HandleSyncGiveUpTradeEvent(syncGiveUpTrade);
			}
		}

		/// <summary>
		/// A packet is only built when a host record exists and has pending flags. The flags are
		/// cleared only after SendDirect, so data flagged before this point goes out in this
		/// packet.
		/// </summary>
		private void _SendSyncData() {
			if (this._hostData != null && this._hostData.CheckNeedSync()) {
				TeamUpdateStageInfo teamUpdateStageInfo = TeamUpdateStageInfo.create();
				this._hostData.FillBean(teamUpdateStageInfo);
				GameLanraRelManager.Instance.SendDirect(teamUpdateStageInfo);
				this._hostData.ClearNeedSync();
			}
		}

		/// <summary>
		/// HP totals are stored even while disabled. Tick reads them through HasPlayerHP /
		/// HasMonsterHP to decide how the teammate's unit behaves.
		/// </summary>
		public void HandleSyncFighter(ref SyncFighter data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.playerHP = data.playerHP;
					remaining.monsterHP = data.monsterHP;
				}
			}
		}

		/// <summary>
		/// Positions are only queued on the teammate's cyberFight while enabled. While disabled
		/// nothing is stored in the record, so they are not kept for the later replay.
		/// </summary>
		public void HandleSyncPosition(ref SyncPosition data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null && this.GetEnable()) {
					PlayerUnit player = remaining.player;
					if (player != null) {
						player.cyberFight.AddPositionAction(data);
					}
				}
			}
		}

		/// <summary>
		/// Like positions, interactions are queued only while enabled and are not written to the
		/// record.
		/// </summary>
		public void HandleSyncInteractive(ref SyncInteractive data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null && this.GetEnable()) {
					PlayerUnit player = remaining.player;
					if (player != null) {
						player.cyberFight.AddInteractiveAction(data);
					}
				}
			}
		}

		/// <summary>
		/// The buff pet is stored on every call. Lua and the immediate TeammateBuffPetChangedEvent
		/// are notified only while enabled.
		/// </summary>
		public void HandleSyncBuffPet(ref SyncBuffPet data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.buffPetID = data.buffPetID;
					if (this.GetEnable()) {
						LuaFunction luaFireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
						if (luaFireEvent != null)
							luaFireEvent
								.CallAction(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(81316), data.roleID.rid,
									data.roleID.gsid, data.buffPetID);
						// Immediate usage makes listeners run inside this call rather than later.
						GameEventManager.Instance.FireEvent(new TeammateBuffPetChangedEvent(data.roleID.rid,
								data.roleID.gsid, data.buffPetID), GameEventManager.Usage.Immediate);
					}
				}
			}
		}

		/// <summary>
		/// The team is stored on every call. While enabled, the teammate's pets are switched
		/// through PetSwitchTools and TeamatePetTeamChangeEvent is fired for that unit.
		/// </summary>
		public void HandleSyncPet(ref SyncPet data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.petTeamID = data.teamID;
					remaining.petTeamOrder = data.teamOrder;
					if (this.GetEnable()) {
						PlayerUnit player = remaining.player;
						if (player != null) {
							PetSwitchTools.SpecifySwitch(player, remaining.petTeamID, remaining.petTeamOrder);
							GameEventManager.Instance.FireEvent(new TeamatePetTeamChangeEvent(player),
								GameEventManager.Usage.Immediate);
						}
					}
				}
			}
		}

		/// <summary>
		/// The last event is kept in the record, so SetEnbale's replay can apply a dying or revive
		/// received while disabled.
		/// </summary>
		public void HandleSyncPlayerEvent(ref SyncPlayerEvent data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.playerEvent = data.playerEvent;
					if (this.GetEnable()) {
						switch (data.playerEvent) {
							case PlayerEventType.dying: {
								if (remaining.player != null) {
									remaining.player.GoDie();
								}
								// Both the synced HP and the locally tracked HP cost are zeroed,
								// so Dump shows 0 for that teammate.
								remaining.playerHP = 0f;
								remaining.playerHPCost = 0f;
								this._OnPlayerUnitDead(remaining.player);
								break;
							}
							case PlayerEventType.revive: {
								if (remaining.player != null) {
									this.RevivePlayerUnit(remaining.player);
								}
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A complete event from any teammate force-completes the local stage, and only while
		/// enabled.
		/// </summary>
		public void HandleSyncBattleEvent(ref SyncBattleEvent data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.battleEvent = data.battleEvent;
					if (this.GetEnable()) {
						BattleEventType battleEvent = data.battleEvent;
						if (battleEvent == BattleEventType.complete) {
							this._CompleteStage();
						}
					}
				}
			}
		}

		/// <summary>
		/// The record keeps all three trade values. The Lua callback gets the want and send
		/// positions plus a bool that is true only for TradeEventType.confirm.
		/// </summary>
		public void HandleSyncTrade(ref SyncBattleTrade data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.tradeEvent = data.tradeEvent;
					remaining.tradeSendPos = data.sendPos;
					remaining.tradeWantPos = data.wantPos;
					if (this.GetEnable()) {
						LuaFunction luaFireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
						if (luaFireEvent != null)
							luaFireEvent.CallAction(
								JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(81368), data.roleID.rid,
								data.roleID.gsid, data.wantPos, data.sendPos,
								data.tradeEvent == TradeEventType.confirm);
					}
				}
			}
		}

		/// <summary>
		/// The give-up event is stored and, while enabled, passed to Lua together with the sender's
		/// rid and gsid.
		/// </summary>
		public void HandleSyncGiveUpTradeEvent(SyncGiveUpTrade data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.giveUpTradeEventType = data.giveUpTradeEventType;
					if (this.GetEnable()) {
						LuaFunction luaFireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
						if (luaFireEvent != null)
							luaFireEvent.CallAction(
								JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(81406), data.roleID.rid,
								data.roleID.gsid, data.giveUpTradeEventType);
					}
				}
			}
		}

		/// <summary>
		/// Acts only when the revived teammate named in the message is the local host; any other
		/// target is just stored.
		/// </summary>
		public void HandleSyncTeammateRevive(ref SyncTeammateRevive data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.teammateRoleID = data.teammateRoleID;
					if (this.GetEnable()) {
						HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
						if (hostPlayer != null) {
							long roleID = hostPlayer.RoleID;
							int gsid = hostPlayer.GSID;
							if (roleID == data.teammateRoleID.rid && gsid == data.teammateRoleID.gsid) {
								// The local revive runs before Lua is notified.
								Game.Instance.DoBattleTeammateRevive();
								LuaFunction luaFireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
								if (luaFireEvent != null)
									luaFireEvent
										.CallAction(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(81442));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// idle enables and bussy disables the host's periodic position flagging in Tick. Other
		/// values change nothing.
		/// </summary>
		public void HandleSyncMirrorPlayerEvent(ref SyncMirrorPlayerEvent data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.mirrorPlayerEvent = data.mirrorPlayerEvent;
					if (this.GetEnable()) {
						switch (remaining.mirrorPlayerEvent) {
							case MirrorPlayerEvent.idle: {
								this._needSyncPosition = true;
								break;
							}
							case MirrorPlayerEvent.bussy: {
								this._needSyncPosition = false;
								break;
							}
						}
					}

					// The stored event is always reset to none, so the record never keeps idle or
					// bussy and a later replay from the record carries none.
					remaining.mirrorPlayerEvent = MirrorPlayerEvent.none;
				}
			}
		}

		/// <summary>
		/// There is no IsVaild check here. While disabled, the operations are copied into the
		/// record's skills for replay. While enabled, they are queued on the teammate's unit.
		/// </summary>
		public void HandleSyncCastSkill(ref SyncCastSkill data) {
			AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
			if (remaining != null) {
				if (!this.GetEnable()) {
					data.ToArray(ref remaining.skills);
				} else {
					PlayerUnit player = remaining.player;
					if (player != null) {
						// The static scratch list is filled, consumed and cleared within this
						// call, so it is empty again before the next message.
						data.ToArray(ref BattleSyncManager._tempSkillOPs);
						for (int index = 0; index < BattleSyncManager._tempSkillOPs.Count; index++) {
							player.cyberFight.AddCastSkillAction(BattleSyncManager._tempSkillOPs[index]);
						}

						BattleSyncManager._tempSkillOPs.Clear();
					}
				}
			}
		}

		/// <summary>
		/// The stored phase only ever rises to the highest value seen. While enabled, the stage is
		/// moved forward to it but never back. Example: stored highest 2 and incoming 4 stores 4; a
		/// stage at phase 3 then gets FastForward(4), while a stage already at 5 is left alone.
		/// </summary>
		public void HandleSyncLevelPhase(ref SyncLevelPhase data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					int singleValue = this.GetSingleValue(BattleSyncDataType.levelPhase);
					if (singleValue < data.levelPhase) {
						this.SetSingleValue(BattleSyncDataType.levelPhase, data.levelPhase);
					}

					if (this.GetEnable()) {
						singleValue = this.GetSingleValue(BattleSyncDataType.levelPhase);
						StageData currentStageData = GameStageManager.Instance.CurrentStageData;
						int levelPhase = currentStageData.LevelPhase;
						if (levelPhase != singleValue) {
							if (levelPhase < singleValue) {
								currentStageData.FastForward(singleValue);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// While enabled and the teammate's unit exists, the pet with that ID in the teammate's pit
		/// is killed. An unknown ID is ignored.
		/// </summary>
		public void HandleSyncPetDead(ref SyncPetDead data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.deadPetID = data.deadPetID;
					if (this.GetEnable() && remaining.player != null) {
						PetUnit petUnitByPetID = remaining.player.pit.GetPetUnitByPetID(data.deadPetID);
						if (petUnitByPetID != null) {
							petUnitByPetID.GoDie();
						}
					}
				}
			}
		}

		public void HandleSyncCastPetCombineSkill(ref SyncCastPetCombineSkill data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					// While disabled the value stays in the record for the replay. When applied,
					// it is reset to 0 so the combine skill is not cast a second time.
					remaining.castPetCombineSkill = data.castPetCombineSkill;
					if (this.GetEnable()) {
						this._CastPetCombineSkill(remaining.roleID);
						remaining.castPetCombineSkill = 0;
					}
				}
			}
		}

		/// <summary>
		/// allDead removes the teammate's current pet and allRevive revives all of its pets. Any
		/// other value is only stored.
		/// </summary>
		public void HandleSyncPitEvent(ref SyncPitEvent data) {
			if (data.IsVaild()) {
				AIPlayerRemainingData remaining = this.GetRemaining(data.roleID);
				if (remaining != null) {
					remaining.pitEvent = data.pitEvent;
					if (this.GetEnable() && remaining.player != null) {
						Pit pit = remaining.player.pit;
						switch (remaining.pitEvent) {
							case PitEventType.allDead: {
								pit.TakeCurrentPetAway();
								break;
							}
							case PitEventType.allRevive: {
								pit.ReviveAllPets();
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the value into every record, not only into one role's record.
		/// </summary>
		private void SetSingleValue(BattleSyncDataType type, int value) {
			SortedTable<SyncRoleID, AIPlayerRemainingData>.Enumerator enumerator =
				this._AIPlayerRemainingData.GetEnumerator();
			while (enumerator.MoveNext()) {
				AIPlayerRemainingData remaining = enumerator.Current.Value;
				AIPlayerRemainingData.Single single = remaining.single;
				BattleSyncDataType battleSyncDataType = type;
				if (battleSyncDataType == BattleSyncDataType.levelPhase) {
					single.levelPhaseRe = value;
				}
			}
		}

		/// <summary>
		/// Returns the largest levelPhaseRe across all records, or Int32.MinValue when the table is
		/// empty. Any real phase is therefore larger than that starting value.
		/// </summary>
		private int GetSingleValue(BattleSyncDataType type) {
			int highest = global::System.Int32.MinValue;
			SortedTable<SyncRoleID, AIPlayerRemainingData>.Enumerator enumerator = this._AIPlayerRemainingData.GetEnumerator();
			while (enumerator.MoveNext()) {
				AIPlayerRemainingData value = enumerator.Current.Value;
				AIPlayerRemainingData.Single single = value.single;
				int playerValue = global::System.Int32.MinValue;
				BattleSyncDataType battleSyncDataType = type;
				if (battleSyncDataType == BattleSyncDataType.levelPhase) {
					playerValue = single.levelPhaseRe;
				}

				highest = ((highest >= playerValue) ? highest : playerValue);
			}

			return highest;
		}

		/// <summary>
		/// Dereferences the result of GetRemaining, so roleID must resolve to a record, that is, a
		/// unit in the scene or a valid role ID. The change goes out on the next periodic send.
		/// </summary>
		public void RecordBuffPetChanged(SyncRoleID roleID, int buffPetID) {
			AIPlayerRemainingData remaining = this.GetRemaining(roleID);
			remaining.buffPetID = buffPetID;
			remaining.AddNeedSync(BattleSyncDataType.buffPet);
		}

		/// <summary>
		/// Trades are sent at once instead of waiting for the periodic send. The sync timer is
		/// reset as part of that send.
		/// </summary>
		public void RecordTrade(SyncRoleID roleID, int wantPos, int sendPos, bool confirm) {
			AIPlayerRemainingData remaining = this.GetRemaining(roleID);
			remaining.tradeWantPos = wantPos;
			remaining.tradeSendPos = sendPos;
			remaining.tradeEvent = ((!confirm) ? TradeEventType.cancel : TradeEventType.confirm);
			remaining.AddNeedSync(BattleSyncDataType.trade);
			BattleSyncManager.Instance.SendSyncDataImmediate();
		}

		/// <summary>
		/// Flagged only; it goes out with the next periodic send.
		/// </summary>
		public void RecordTeammateRevive(SyncRoleID roleID, SyncRoleID teammateRoleID) {
			AIPlayerRemainingData remaining = this.GetRemaining(roleID);
			remaining.teammateRoleID = teammateRoleID;
			remaining.AddNeedSync(BattleSyncDataType.teammateRevive);
		}

		/// <summary>
		/// Like trades, giving up is sent immediately.
		/// </summary>
		public void GiveUpTrade(SyncRoleID roleID) {
			AIPlayerRemainingData remaining = this.GetRemaining(roleID);
			remaining.giveUpTradeEventType = GiveUpTradeEventType.confirm;
			remaining.AddNeedSync(BattleSyncDataType.teammateGiveUpTrade);
			BattleSyncManager.Instance.SendSyncDataImmediate();
		}

		/// <summary>
		/// Only interactions done by the host are recorded. The interacted object's character ID is
		/// what gets synced.
		/// </summary>
		private void _OnInteract(GameEventArgs args) {
			OnInteractEvent onInteractEvent = args as OnInteractEvent;
			if (onInteractEvent.ByHost) {
				int characterID = ClientStageUnitManager.GetCharacterID(onInteractEvent.InteractiveObject);
				this._hostData.interactableCharacterID = characterID;
				this._hostData.AddNeedSync(BattleSyncDataType.interactableCharacterID);
			}
		}

		/// <summary>
		/// The death is flagged twice, as a dying event and as HP 0. The camera moves to the first
		/// active unit and the host's pose is saved for reviving.
		/// </summary>
		private void _OnHostPlayerDying(GameEventArgs args) {
			this._hostData.playerEvent = PlayerEventType.dying;
			this._hostData.AddNeedSync(BattleSyncDataType.playerEvent);
			this._hostData.playerHP = 0f;
			this._hostData.AddNeedSync(BattleSyncDataType.playerHP);
			PlayerUnit firstActivePlayerUnit = this._GetFirstActivePlayerUnit();
			if (firstActivePlayerUnit != null) {
				SmartCamera.Instance.FollowTarget = firstActivePlayerUnit.player;
			}

			this._OnPlayerUnitDead(this._hostData.player);
		}

		/// <summary>
		/// The revive is flagged, and the camera returns to the host.
		/// </summary>
		private void _OnHostPlayerRevive(GameEventArgs args) {
			this._hostData.playerEvent = PlayerEventType.revive;
			this._hostData.AddNeedSync(BattleSyncDataType.playerEvent);
			SmartCamera.Instance.FollowHostPlayer();
		}

		/// <summary>
		/// Only completions not marked as caused by others are sent out. _ClearBattleData resets
		/// that mark.
		/// </summary>
		private void _OnGameStageStateChanged(GameEventArgs args) {
			GameStageStateChangedEvent gameStageStateChangedEvent = args as GameStageStateChangedEvent;
			if (gameStageStateChangedEvent.Completed && !this._completeStageByOthers) {
				this._hostData.battleEvent = BattleEventType.complete;
				this._hostData.AddNeedSync(BattleSyncDataType.battleEvent);
			}
		}

		/// <summary>
		/// Attributes damage (negative HP changes only, negated to positive) to role records.
		/// Host-side damage, including from the host's pets and servitors, is added to the host's
		/// synced totals and flagged. Damage by or to other tracked players is added only to their
		/// local *HPCost totals. Example: the host's pet deals 30, Value is -30, and the host's
		/// monsterHP grows by 30 and is flagged.
		/// </summary>
		private void _OnHPChanged(GameEventArgs args) {
			HpChangedEvent hpChangedEvent = args as HpChangedEvent;
			if (hpChangedEvent.Value < 0f) {
				BattleStageUnit caster =
					GameStageUnitManager.Instance.GetStageUnitByCharacterID(hpChangedEvent.CasterID) as
						BattleStageUnit;
				BattleStageUnit receiver =
					GameStageUnitManager.Instance.GetStageUnitByCharacterID(hpChangedEvent.ReceiverID) as
						BattleStageUnit;
				float damage = -hpChangedEvent.Value;
				// HostPlayerUnit is tested before PlayerUnit, so hits by the host take the flagged
				// path.
				if (caster is HostPlayerUnit) {
					AIPlayerRemainingData remaining = this.GetRemaining(caster);
					remaining.monsterHP += damage;
					remaining.AddNeedSync(BattleSyncDataType.monsterHP);
				} else if (caster is PlayerUnit) {
					// Encounter players have no record and are skipped.
					if (caster is EncounterPlayerUnit) {
						return;
					}

					AIPlayerRemainingData remaining = this.GetRemaining(caster);
					remaining.monsterHPCost += damage;
				} else if (caster is PetUnit) {
					BattleStageUnit casterMaster =
						(caster as PetUnit).GetMaster() as BattleStageUnit;
					if (casterMaster is HostPlayerUnit) {
						AIPlayerRemainingData remaining = this.GetRemaining(casterMaster);
						remaining.monsterHP += damage;
						remaining.AddNeedSync(BattleSyncDataType.monsterHP);
					} else {
						AIPlayerRemainingData remaining = this.GetRemaining(casterMaster);
						remaining.monsterHPCost += damage;
					}
				} else if (caster is ServitorMonster) {
					BattleStageUnit casterMaster =
						(caster as ServitorMonster).GetMaster() as BattleStageUnit;
					if (casterMaster is HostPlayerUnit) {
						AIPlayerRemainingData remaining = this.GetRemaining(casterMaster);
						remaining.monsterHP += damage;
						remaining.AddNeedSync(BattleSyncDataType.monsterHP);
					} else if (casterMaster is PlayerUnit && !(casterMaster is EncounterPlayerUnit)) {
						AIPlayerRemainingData remaining = this.GetRemaining(casterMaster);
						remaining.monsterHPCost += damage;
					}
				} else if (caster is Monster) {
					// Monster damage is booked on the receiving side: playerHP for the host and
					// playerHPCost for other tracked players.
					if (receiver is HostPlayerUnit) {
						AIPlayerRemainingData remaining = this.GetRemaining(receiver);
						remaining.playerHP += damage;
						remaining.AddNeedSync(BattleSyncDataType.playerHP);
					} else if (receiver is PlayerUnit && !(receiver is EncounterPlayerUnit)) {
						AIPlayerRemainingData remaining = this.GetRemaining(receiver);
						remaining.playerHPCost += damage;
					} else if (receiver is PetUnit) {
						BattleStageUnit receiverMaster =
							(receiver as PetUnit).GetMaster() as BattleStageUnit;
						if (receiverMaster is HostPlayerUnit) {
							AIPlayerRemainingData remaining = this.GetRemaining(receiverMaster);
							remaining.playerHP += damage;
							remaining.AddNeedSync(BattleSyncDataType.playerHP);
						} else {
							AIPlayerRemainingData remaining = this.GetRemaining(receiverMaster);
							remaining.playerHPCost += damage;
						}
					}
				}
			}
		}

		/// <summary>
		/// Only successful switches whose playerCharacterId is 0 are recorded, and they go against
		/// the host's record.
		/// </summary>
		private void _OnPetSwitchResult(GameEventArgs args) {
			PetSwitchResultEventArgs petSwitchResultEventArgs = args as PetSwitchResultEventArgs;
			if (petSwitchResultEventArgs.result == PetSwitchResult.Success &&
			    petSwitchResultEventArgs.playerCharacterId == 0) {
				HostPlayerUnit hostPlayer = GameStageUnitManager.Instance.HostPlayer;
				AIPlayerRemainingData remaining = this.GetRemaining(hostPlayer);
				remaining.petTeamID = petSwitchResultEventArgs.teamId;
				remaining.petTeamOrder = petSwitchResultEventArgs.petOrder;
				remaining.AddNeedSync(BattleSyncDataType.petTeam);
			}
		}

		/// <summary>
		/// The team is set to -1/-1 and the pending petTeam and deadPetID flags are withdrawn, so
		/// only the allDead pit event is flagged for sending.
		/// </summary>
		private void _OnMyFollowPetsAllDie(GameEventArgs args) {
			MyFollowPetsAllDieEventArgs myFollowPetsAllDieEventArgs = args as MyFollowPetsAllDieEventArgs;
			PlayerUnit playerUnit =
				ClientStageUnitManager.Instance.GetStageUnitByCharacterID(myFollowPetsAllDieEventArgs
					.playerCharacterId) as PlayerUnit;
			AIPlayerRemainingData remaining = this.GetRemaining(playerUnit);
			remaining.petTeamID = -1;
			remaining.petTeamOrder = -1;
			remaining.ClearNeedSync(BattleSyncDataType.petTeam);
			remaining.deadPetID = 0;
			remaining.ClearNeedSync(BattleSyncDataType.deadPetID);
			remaining.pitEvent = PitEventType.allDead;
			remaining.AddNeedSync(BattleSyncDataType.pitEvent);
		}

		/// <summary>
		/// Maps each host cast result to a skill operation and appends it to the host's pending
		/// skills. A result not listed keeps the default op value.
		/// </summary>
		private void _OnCastSkill(global::Unique.Skill.Skill skill, CastSkillResult result) {
			if (this._hostData != null) {
				SkillOP skillOP = default(SkillOP);
				skillOP.id = skill.ID;
				CastSkillResult castSkillResult = result;
				switch (castSkillResult) {
					case CastSkillResult.Cast: {
						skillOP.op = CastSkillOP.cast;
						break;
					}
					case CastSkillResult.StopLoop: {
						skillOP.op = CastSkillOP.stopLoop;
						break;
					}
					case CastSkillResult.Charging: {
						skillOP.op = CastSkillOP.charging;
						break;
					}
					case CastSkillResult.StopCharging: {
						skillOP.op = CastSkillOP.stopCharging;
						break;
					}
					case CastSkillResult.Interrupt: {
						skillOP.op = CastSkillOP.interrupt;
						break;
					}
				}

				this._hostData.skills.Add(skillOP);
				this._hostData.AddNeedSync(BattleSyncDataType.castSkill);
			}
		}

		/// <summary>
		/// The host's phase is only flagged when it rises, so a lower phase is never sent.
		/// </summary>
		private void _OnLevelPhaseChanged(GameEventArgs args) {
			LevelPhaseChangedEvent levelPhaseChangedEvent = args as LevelPhaseChangedEvent;
			int nowPhase = levelPhaseChangedEvent.Now;
			if (this._hostData.single.levelPhase < nowPhase) {
				this._hostData.single.levelPhase = nowPhase;
				this._hostData.AddNeedSync(BattleSyncDataType.levelPhase);
			}
		}

		/// <summary>
		/// Only deaths of pets found among the stage units are recorded, and each is recorded by
		/// its pet ID.
		/// </summary>
		private void _OnPetLiveOrDie(GameEventArgs args) {
			PetLiveOrDieEventArgs petLiveOrDieEventArgs = args as PetLiveOrDieEventArgs;
			PetUnit petUnit =
				GameStageUnitManager.Instance.GetStageUnitByCharacterID(petLiveOrDieEventArgs.petCharacterId) as
					PetUnit;
			if (petUnit != null && petLiveOrDieEventArgs.liveOrDie == LiveOrDie.Die) {
				this._hostData.deadPetID = petUnit.pet.PetId;
				this._hostData.AddNeedSync(BattleSyncDataType.deadPetID);
			}
		}

		/// <summary>
		/// Only a combine skill cast by the host's own role is flagged. The value 1 is what the
		/// receiver checks to cast it.
		/// </summary>
		private void _OnCastPetCombineSkill(GameEventArgs args) {
			CastPetCombineSkillEvent castPetCombineSkillEvent = args as CastPetCombineSkillEvent;
			if (castPetCombineSkillEvent.roleID == this._hostData.roleID.rid &&
			    castPetCombineSkillEvent.gsID == this._hostData.roleID.gsid) {
				this._hostData.castPetCombineSkill = 1;
				this._hostData.AddNeedSync(BattleSyncDataType.castPetCombineSkill);
			}
		}

		/// <summary>
		/// The pending dead-pet flag is withdrawn, so only the allRevive pit event is flagged.
		/// </summary>
		private void _OnMyFollowPetsAllRevive(GameEventArgs args) {
			MyFollowPetsAllDieEventArgs myFollowPetsAllDieEventArgs = args as MyFollowPetsAllDieEventArgs;
			PlayerUnit playerUnit =
				ClientStageUnitManager.Instance.GetStageUnitByCharacterID(myFollowPetsAllDieEventArgs
					.playerCharacterId) as PlayerUnit;
			AIPlayerRemainingData remaining = this.GetRemaining(playerUnit);
			remaining.deadPetID = 0;
			remaining.ClearNeedSync(BattleSyncDataType.deadPetID);
			remaining.pitEvent = PitEventType.allRevive;
			remaining.AddNeedSync(BattleSyncDataType.pitEvent);
		}

		/// <summary>
		/// Subscriptions happen once, guarded by _inited. _hostData is rebound on every call, so
		/// calling again after the host unit changes refreshes it.
		/// </summary>
		public void Init() {
			if (!this._inited) {
				this._inited = true;
				GameEventManager.Instance.SubscribeEvent(GameEvents.HpChanged,
					new GameEventSource.EventHandlerDelegate(this._OnHPChanged));
				GameEventManager.Instance.SubscribeEvent(GameEvents.HostPlayerDying,
					new GameEventSource.EventHandlerDelegate(this._OnHostPlayerDying));
				GameEventManager.Instance.SubscribeEvent(GameEvents.HostPlayerRevive,
					new GameEventSource.EventHandlerDelegate(this._OnHostPlayerRevive));
				GameEventManager.Instance.SubscribeEvent(GameEvents.GameStageStateChanged,
					new GameEventSource.EventHandlerDelegate(this._OnGameStageStateChanged));
				GameEventManager.Instance.SubscribeEvent(GameEvents.PetSwitchResult,
					new GameEventSource.EventHandlerDelegate(this._OnPetSwitchResult));
				GameEventManager.Instance.SubscribeEvent(GameEvents.MyFollowPetsAllDie,
					new GameEventSource.EventHandlerDelegate(this._OnMyFollowPetsAllDie));
				GameEventManager.Instance.SubscribeEvent(GameEvents.LevelPhaseChanged,
					new GameEventSource.EventHandlerDelegate(this._OnLevelPhaseChanged));
				GameEventManager.Instance.SubscribeEvent(GameEvents.PetLiveOrDie,
					new GameEventSource.EventHandlerDelegate(this._OnPetLiveOrDie));
				GameEventManager.Instance.SubscribeEvent(GameEvents.CastPetCombineSkill,
					new GameEventSource.EventHandlerDelegate(this._OnCastPetCombineSkill));
				GameEventManager.Instance.SubscribeEvent(GameEvents.OnInteract,
					new GameEventSource.EventHandlerDelegate(this._OnInteract));
				HostPlayerController.OnCastSkillHook +=
					new Action<global::Unique.Skill.Skill, CastSkillResult>(this._OnCastSkill);
			}

			// GetRemaining returns null while there is no host unit, so _hostData can still be
			// null after Init.
			this._hostData = this.GetRemaining(GameStageUnitManager.Instance.HostPlayer);
		}

		/// <summary>
		/// Unsubscribing with new delegate instances works because C# delegates compare equal when
		/// they have the same target and method.
		/// </summary>
		public void Clear() {
			if (this._inited) {
				this._inited = false;
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.HpChanged,
					new GameEventSource.EventHandlerDelegate(this._OnHPChanged));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.HostPlayerDying,
					new GameEventSource.EventHandlerDelegate(this._OnHostPlayerDying));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.HostPlayerRevive,
					new GameEventSource.EventHandlerDelegate(this._OnHostPlayerRevive));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.GameStageStateChanged,
					new GameEventSource.EventHandlerDelegate(this._OnGameStageStateChanged));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.PetSwitchResult,
					new GameEventSource.EventHandlerDelegate(this._OnPetSwitchResult));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.MyFollowPetsAllDie,
					new GameEventSource.EventHandlerDelegate(this._OnMyFollowPetsAllDie));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.LevelPhaseChanged,
					new GameEventSource.EventHandlerDelegate(this._OnLevelPhaseChanged));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.PetLiveOrDie,
					new GameEventSource.EventHandlerDelegate(this._OnPetLiveOrDie));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.CastPetCombineSkill,
					new GameEventSource.EventHandlerDelegate(this._OnCastPetCombineSkill));
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.OnInteract,
					new GameEventSource.EventHandlerDelegate(this._OnInteract));
				HostPlayerController.OnCastSkillHook -=
					new Action<global::Unique.Skill.Skill, CastSkillResult>(this._OnCastSkill);
			}

			// Disabling runs while _hostData is still bound, so the host record's Clear happens
			// before the reference is dropped.
			this.SetEnbale(false);
			this._hostData = null;
			this._AIPlayerRemainingData.Clear();
			this._fastLookup.Clear();
			this._ClearBattleData();
		}

		/// <summary>
		/// Acts only on a real change. Either direction clears the host record. Enabling also runs
		/// Init, flags all host data for the next send, and replays every stored teammate record so
		/// data received while disabled is applied.
		/// </summary>
		public void SetEnbale(bool enable) {
			if (this._enable != enable) {
				this._enable = enable;
				if (this._hostData != null) {
					this._hostData.Clear();
				}

				if (this._enable) {
					this.Init();
					if (this._hostData != null) {
						this._hostData.AddNeedSync(BattleSyncDataType.all);
					}

					SortedTable<SyncRoleID, AIPlayerRemainingData>.Enumerator enumerator =
						this._AIPlayerRemainingData.GetEnumerator();
					while (enumerator.MoveNext()) {
						AIPlayerRemainingData value = enumerator.Current.Value;
						// The host's own record is skipped. This comparison needs HostPlayer and
						// its player to be non-null while enabling.
						if (value.roleID.rid != GameStageUnitManager.Instance.HostPlayer.player.RoleID ||
						    value.roleID.gsid != GameStageUnitManager.Instance.HostPlayer.player.GSID) {
							// Each struct is rebuilt from the stored record and fed through the
							// same handlers as live messages. Now enabled, those handlers apply
							// the values to the scene.
							SyncBattleEvent syncBattleEvent = new SyncBattleEvent(ref value);
							this.HandleSyncBattleEvent(ref syncBattleEvent);
							SyncLevelPhase syncLevelPhase = new SyncLevelPhase(ref value);
							this.HandleSyncLevelPhase(ref syncLevelPhase);
							SyncFighter syncFighter = new SyncFighter(ref value);
							this.HandleSyncFighter(ref syncFighter);
							SyncPosition syncPosition = new SyncPosition(ref value);
							this.HandleSyncPosition(ref syncPosition);
							SyncBuffPet syncBuffPet = new SyncBuffPet(ref value);
							this.HandleSyncBuffPet(ref syncBuffPet);
							SyncPitEvent syncPitEvent = new SyncPitEvent(ref value);
							this.HandleSyncPitEvent(ref syncPitEvent);
							SyncPet syncPet = new SyncPet(ref value);
							this.HandleSyncPet(ref syncPet);
							SyncPlayerEvent syncPlayerEvent = new SyncPlayerEvent(ref value);
							this.HandleSyncPlayerEvent(ref syncPlayerEvent);
							SyncBattleTrade syncBattleTrade = new SyncBattleTrade(ref value);
							this.HandleSyncTrade(ref syncBattleTrade);
							SyncCastSkill syncCastSkill = new SyncCastSkill(ref value);
							this.HandleSyncCastSkill(ref syncCastSkill);
							SyncPetDead syncPetDead = new SyncPetDead(ref value);
							this.HandleSyncPetDead(ref syncPetDead);
							SyncCastPetCombineSkill syncCastPetCombineSkill = new SyncCastPetCombineSkill(ref value);
							this.HandleSyncCastPetCombineSkill(ref syncCastPetCombineSkill);
							SyncTeammateRevive syncTeammateRevive = new SyncTeammateRevive(ref value);
							this.HandleSyncTeammateRevive(ref syncTeammateRevive);
							SyncMirrorPlayerEvent syncMirrorPlayerEvent = new SyncMirrorPlayerEvent(ref value);
							this.HandleSyncMirrorPlayerEvent(ref syncMirrorPlayerEvent);
						}
					}
				}
			}
		}

		public bool GetEnable() {
			return this._enable;
		}

		/// <summary>
		/// While enabled, it updates how each teammate unit behaves and flags the host's position
		/// and mirror state. The send timer runs whether enabled or not, but a send needs a host
		/// record with pending flags.
		/// </summary>
		public void Tick(float deltaTime) {
			if (this._enable) {
				SortedTable<SyncRoleID, AIPlayerRemainingData>.Enumerator enumerator =
					this._AIPlayerRemainingData.GetEnumerator();
				while (enumerator.MoveNext()) {
					AIPlayerRemainingData value = enumerator.Current.Value;
					if (value.roleID.rid != GameStageUnitManager.Instance.HostPlayer.player.RoleID ||
					    value.roleID.gsid != GameStageUnitManager.Instance.HostPlayer.player.GSID) {
						PlayerUnit player = value.player;
						if (player != null) {
							if (player.ClientCharacter != null) {
								bool hasPlayerHP = value.HasPlayerHP;
								bool hasMonsterHP = value.HasMonsterHP;
								// Without synced player HP, a teammate ignores skill effects and
								// is invisible to AI. The AND can only turn HitWithOthers off;
								// this line never turns it back on.
								player.ClientCharacter.ReceiveSkillEffect = hasPlayerHP;
								player.InvisibleFromAI = !hasPlayerHP;
								player.ClientCharacter.HitWithOthers = player.ClientCharacter.HitWithOthers &
								                                       (hasPlayerHP || hasMonsterHP);
								// One flag is shared by all teammates, so with several teammates
								// any change of a running state flags the mirror event again.
								if (this._mirrorPlayerLastState != player.cyberFight.IsRunning()) {
									this._mirrorPlayerLastState = player.cyberFight.IsRunning();
									this._hostData.AddNeedSync(BattleSyncDataType.mirrorPlayerEvent);
								}
							}
						}
					}
				}

				// Increase runs first on every tick. While _needSyncPosition is false the counter
				// is not reset, so position flagging resumes at the first tick after it becomes
				// true again.
				if (this._syncPositionCounter.Increase(deltaTime) && this._needSyncPosition) {
					this._syncPositionCounter.Reset();
					// Position is flagged only if the host has moved since the last synced
					// position.
					if (this._hostData.player != null &&
					    this._hostData.player.GetPosition(0) != this._hostData.LastSyncPosition) {
						this._hostData.AddNeedSync(BattleSyncDataType.position);
					}
				}
			}

			if (this._syncCounter.Increase(deltaTime)) {
				this._ToSendSyncData();
			}
		}

		private void _ToSendSyncData() {
			// Resetting here means an immediate send also restarts the periodic interval.
			this._syncCounter.Reset();
			this._SendSyncData();
		}

		public void SendSyncDataImmediate() {
			this._ToSendSyncData();
		}

		/// <summary>
		/// Drops an existing record and its fast-lookup entry, then builds a fresh one through
		/// GetRemaining. The existing record must have a unit, because its character ID is read.
		/// </summary>
		public AIPlayerRemainingData DebugCreateRemaining(SyncRoleID roleID) {
			AIPlayerRemainingData aiplayerRemainingData;
			if (this._AIPlayerRemainingData.TryGetValue(roleID, out aiplayerRemainingData)) {
				this._AIPlayerRemainingData.Remove(roleID);
				this._fastLookup.Remove(aiplayerRemainingData.player.player.ID);
			}

			return this.GetRemaining(roleID);
		}

		/// <summary>
		/// Prefers a unit that is in the scene, which also fills _fastLookup. Without one, it
		/// returns the stored record, or for a valid role ID creates a placeholder with no unit.
		/// GetRemaining(unit) attaches the unit later. An invalid role ID with no record gives
		/// null.
		/// </summary>
		public AIPlayerRemainingData GetRemaining(SyncRoleID roleID) {
			AIPlayerRemainingData aiplayerRemainingData = null;
			PlayerUnit playerUnit = BattleSyncManager._RoleIDToPlayerUnit(roleID);
			if (playerUnit != null) {
				aiplayerRemainingData = this.GetRemaining(playerUnit);
			} else {
				AIPlayerRemainingData result;
				if (this._AIPlayerRemainingData.TryGetValue(roleID, out result)) {
					return result;
				}

				if (roleID.IsVaild()) {
					aiplayerRemainingData = new AIPlayerRemainingData();
					aiplayerRemainingData.player = null;
					aiplayerRemainingData.roleID = roleID;
					this._AIPlayerRemainingData.Add(roleID, aiplayerRemainingData);
				}
			}

			return aiplayerRemainingData;
		}

		/// <summary>
		/// Returns true for any role and server ID.
		/// </summary>
		public bool GetOnline(long roleID, int gsID) {
			return true;
		}

		/// <summary>
		/// Resolution order is the character-ID cache first, then a role ID derived from the unit
		/// or, for pets and servitors, from their owning player. Encounter players and units owned
		/// by them keep SyncRoleID.Invaild and get null unless a record exists for that key.
		/// </summary>
		public AIPlayerRemainingData GetRemaining(BattleStageUnit unit) {
			if (unit == null) {
				return null;
			} else {
				int id = unit.ClientCharacter.ID;
				AIPlayerRemainingData aiplayerRemainingData;
				if (this._fastLookup.TryGetValue(id, out aiplayerRemainingData)) {
					return aiplayerRemainingData;
				} else {
					SyncRoleID invaild = SyncRoleID.Invaild;
					if (unit is HostPlayerUnit) {
						PlayerInfo playerInfo = (unit as HostPlayerUnit).player.GetPlayerInfo();
						invaild.rid = playerInfo.RoleID;
						invaild.gsid = playerInfo.GSID;
					}

					if (unit is PlayerUnit && !(unit is EncounterPlayerUnit)) {
						PlayerInfo playerInfo = (unit as PlayerUnit).player.GetPlayerInfo();
						invaild.rid = playerInfo.RoleID;
						invaild.gsid = playerInfo.GSID;
					} else if (unit is PetUnit) {
						PlayerUnit playerUnit = (unit as PetUnit).GetMaster() as PlayerUnit;
						if (playerUnit != null && !(playerUnit is EncounterPlayerUnit)) {
							PlayerInfo playerInfo = playerUnit.player.GetPlayerInfo();
							invaild.rid = playerInfo.RoleID;
							invaild.gsid = playerInfo.GSID;
						}
					} else if (unit is ServitorMonster) {
						PlayerUnit playerUnit = (unit as ServitorMonster).GetMaster() as PlayerUnit;
						if (playerUnit != null && !(playerUnit is EncounterPlayerUnit)) {
							PlayerInfo playerInfo = playerUnit.player.GetPlayerInfo();
							invaild.rid = playerInfo.RoleID;
							invaild.gsid = playerInfo.GSID;
						}
					}

					// A cached entry is keyed by the character ID of whichever unit resolved it.
					// The record's player is set with "unit as PlayerUnit", which is null when a
					// pet or servitor resolved it.
					if (this._AIPlayerRemainingData.TryGetValue(invaild, out aiplayerRemainingData)) {
						if (aiplayerRemainingData.player == null) {
							aiplayerRemainingData.player = unit as PlayerUnit;
							this._fastLookup.Add(id, aiplayerRemainingData);
						}

						return aiplayerRemainingData;
					} else {
						if (invaild.IsVaild()) {
							aiplayerRemainingData = new AIPlayerRemainingData();
							aiplayerRemainingData.player = unit as PlayerUnit;
							aiplayerRemainingData.roleID = invaild;
							this._AIPlayerRemainingData.Add(invaild, aiplayerRemainingData);
							this._fastLookup.Add(id, aiplayerRemainingData);
							return aiplayerRemainingData;
						} else {
							return null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks the host first, then scans every MainPlayer unit linearly for a matching role and
		/// server ID. It returns null when no unit matches.
		/// </summary>
		public static PlayerUnit _RoleIDToPlayerUnit(SyncRoleID roleID) {
			if (GameStageUnitManager.Instance.HostPlayer != null &&
			    GameStageUnitManager.Instance.HostPlayer.player != null &&
			    roleID.rid == GameStageUnitManager.Instance.HostPlayer.player.RoleID &&
			    roleID.gsid == GameStageUnitManager.Instance.HostPlayer.player.GSID) {
				return GameStageUnitManager.Instance.HostPlayer;
			} else {
				StageUnitTable.TypedUnitEnumerator stageUnits =
					ClientStageUnitManager.Instance.GetStageUnits(StageUnitType.MainPlayer);
				while (stageUnits.MoveNext()) {
					PlayerUnit playerUnit = stageUnits.Current as PlayerUnit;
					PlayerInfo playerInfo = playerUnit.player.GetPlayerInfo();
					if (playerInfo.RoleID == roleID.rid && playerInfo.GSID == roleID.gsid) {
						return playerUnit;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Appends one formatted line per record with its role, synced HP totals, totals minus
		/// local cost, and the unit's live health. Every record's role must resolve to a unit in
		/// the scene, because playerUnit is dereferenced.
		/// </summary>
		public global::System.Text.StringBuilder Dump(global::System.Text.StringBuilder sb) {
			SortedTable<SyncRoleID, AIPlayerRemainingData>.Enumerator enumerator =
				this._AIPlayerRemainingData.GetEnumerator();
			while (enumerator.MoveNext()) {
				AIPlayerRemainingData value = enumerator.Current.Value;
				PlayerUnit playerUnit = BattleSyncManager._RoleIDToPlayerUnit(value.roleID);
				sb.AppendFormat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(81478), new object[] {
					value.roleID.rid,
					value.playerHP,
					value.playerHP - value.playerHPCost,
					value.monsterHP,
					value.monsterHP - value.monsterHPCost,
					playerUnit.ClientCharacter.GetCharacterData().HealthPoint.Value,
					playerUnit.ClientCharacter.GetCharacterData().HealthPoint.Max
				});
			}

			return sb;
		}

		/// <summary>
		/// Next record index for SwitchCameraTarget; wrapped with modulo on use.
		/// </summary>
		private int _nextOrder;

		/// <summary>
		/// Fallback revive pose, taken from the host when a death is recorded.
		/// </summary>
		private Vector3 _lastDeadPosition;

		private Quaternion _lastDeadRotation;

		/// <summary>
		/// When set, the host's own stage completion is not flagged for sending.
		/// </summary>
		private bool _completeStageByOthers;

		/// <summary>
		/// Scratch list for HandleSyncCastSkill, shared by all instances and emptied after each
		/// use.
		/// </summary>
		private static global::System.Collections.Generic.List<SkillOP> _tempSkillOPs = new global::System.Collections.Generic.List<SkillOP>();

		public static readonly BattleSyncManager Instance = new BattleSyncManager();

		/// <summary>
		/// Primary store of one record per role and server ID, the host included.
		/// </summary>
		private SortedTable<SyncRoleID, AIPlayerRemainingData> _AIPlayerRemainingData;

		/// <summary>
		/// Cache from client character ID to record, filled only by GetRemaining(unit).
		/// </summary>
		private SortedTable<int, AIPlayerRemainingData> _fastLookup;

		/// <summary>
		/// Gates the periodic position flag in Tick.
		/// </summary>
		private bool _needSyncPosition;

		/// <summary>
		/// Last seen cyberFight running state, compared in Tick to flag mirror events.
		/// </summary>
		private bool _mirrorPlayerLastState;

		/// <summary>
		/// Interval counter for flagging the host's position.
		/// </summary>
		private Counter _syncPositionCounter;

		/// <summary>
		/// Interval counter for the periodic send.
		/// </summary>
		private Counter _syncCounter;

		/// <summary>
		/// The local host's record, bound by Init and dropped by Clear. Most host-side event
		/// handlers dereference it.
		/// </summary>
		private AIPlayerRemainingData _hostData;

		/// <summary>
		/// Whether received data is applied to the scene and Tick updates teammates.
		/// </summary>
		private bool _enable;

		/// <summary>
		/// Guards one-time event subscription in Init and its undoing in Clear.
		/// </summary>
		private bool _inited;
	}
}
