/*
 * Base for timeline characters: it turns storyboard events into calls on the IAnimCharacter
 * implementation for actions, sound, speech, model changes, visibility and attachment, and filters
 * transform curves. A queued action list is played one step at a time: PlayQueuedAction finds the
 * action due after a delay, plays it, and posts a reserved storyboard event for the next step.
 * That event carries a ReservedPlayQueuedActionParam with a start index and comes back to
 * PlayQueuedAction. Playing any single action removes the pending reservations, so a queue stops
 * when a direct action takes over. Preview events show the state at an offset in time and skip
 * sound and speech.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Anim
{
	public abstract class AnimCharacter : AnimResource<IAnimCharacter, TimelineCharacterEvent>
	{
		public const string StatusKeyPlayAction = "PlayAction";

		public bool deadBeforeAnim;

		/// <summary>
		/// Move flags, set through SetMoveStatus or a move-status event.
		/// </summary>
		protected bool autotoward = true;
		protected bool ground = false;

		/// <summary>
		/// When false, ApplyCurve drops position, rotation and scale curves; the enable and disable
		/// transform-control events switch it.
		/// </summary>
		private bool transformControlEnabled = true;

		protected ParticleSystem[] particles;

		private TimelineCharacterEvent lastPreviewEvent;

		/// <summary>
		/// Created by cloning the first queued event, then changed in place and posted again for
		/// every later step of the queue.
		/// </summary>
		private TimelineCharacterEvent reservedQueueActionEvent;

		protected  AnimCharacter(int id, string name) : base(id, name) {
		}

		protected AnimCharacter(IAnimCharacter impl) : base(impl) {
		}

		public bool Ground {
			get { return ground; }
		}

		public bool AutoToward {
			get { return autotoward; }
		}

		public bool Moving {
			get { return implement.Moving; }
		}

		public bool IsDead {
			get { return implement.IsDead; }
		}

		public void SetAIEnabled(bool enabled) {
			implement.SetAIEnabled(enabled);
		}

		public void SetMoveStatus(bool ground, bool autotoward) {
			this.ground = ground;
			this.autotoward = autotoward;
		}

		public void MoveTo(Vector3 pos) {
			implement.DoMoveTo(pos);
		}

		public bool AttachResource(GameObject res, string bone) {
			return implement.DoAttachResource(res, bone);
		}
		
		private void _AttachToCharacter(AnimCharacter character, string bone) {
			implement.DoAttachToCharacter(character, bone);
		}

		private void AttachToOtherResource(AnimExternalResource otherResource, string point) {
			if (otherResource == null)
				return;

			// Includes inactive children and the root itself. If no name matches, the parent stays
			// null and the character is detached instead.
			Transform[] tGos = otherResource.UnityGameObject.GetComponentsInChildren<Transform>(true);
			Transform tGo = null;
			for (int i=0;i< tGos.Length;i++)
			{
				if (tGos[i].name== point)
				{
					tGo = tGos[i];
					break;
				}
			}
			_AttachToGameobject(UnityGameObject.transform, tGo);
		}

		private void _AttachToCamera(AnimCamera camera) {
			if (null != camera) {
				_AttachToGameobject(UnityGameObject.transform, camera.UnityGameObject.transform);
			}
		}
		
		private void _AttachToGameobject(Transform child, Transform parent) {
			child.parent = parent;
			if (parent != null) {
				child.localPosition = Vector3.zero;
				child.localRotation = Quaternion.identity;
			}
			child.localScale = Vector3.one;
		}
		
		public void DetachFromCharacter() {
			implement.DoDetachFromCharacter();
		}

		public void DetachFromOtherResource() {
			_AttachToGameobject(UnityGameObject.transform, null);
		}

		public string ParseActionName(string actionName, bool builtin) {
			return implement.ParseActionName(actionName, builtin);
		}

		public void PlayBuiltinAction(string actionName, float speed = 1.0f, float startTime = 0, float fadeTime = 0, bool enableGfx = true) {
			// Pending queue steps are removed first; otherwise a reserved event would later
			// replace this action with the next queued one.
			RemoveReservedQueueActions();
			actionName = ParseActionName(actionName, true);
			implement.DoPlayAction(actionName, speed, startTime, fadeTime, enableGfx);
		}

		public void PlayCustomAction(string actionName, float speed = 1.0f, float startTime = 0, float fadeTime = 0, bool enableGfx = true) {
			RemoveReservedQueueActions();
			actionName = ParseActionName(actionName, false);
			implement.DoPlayAction(actionName, speed, startTime, fadeTime, enableGfx);
		}

		/// <summary>
		/// Delay is the time elapsed since the event started; the queue starts at the reserved
		/// index if there is one, otherwise at 0. In preview the found action plays at speed 0 and
		/// nothing is reserved. Otherwise a looping action reserves itself again, and any other
		/// action reserves the next index. The last non-looping action reserves nothing.
		/// </summary>
		public void PlayQueuedAction(TimelineCharacterEvent evt, float delay, bool preview) {
			var param = evt.param as PlayQueuedActionParam;
			int startIndex = (evt.param is ReservedPlayQueuedActionParam) ? (evt.param as ReservedPlayQueuedActionParam).startIndex : 0;
			float nextActionTime;
			float startTime;
			string actionName;

			int actionIndex = FindActionInQueue(param, startIndex, delay, out actionName, out startTime, out nextActionTime);
			if (actionIndex >= 0 && actionName != null) {
				PlayActionParam actionParam = param.queue[actionIndex];
				if (preview) {
					implement.DoPlayAction(actionName, 0, startTime, 0, actionParam.enableActionGfx);
				} else {
					RemoveReservedQueueActions();
					implement.DoPlayAction(actionName, actionParam.speed, startTime, actionParam.fadeTime, actionParam.enableActionGfx);
					if (actionParam.loop) {
						AddReservedQueueActionEvent(evt, nextActionTime, actionIndex);
					} else if (actionIndex < param.queue.Length - 1) {
						AddReservedQueueActionEvent(evt, nextActionTime, actionIndex + 1);
					}
				}
			}
		}

		/// <summary>
		/// A reserved parameter is reused and its index updated; a plain one is replaced by a new
		/// reserved parameter that shares the queue arrays. Moving to another index brings the
		/// event forward by that action's fade time. Example: time 2, next action time 1.5 and fade
		/// 0.25 give 3.25; a loop on the same index gives 3.5.
		/// </summary>
		private void AddReservedQueueActionEvent(TimelineCharacterEvent e, float nextActionTime, int startIndex) {
			if (reservedQueueActionEvent == null) {
				reservedQueueActionEvent = e.Clone() as TimelineCharacterEvent;
			}
			if (reservedQueueActionEvent != null) {
				ReservedPlayQueuedActionParam param = null;
				reservedQueueActionEvent.evt = e.evt;
				if (e.param is ReservedPlayQueuedActionParam) {
					param = e.param as ReservedPlayQueuedActionParam;
					reservedQueueActionEvent.param = param;
				} else {
					param = new ReservedPlayQueuedActionParam();
					var p = e.param as PlayQueuedActionParam;
					param.queue = p.queue;
					param.builtin = p.builtin;
				}
				float deltaTime = (param.startIndex != startIndex && startIndex < param.queue.Length) ? param.queue[startIndex].fadeTime : 0;
				param.startIndex = startIndex;
				// Tags the event with this resource's GUID so that its reservations can be found
				// and removed as a group.
				param.guid = GUID;
				reservedQueueActionEvent.param = param;
				reservedQueueActionEvent.time = e.time + nextActionTime - deltaTime;
				storyBoard.AddReservedEvent(reservedQueueActionEvent);
			}
		}

		private void RemoveReservedQueueActions() {
			if (null != storyBoard) {
				storyBoard.RemoveReservedEvent(guid);
			}
		}

		/// <summary>
		/// Walks from startIndex and uses up the delay with each action's remaining length, which
		/// is length minus the clamped start; null entries are skipped. It returns the first action
		/// that the delay lands inside, or any looping action. For a loop the start wraps modulo
		/// the length. If the delay runs past the queue, or is negative, the result is -1.
		/// </summary>
		private int FindActionInQueue(PlayQueuedActionParam param, int startIndex, float delay, out string actionName, out float startTime, out float nextActionTime) {
			int i = startIndex;
			float remainingDelay = delay;

			nextActionTime = 0f;
			actionName = null;
			startTime = 0f;

			while (remainingDelay >= 0 && i < param.queue.Length && i < param.builtin.Length) {
				PlayActionParam action = param.queue[i];
				if (action != null) {
					actionName = ParseActionName(action.actionName, param.builtin[i]);
					float length = implement.GetActionLength(actionName);
					startTime = Mathf.Min(action.startTime, length);
					// Example: A has length 2 and start 0, B has length 3 and start 1, and the
					// delay is 2.5. A is exhausted and 0.5 remains. For B, 1 + 0.5 ≤ 3, so next
					// action time is 2, start time is 1.5 and index 1 is returned.
					if (startTime + remainingDelay <= length || action.loop) {
						nextActionTime = length - startTime;
						startTime += remainingDelay;
						if (startTime > length) {
							// Example: a loop of length 2 with start 0.5 and delay 4 reaches 4.5,
							// and 4.5 − 2·2 wraps it to 0.5.
							startTime -= Mathf.FloorToInt(startTime/length) * length;
						}
						return i;
					} else {
						remainingDelay -= length - startTime;
					}
				}
				i++;
			}

			return -1;
		}

		public void Play3DSound(PlaySoundParam param) {
			if (param != null) {
				implement.DoPlay3DSound(param.id, param.sound);
			}
		}

		public void Stop3DSound(PlaySoundParam param) {
			if (param != null) {
				implement.DoStop3DSound(param.id, param.sound);
			}
		}

		/// <summary>
		/// Starts at 0, so a first request for 0 does nothing.
		/// </summary>
		private int currentModelId = 0;

		/// <summary>
		/// Repeat requests are ignored. Asking for this character's own ID resets the model instead
		/// of changing it.
		/// </summary>
		public void ChangeModel(int id) {
			if (currentModelId != id) {
				currentModelId = id;
				if (id == ID) {
					implement.DoResetChangeModel();
				} else {
					implement.DoChangeModel(id);
				}
			}
		}

		/// <summary>
		/// Nothing happens on a null or empty line or when the UI is unavailable.
		/// </summary>
		public void Talk(TalkParam param) {
			if (param == null || string.IsNullOrEmpty(param.talk)) {
				return;
			}

			if (AnimManager.Instance.API.UIAvailable()) {
				implement.DoTalk(param.talk);
			}
		}

		protected UnityEngine.Vector3 oldPos;

		protected override void ApplyCurve(Transform root, AnimCurveMetadata curve, float time) {
			// While transform control is off, position, rotation and scale curves are skipped
			// before the base class sees them; all other curves still apply.
			if (!transformControlEnabled) {
				if (curve.curveType == CurveType.CurvePosition ||
				    curve.curveType == CurveType.CurveRotation ||
				    curve.curveType == CurveType.CurveScale) {
					return;
				}
			}

			base.ApplyCurve(root, curve, time);
		}

		protected override void DoTriggerEvent(TimelineCharacterEvent e) {
			switch (e.evt) {
				case AnimCharacterEventType.CharacterEventPlayBuiltinAction:
					if (e.param is PlayActionParam) {
						var param = e.param as PlayActionParam;
						PlayBuiltinAction(param.actionName, param.speed, param.startTime, param.fadeTime, param.enableActionGfx);
					}
					break;

				case AnimCharacterEventType.CharacterEventPlayCustomAction:
					if (e.param is PlayActionParam) {
						var param = e.param as PlayActionParam;
						PlayCustomAction(param.actionName, param.speed, param.startTime, param.fadeTime, param.enableActionGfx);
					}
					break;

				case AnimCharacterEventType.CharacterEventPlayQueuedAction:
					if (e.param is PlayQueuedActionParam) {
						PlayQueuedAction(e, 0f, false);
					}
					break;

				case AnimCharacterEventType.CharacterEventShow:
					Visible = true;
					break;

				case AnimCharacterEventType.CharacterEventHide:
					Visible = false;
					break;

				case AnimCharacterEventType.CharacterEventMoveStatus:
					if (e.param is ChangeMoveStatusParam) {
						// Sets the flags directly, the same as SetMoveStatus.
						autotoward = (e.param as ChangeMoveStatusParam).autotoward;
						ground = (e.param as ChangeMoveStatusParam).ground;
					}
					break;

				case AnimCharacterEventType.CharacterEventPlay3DSound:
					Play3DSound(e.param as PlaySoundParam);
					break;

				case AnimCharacterEventType.CharacterEventStop3DSound:
					Stop3DSound(e.param as PlaySoundParam);
					break;

				case AnimCharacterEventType.CharacterEventChangeModel:
					if (e.param is ChangeModelParam) {
						ChangeModel((e.param as ChangeModelParam).changeModelTarget);
					}
					break;

				case AnimCharacterEventType.CharacterEventTalk:
					Talk(e.param as TalkParam);
					break;

				case AnimCharacterEventType.CharacterEventEnableTransControl:
					transformControlEnabled = true;
					break;

				case AnimCharacterEventType.CharacterEventDisableTransControl:
					transformControlEnabled = false;
					break;

				case AnimCharacterEventType.CharacterEventShowShadow:
					implement.ShadowVisible = true;
					break;

				case AnimCharacterEventType.CharacterEventHideShadow:
					implement.ShadowVisible = false;
					break;

				case AnimCharacterEventType.CharacterEventShowWeapon:
					implement.WeaponVisible = true;
					break;

				case AnimCharacterEventType.CharacterEventHideWeapon:
					implement.WeaponVisible = false;
					break;

				// The target id is looked up as a character, an external resource and a camera in
				// turn, and each match attaches, so a later match overrides an earlier one.
				case AnimCharacterEventType.CharacterEventAttach:
					if (e.param is AttachParam) {
						var param = e.param as AttachParam;
						var character = storyBoard.Context.GetResource<AnimCharacter>(param.attachTarget);
						if (null != character) {
							_AttachToCharacter(character, param.attachBone);
						}
						var res = storyBoard.Context.GetResource<AnimExternalResource>(param.attachTarget);
						if (null != res) {
							AttachToOtherResource(res, param.attachBone);
						}
						var camera = storyBoard.Context.GetResource<AnimCamera>(param.attachTarget);
						if (null != camera) {
							_AttachToCamera(camera);
						}
					}
					break;

				case AnimCharacterEventType.CharacterEventDetach:
					DetachFromCharacter();
					DetachFromOtherResource();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Actions start later by delay times speed with no fade, so they show the pose reached
		/// after delay seconds. Example: speed 1.5, start 0.2 and delay 2 give a start of 3.2.
		/// Pause sets speed to 0 and freezes that pose. Sound and speech events are skipped, and
		/// all other events go through TriggerEvent.
		/// </summary>
		protected override void DoPreviewEvent(TimelineCharacterEvent e, float delay, bool pause) {

			switch (e.evt) {
				case AnimCharacterEventType.CharacterEventPlayBuiltinAction:
					if (e.param is PlayActionParam) {
						var param = e.param as PlayActionParam;
						PlayBuiltinAction(param.actionName, pause ? 0 : param.speed, param.startTime + delay * param.speed, 0, param.enableActionGfx);
					}
					break;

				case AnimCharacterEventType.CharacterEventPlayCustomAction:
					if (e.param is PlayActionParam) {
						var param = e.param as PlayActionParam;
						PlayCustomAction(param.actionName, pause ? 0 : param.speed, param.startTime + delay * param.speed, 0, param.enableActionGfx);
					}
					break;

				case AnimCharacterEventType.CharacterEventPlayQueuedAction:
					if (e.param is PlayQueuedActionParam) {
						PlayQueuedAction(e, delay, pause);
					}
					break;

				case AnimCharacterEventType.CharacterEventPlay3DSound:
				case AnimCharacterEventType.CharacterEventStop3DSound:
				case AnimCharacterEventType.CharacterEventTalk:
					// ignore
					break;

				default:
					TriggerEvent(e);
					break;
			}
		}

		/// <summary>
		/// Each of the four handled status keys restores one default: visible, the model for id,
		/// the shadow or the weapon. Any other key does nothing.
		/// </summary>
		public override void PreviewDefaultEvent(int statusKey) {
			if (515 == statusKey) {
				Visible = true;
			} else if (517 == statusKey) {
				ChangeModel(id);
			} else if (521 == statusKey) {
				implement.ShadowVisible = true;
			} else if (522 == statusKey) {
				implement.WeaponVisible = true;
			}
		}

		public IEnumerable<KeyValuePair<string, string>> GetActionNames(bool enableGfx) {
			return implement.GetActionNames(enableGfx);
		}

		public override void Finish() {
			// The transform is restored before the base finish runs.
			implement.ResotreTransform(RestoreTransformFlag);
			base.Finish();
		}
	}
}
