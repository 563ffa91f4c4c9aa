/*
 * Runs the active phase of a skill sub-caster's state machine: entering sets the state timer to
 * EffectiveTime and an interval counter to IntervalTime, then starts the cast effects. Each tick
 * fires the tick effects when the interval counter fills and checks whether a passive or
 * casterless sub-caster must end. It then either returns a DeadState (casting final effects on a
 * timeout if CastWhenDisapper) or moves the sub-caster along the trail chosen by TrailType. Most
 * trails derive position from Timer.Current and the Fly* parameters. Before SetPosition, the move
 * is tested for collisions, and a hit also casts final effects and ends the state. _targetList and
 * _selector are scratch state shared by target searches and effect casting.
 */
using System;
using System.Collections.Generic;
using Client.Character;
using Unique;
using Unique.FSM;
using Unique.Skill;
using Unique.Physics;
using UnityEngine;
using Event = Unique.FSM.Event;

namespace Client.SkillSubCaster
{
	/// <summary>
	/// 放置技能的状态。
	/// </summary>
	public class CastSkillState : FSMState
	{
		/// <summary>
		/// Counts time since the last tick-effect burst; when Increase reports true, _DoTick casts
		/// tick effects and resets it.
		/// </summary>
		private Counter _intervalTimer;
		/// <summary>
		/// Scratch list filled by receiver searches and effect casting; each user clears it before
		/// filling it, so nothing is meant to carry over between uses.
		/// </summary>
		private readonly List<ISkillReceiver> _targetList;
		/// <summary>
		/// Holds the pick of the latest tracking search; the auto-search trails read it right after
		/// calling _TickTracking2D or _TickTracking3D.
		/// </summary>
		private MinAngleSkillReceiverSelector _selector;

		public CastSkillState(SkillSubCaster content)
			: base(content, FSMStateType.CastSkill)
		{
			// Starts with an unbounded length; _OnEnter replaces it with IntervalTime before any
			// tick runs.
			_intervalTimer = new Counter(float.PositiveInfinity);
			_targetList = new List<ISkillReceiver>();
			_selector = new MinAngleSkillReceiverSelector();
		}

		protected override void _OnReset()
		{
		}

		/// <summary>
		/// 进入状态后修改状态参数，等待Tick。
		/// </summary>
		/// <param name="e"></param>
		/// <param name="lastState"></param>
		protected override void _OnEnter(Event e, FiniteStateMachine<SkillSubCaster>.State lastState)
		{
			// The state timer is both the lifetime and the clock that Timer.Current-based trails
			// read. If EffectiveTime is infinite, IsNeverTimeOut holds and _CheckSelfDestroy
			// decides the end instead.
			RedefineTimer(Content.EffectiveTime);
			_intervalTimer.Redefine(Content.IntervalTime);

			// 播放施放特效。
			Content.PlayGFX();

			// A zero-length tick puts a circling sub-caster on its circle at once instead of at
			// its spawn point until the first real tick. The state this call returns is discarded;
			// only its side effects, such as SetPosition, remain.
			if (Content.TrailType == FlyTrailType.Circling)
			{
				_DoTick(0f);
			}
		}

		/// <summary>
		/// 退出状态前做清理。
		/// </summary>
		/// <param name="e"></param>
		/// <param name="nextState"></param>
		protected override void _OnExit(Event e, FiniteStateMachine<SkillSubCaster>.State nextState)
		{
			// Stops the effects started in _OnEnter, whichever state comes next.
			Content.StopGFX();
		}

		/// <summary>
		/// 处理外部事件。
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		protected override FiniteStateMachine<SkillSubCaster>.State _DoEvent(Event e)
		{
			// External events are ignored; this state only changes through ticks.
			return this;
		}

		/// <summary>
		/// 轮询。
		/// </summary>
		/// <param name="deltaTime"></param>
		/// <returns></returns>
		protected override FiniteStateMachine<SkillSubCaster>.State _DoTick(float deltaTime)
		{
			// Tick effects run before the timeout check, so a burst that falls due on the last
			// frame still fires before any final effects.
			if (_intervalTimer.Increase(deltaTime))
			{
				_CastTickEffects();
				_intervalTimer.Reset();
			}
			// Forcing the timer to expire lets the timeout branch just below end the sub-caster in
			// this same tick.
			if (_CheckSelfDestroy())
			{
				TimeOut();
			}
			if (IsTimeOut())
			{
				// On a timeout, final effects depend on CastWhenDisapper, whereas a collision
				// below always casts them.
				if (Content.CastWhenDisapper)
				{
					_CastFinalEffects();
				}
				return new DeadState(Content);
			}
			else
			{
				// The trail is checked before the timeout test is re-run, so a TimeOut called
				// inside a trail (FollowReceiver losing its target) only ends the state on the
				// next tick.
				Vector3 pos = _TickFly(deltaTime);

				// 碰撞检测。
				if (_TickPhysicsDetect(pos))
				{
					// 检测到碰撞，自动结束技能。
					_CastFinalEffects();
					// On a collision the position is not updated, so the sub-caster dies at its
					// last position.
					return new DeadState(Content);
				}

				// Applied only after the collision test, which needs the old position as the start
				// of the move.
				Content.SetPosition(pos);
			}
			return this;
		}

		private Vector3 _TickFly(float deltaTime)
		{
			// Picks the movement for TrailType. Some trails also turn the sub-caster, change
			// Content.Receiver or expire the timer, and the default keeps the current position.
			switch (Content.TrailType)
			{
				case FlyTrailType.None:
					return _TickNone(deltaTime);

				case FlyTrailType.Line:
					return _TickLine(deltaTime);

				case FlyTrailType.Sin:
					return _TickSin(deltaTime);

				case FlyTrailType.Parabola:
					return _TickParabola(deltaTime);

				case FlyTrailType.Vertical:
					return _TickVertical(deltaTime);

				case FlyTrailType.ArchimedesSpiral:
					return _TickArchimedesSpiral(deltaTime);

				case FlyTrailType.SelfRotation:
					return _TickSelfRotation(deltaTime);

				case FlyTrailType.Line3D:
					return _TickLine3D(deltaTime);

				case FlyTrailType.Circling:
					return _TickCircling(deltaTime);

				case FlyTrailType.Tracking2D:
					return _TickTracking2D(deltaTime);

				case FlyTrailType.Tracking3D:
					return _TickTracking3D(deltaTime);
				case FlyTrailType.FollowReceiver:
					return _TickFollowRecevier(deltaTime);
				case FlyTrailType.FollowReceiverOrStay:
					return _TickFollowReceiverOrStay(deltaTime);
				case FlyTrailType.FollowReceiverAndAutoSearch2D:
					return _TickFollowReceiverAndAutoSearch2D(deltaTime);
				case FlyTrailType.FollowReceiverAndAutoSearch3D:
					return _TickFollowReceiverAndAutoSearch3D(deltaTime);
				default:
					return Content.GetPosition();
			}
		}

		private Vector3 _TickNone(float deltaTime)
		{
			// Off the ground the sub-caster is pinned to the caster, at RelativePosition and
			// facing RelativeDirection, both turned by the caster's rotation; on the ground, or
			// with no caster, it stays put.
			if (!Content.OnGround)
			{
				Character.Character casterEntity = Content.GetCharacterCaster();
				if (casterEntity != null)
				{
					Vector3 forwardSource = casterEntity.GetRotation() * Content.RelativeDirection;
					Content.SetRotationH(forwardSource);
					return casterEntity.GetPosition() + casterEntity.GetRotation() * Content.RelativePosition;
				}
			}
			return Content.GetPosition();
		}

		private Vector3 _TickLine(float deltaTime)
		{
			// Moves FlySpeed units per second along the current forward, e.g. speed 10 and
			// deltaTime 0.02 give 0.2 units.
			return Content.GetPosition() + Content.GetForward() * Content.FlySpeed * deltaTime;
		}

		/// <summary>
		/// Position is rebuilt from InitPosition each tick rather than accumulated. FlyArgA is in
		/// cycles per second, FlyArgB is a phase in cycles and FlyRadius is the side amplitude;
		/// multiplying cycles by 2π gives the radians Math.Sin needs. For FlyArgA 1, FlyArgB 0.25
		/// and t 0, angle is π/2 and the offset is the full FlyRadius to the right.
		/// </summary>
		private Vector3 _TickSin(float deltaTime)
		{
			// 经过的路程。
			float distance = Content.FlySpeed * Timer.Current;

			// 波浪经过的弧度。
			float x = Content.FlyArgA * Timer.Current + Content.FlyArgB;
			// 转换为角度制。
			double angle = x * Math.PI * 2;

			// 根据波浪方程得到横向的偏移量。
			float offset = (float)Math.Sin(angle) * Content.FlyRadius;

			return Content.InitPosition + Content.GetForward() * distance + Content.GetRight() * offset;
		}

		/// <summary>
		/// Vertical speed starts at 2·FlyArgB/FlyArgA and falls at a constant rate, so height peaks
		/// at FlyArgB when t equals FlyArgA and is back to zero at 2·FlyArgA. For FlyArgA 1 and
		/// FlyArgB 2, speed is 4 and acceleration 4, giving 2 at t 1 and 0 at t 2.
		/// </summary>
		private Vector3 _TickParabola(float deltaTime)
		{
			// 经过的路程。
			float distance = Content.FlySpeed * Timer.Current;
			// 最大竖直速度。
			float maxHSpeed = Content.FlyArgB * 2 / Content.FlyArgA;
			// 加速度。
			float acceleration = maxHSpeed / Content.FlyArgA;
			// 竖直偏移量。
			float hOffset = Timer.Current * (maxHSpeed - acceleration * Timer.Current * 0.5f);

			return Content.InitPosition + Content.GetForward() * distance + Content.GetUp() * hOffset;
		}

		private Vector3 _TickVertical(float deltaTime)
		{
			// Rises along world up whatever the sub-caster's rotation.
			return Content.GetPosition() + Vector3.up * Content.FlySpeed * deltaTime;
		}

		/// <summary>
		/// Makes one turn per second of Timer.Current around InitPosition, with the radius growing
		/// from FlyArgA by FlyArgB·|FlySpeed| per second. A FlySpeed at or below zero mirrors the
		/// turn to the left, and a zero FlySpeed keeps the radius at FlyArgA. For FlyArgA 1,
		/// FlyArgB 0.5, FlySpeed 2 and t 0.25, the radius is 1.25 and the angle π/2, so the point
		/// is 1.25 units to the right.
		/// </summary>
		private Vector3 _TickArchimedesSpiral(float deltaTime)
		{
			// 是否逆时针旋转。
			bool rotateLeft = (Content.FlySpeed < 0.000001f);

			// 转一圈，最大半径。
			float maxRadius = Content.FlyArgA + Content.FlyArgB * Math.Abs(Content.FlySpeed) * Timer.Current;


			// 角度制。
			double angle = Timer.Current * Math.PI * 2;

			// 依照角度得到横纵偏移。
			float hOffset = (float)Math.Cos(angle) * maxRadius;
			// Forward and right are read fresh each tick, so turning the sub-caster turns the
			// whole spiral.
			float vOffset = (float)Math.Sin(angle) * maxRadius;

			if (rotateLeft)
			{
				return Content.InitPosition + Content.GetForward() * hOffset - Content.GetRight() * vOffset;
			}
			return Content.InitPosition + Content.GetForward() * hOffset + Content.GetRight() * vOffset;
		}

		/// <summary>
		/// speedDirection is the total angle in degrees swept since entry. A FlyArgA near or below
		/// zero reverses the spin, and a FlyArgB near or below zero selects back-and-forth swinging
		/// within FlyArgA degrees. Otherwise the spin is one-way and stops once FlyArgA degrees are
		/// covered.
		/// </summary>
		private Vector3 _TickSelfRotation(float deltaTime)
		{
			// 设定旋转速度。
			float speedDirection = Content.FlySpeed * Timer.Current;

			// 判断旋转方向。
			float eps = 0.000001f;
			bool reversal = (Content.FlyArgA < eps);
			bool rotation = (Content.FlyArgB < eps);
			if (reversal)
			{
				speedDirection = -speedDirection;
			}

			if (!Content.OnGround)
			{
				Character.Character casterEntity = Content.GetCharacterCaster();
				if (casterEntity != null)
				{
					if (rotation)
					{
						// Folds the swept angle into 0..FlyArgA, mirroring odd spans. With FlyArgA
						// 90, 200 degrees gives span 2, remainder 20 and angle 20, while 100
						// degrees gives span 1, remainder 10, mirrored to 80.
						int multiIndex = (int)(speedDirection / Content.FlyArgA);
						float temporaryAngle = speedDirection - multiIndex * Content.FlyArgA;
						float myAngle = temporaryAngle;
						if (multiIndex % 2 == 1)
						{
							myAngle = Content.FlyArgA - temporaryAngle;
						}

						// 获取角速度对应的四元数偏移。
						Quaternion offset = Quaternion.Euler(0, myAngle, 0);
						// 刷新方向。
						Vector3 forwardSource = casterEntity.GetRotation() * (offset * Content.RelativeDirection);
						Content.SetRotationH(forwardSource);
					}
					else
					{
						// 刷新方向。
						float rotateAngle = speedDirection - Content.FlyArgA;
						if (reversal)
						{
							rotateAngle = -rotateAngle;
						}
						// The one-way spin keeps turning only while the swept angle is still
						// within FlyArgA; after that the last facing set stays.
						if (rotateAngle < eps)
						{
							// 获取角速度对应的四元数偏移。
							Quaternion offset = Quaternion.Euler(0, speedDirection, 0);
							// 刷新方向。
							Vector3 forwardSource = casterEntity.GetRotation() * (offset * Content.RelativeDirection);
							Content.SetRotationH(forwardSource);
						}
					}

					// 返回施法者的位置和偏移。
					return casterEntity.GetPosition() + casterEntity.GetRotation() * Content.RelativePosition;
				}

				return Content.GetPosition();
			}

			// 在地面。通过角速度得到转过的周角。
			float rotateAngleAll = Content.FlySpeed * deltaTime;
			if (reversal)
			{
				rotateAngleAll = -rotateAngleAll;
			}

			if (rotation)
			{
				// 角度循环，来回转。

				int multiIndex = (int)(speedDirection / Content.FlyArgA);
				// Odd spans reverse the per-frame step, which produces the swing back and forth.
				if (multiIndex % 2 == 1)
				{
					rotateAngleAll = -rotateAngleAll;
				}

				// 在地面的时候通过旋转角度进行旋转。
				Quaternion temporaryAngle = Quaternion.Euler(0, rotateAngleAll, 0) * Content.GetRotation();
				// 刷新方向。
				Content.SetRotation(temporaryAngle);
			}
			else
			{
				// 刷新方向。
				float rotateAngle = speedDirection - Content.FlyArgA;
				if (reversal)
				{
					rotateAngle = -rotateAngle;
				}
				if (rotateAngle < eps)
				{
					// 在地面的时候通过旋转角度进行旋转。
					Quaternion temporaryAngle = Quaternion.Euler(0, rotateAngleAll, 0) * Content.GetRotation();
					// 刷新方向。
					Content.SetRotation(temporaryAngle);
				}
			}

			// On the ground the spin happens in place at InitPosition.
			return Content.InitPosition;
		}

		private Vector3 _TickLine3D(float deltaTime)
		{
			// FlyRadius, FlyArgA and FlyArgB form an unnormalised direction, so the actual speed
			// is FlySpeed times its length, e.g. (0,0,1) at speed 5 over 0.1 s moves 0.5 units. On
			// the ground it is turned into the sub-caster's own frame; in the air it uses world
			// axes.
			Vector3 direction = new Vector3(Content.FlyRadius, Content.FlyArgA, Content.FlyArgB);
			if (Content.OnGround)
			{
				// 先转换坐标系再移动。
				return Content.GetPosition() + Content.GetRotation() * direction * Content.FlySpeed * deltaTime;
			}
			return Content.GetPosition() + direction * Content.FlySpeed * deltaTime;
		}

		/// <summary>
		/// FlyArgA is in turns per second and FlyArgB is a phase in turns. Cosine goes along a
		/// forward axis and sine along a right axis, so the path is a horizontal circle of
		/// FlyRadius.
		/// </summary>
		private Vector3 _TickCircling(float deltaTime)
		{
			// 波浪经过的弧度。
			float x = Content.FlyArgA * Timer.Current + Content.FlyArgB;
			// 转换为角度制。
			double angle = x * Math.PI * 2;

			// 根据波浪方程得到横向的偏移量。
			float offset = (float)Math.Cos(angle) * Content.FlyRadius;
			float height = (float)Math.Sin(angle) * Content.FlyRadius;

			if (!Content.OnGround)
			{
				Character.Character casterEntity = Content.GetCharacterCaster();
				if (casterEntity != null)
				{
					Vector3 forwardSource = casterEntity.GetRotation() * Content.RelativeDirection;
					Content.SetRotationH(forwardSource);
					Vector3 srcPos = casterEntity.GetPosition() + casterEntity.GetRotation() * Content.RelativePosition;
					// A positive FlySpeed makes the circle turn with the caster's facing;
					// otherwise it keeps world axes around the moving centre.
					if (Content.FlySpeed > 0.000001f)
					{
						// 对于时间有参考的情况。
						return srcPos + casterEntity.GetForward() * offset + casterEntity.GetRight() * height;
					}
					// 对于时间没有参考的情况。
					return srcPos + Vector3.forward * offset + Vector3.right * height;
				}
				// With no caster off the ground, the sub-caster stops where it is.
				return Content.GetPosition();
			}
			// 对于时间没有参考的情况。
			return Content.InitPosition + Vector3.forward * offset + Vector3.right * height;
		}

		/// <summary>
		/// Searches a circle of FlyRadius around the sub-caster with the selector aimed along the
		/// current forward. It steers toward the selector's pick in the horizontal plane by a blend
		/// factor of FlyArgA·FlyArgB clamped to 0..1, e.g. 5·0.1 turns halfway per tick. The blend
		/// is applied per tick, so the turn rate depends on the frame rate.
		/// </summary>
		private Vector3 _TickTracking2D(float deltaTime)
		{
			_targetList.Clear();
			_selector.Reset();
			_selector.Direction = Content.GetForward();
			SkillReceiverCollector.Collect(Content, Content.TargetType, EffectAreaType.Circle, Content.FlyRadius,
				0, 4, _targetList, _selector);

			ISkillReceiver receiver = _selector.GetSelectedReceiver();
			if (receiver != null)
			{
				Vector3 targetDir = receiver.GetSkillParticipantPosition() - Content.GetPosition();
				targetDir.y = 0;
				// A target within about 0.001 units horizontally gives no usable direction, so the
				// plain forward move below is used.
				if (targetDir.sqrMagnitude > 0.000001f)
				{
					targetDir.Normalize();
					float param = Content.FlyArgA * Content.FlyArgB;
					param = Math.Max(Math.Min(param, 1), 0);

					// With NoAutoRotate the facing is left alone and a separate TrailDirection is
					// steered and moved along instead.
					if (Content.NoAutoRotate == true)
					{
						Vector3 trailDirection = Vector3.Lerp(Content.TrailDirection, targetDir, param);
						Content.TrailDirection = trailDirection;
						return Content.GetPosition() + Content.TrailDirection * Content.FlySpeed * deltaTime;
					}
					else
					{
						Vector3 direction = Vector3.Lerp(Content.GetForward(), targetDir, param);
						Content.SetRotationH(direction);
						return Content.GetPosition() + Content.GetForward() * Content.FlySpeed * deltaTime;
					}
				}
			}

			// Without a target, movement is along forward even when NoAutoRotate is set.
			return Content.GetPosition() + Content.GetForward() * Content.FlySpeed * deltaTime;
		}

		/// <summary>
		/// Uses the same search as the 2D version but turns the full rotation with Slerp toward the
		/// target, so height is tracked too. NoAutoRotate here disables steering altogether,
		/// leaving a straight forward flight.
		/// </summary>
		private Vector3 _TickTracking3D(float deltaTime)
		{
			_targetList.Clear();
			_selector.Reset();
			_selector.Direction = Content.GetForward();
			SkillReceiverCollector.Collect(Content, Content.TargetType, EffectAreaType.Circle, Content.FlyRadius,
				0, 4, _targetList, _selector);

			ISkillReceiver receiver = _selector.GetSelectedReceiver();
			if (receiver != null && Content.NoAutoRotate == false)
			{
				Vector3 targetDir = receiver.GetSkillParticipantPosition() - Content.GetPosition();
				if (targetDir.sqrMagnitude > 0.000001f)
				{
					targetDir.Normalize();
					// Builds an up vector perpendicular to the target direction so LookRotation
					// keeps the sub-caster level about that direction.
					Vector3 right = Vector3.Cross(Vector3.up, targetDir);
					Vector3 up = Vector3.Cross(targetDir, right);
					Quaternion srcQ = Content.GetRotation();
					Quaternion dstQ = Quaternion.LookRotation(targetDir, up);
					float param = Content.FlyArgA * Content.FlyArgB;
					param = Math.Max(Math.Min(param, 1), 0);
					Quaternion newQ = Quaternion.Slerp(srcQ, dstQ, param);
					Content.SetRotation(newQ);
				}
			}

			return Content.GetPosition() + Content.GetForward() * Content.FlySpeed * deltaTime;
		}

		/// <summary>
		/// A receiver is kept only while it is a Character that is not dead, vanished or destroyed;
		/// any other receiver type is dropped. Once dropped, TimeOut makes the next tick move to
		/// DeadState, and the current position is kept for this one.
		/// </summary>
		private Vector3 _TickFollowRecevier(float deltaTime)
		{
			ISkillParticipant receiver = Content.Receiver;
			Character.Character tar = receiver as Character.Character;
			if (tar == null)
			{
				Content.Receiver = null;
			}
			else if (tar.IsDead() || tar.IsDisapper() || tar.IsDestroyed)
			{
				Content.Receiver = null;
			}
			if (Content.Receiver != null)
			{
				return _FollowRecevier();
			}
			TimeOut();
			return Content.GetPosition();
		}

		/// <summary>
		/// Validates the receiver the same way, but losing it leaves the sub-caster in place
		/// without ending it.
		/// </summary>
		private Vector3 _TickFollowReceiverOrStay(float deltaTime)
		{
			ISkillParticipant receiver = Content.Receiver;
			Character.Character tar = receiver as Character.Character;
			if (tar == null)
			{
				Content.Receiver = null;
			}
			else if (tar.IsDead() || tar.IsDisapper() || tar.IsDestroyed)
			{
				Content.Receiver = null;
			}
			if (Content.Receiver != null)
			{
				return _FollowRecevier();
			}
			// 如果找不到接收者，则停留在原地。后面逻辑体兼容机制。
			return Content.GetPosition();
		}

		/// <summary>
		/// Follows a valid receiver; without one it homes like Tracking2D. When the tracked
		/// candidate comes within two frames of travel horizontally, that candidate becomes
		/// Receiver. For FlySpeed 10 and deltaTime 0.02 the lock range is 0.4 units, and from the
		/// next tick _FollowRecevier takes over.
		/// </summary>
		private Vector3 _TickFollowReceiverAndAutoSearch2D(float deltaTime)
		{
			ISkillParticipant receiver = Content.Receiver;
			Character.Character tar = receiver as Character.Character;
			if (tar == null)
			{
				Content.Receiver = null;
			}
			else if (tar.IsDead() || tar.IsDisapper() || tar.IsDestroyed)
			{
				Content.Receiver = null;
			}
			if (Content.Receiver != null)
			{
				return _FollowRecevier();
			}

			Vector3 ret = Content.GetPosition();

			// The tracking call fills the selector with this frame's candidate; its move is only
			// taken when there is one, so with none in FlyRadius the effect stays.
			Vector3 tracked = _TickTracking2D(deltaTime);
			ISkillReceiver tracking = _selector.GetSelectedReceiver();
			if (tracking != null)
			{
				ret = tracked;

				// Squared so the distance test below needs no square root.
				float d = Content.FlySpeed * deltaTime * 2;
				float distance = d * d;
				float dx = tracking.GetSkillParticipantPosition().x - Content.GetSkillParticipantPosition().x;
				float dz = tracking.GetSkillParticipantPosition().z - Content.GetSkillParticipantPosition().z;

				if (dx * dx + dz * dz < distance)
				{
					// 找到目标进入跟踪模式。
					Content.Receiver = tracking;
				}
			}
			return ret;
		}

		/// <summary>
		/// Works like the 2D auto-search but uses the 3D tracker and counts height in the lock
		/// range. With NoAutoRotate the tracker flies straight, yet a candidate that comes into
		/// range is still locked.
		/// </summary>
		private Vector3 _TickFollowReceiverAndAutoSearch3D(float deltaTime)
		{
			ISkillParticipant receiver = Content.Receiver;
			Character.Character tar = receiver as Character.Character;
			if (tar == null)
			{
				Content.Receiver = null;
			}
			else if (tar.IsDead() || tar.IsDisapper() || tar.IsDestroyed)
			{
				Content.Receiver = null;
			}
			if (Content.Receiver != null)
			{
				return _FollowRecevier();
			}

			Vector3 ret = Content.GetPosition();

			Vector3 tracked = _TickTracking3D(deltaTime);
			ISkillReceiver tracking = _selector.GetSelectedReceiver();
			if (tracking != null)
			{
				ret = tracked;

				float d = Content.FlySpeed * deltaTime * 2;
				float distance = d * d;
				float dx = tracking.GetSkillParticipantPosition().x - Content.GetSkillParticipantPosition().x;
				float dy = tracking.GetSkillParticipantPosition().y - Content.GetSkillParticipantPosition().y;
				float dz = tracking.GetSkillParticipantPosition().z - Content.GetSkillParticipantPosition().z;

				if (dx * dx + dy * dy + dz * dz < distance)
				{
					// 找到目标进入跟踪模式。
					Content.Receiver = tracking;
				}
			}
			return ret;
		}

		/// <summary>
		/// 跟随目标。
		/// </summary>
		private Vector3 _FollowRecevier()
		{
			Vector3 groundPosition;
			Quaternion rotation;

			ISkillParticipant receiver = Content.Receiver;
			if (receiver is Character.Character)
			{
				Character.Character charTar = receiver as Character.Character;
				groundPosition = charTar.GetBonePosition(Content.Data.GFXAttachBone);
				rotation = charTar.GetBoneRotation(Content.Data.GFXAttachBone);
			}
			else
			{
				groundPosition = receiver.GetSkillParticipantPosition();
				rotation = receiver.GetSkillParticipantRotation();
			}

			// 如果是落地的，进一步矫正位置，如果是空中的，以设定的位置为准。
			if (Content.OnGround)
			{
				// Lifts the cast start by the sphere's diameter plus one so the sphere begins
				// clear of the ground before sweeping down.
				groundPosition.y = groundPosition.y + (Content.PhysicsRadius * 2 + 1);
				RaycastHit hitInfo;
				Unique.Physics.Physics.SphereCast(
					groundPosition,                                     // 射线出发点
					Content.PhysicsRadius,                              // 球体半径
					Vector3.down,                                       // 射线方向
					out hitInfo,                                        // 输出参数存储射线检测信息
					Content.RelativePosition.y + 64,                      // 射线检测检测范围
					1 << LayerMask.NameToLayer(GameLayer.Ground));      // 只检测Ground层,射线检测地面高度
				// Sets the height to where the sphere stopped, raised by RelativePosition.y. For a
				// start height of 5 and a sweep of 4.5, the height becomes 0.5 plus
				// RelativePosition.y.
				groundPosition.y = groundPosition.y + Content.RelativePosition.y - hitInfo.distance;
			}

			// Data.Position is turned by the followed rotation and added after grounding, so its y
			// stacks on top of the ground height.
			groundPosition = groundPosition + rotation * Content.Data.Position;

			// 刷新方向。
			Vector3 forwardSource = rotation * Content.Data.Direction;
			// Faces Data.Direction turned by the followed rotation.
			Content.SetRotationH(forwardSource);

			return groundPosition;
		}

		/// <summary>
		/// 碰撞相关检测。
		/// </summary>
		/// <param name="dstPosition"></param>
		/// <returns></returns>
		private bool _TickPhysicsDetect(Vector3 dstPosition)
		{
			if (Content.DetectScene || Content.DetectCollisions)
			{
				// 从出发点投射一条射线，判断在预移动路线下是否阻挡。
				Vector3 startPos = Content.GetPosition();
				Vector3 dir = dstPosition - startPos;
				float distance = dir.magnitude;

				// 区分场景，技能碰撞等碰撞情况。
				if (Content.DetectScene && !Content.DetectCollisions)
				{
					// 只检测场景碰撞。
					return Content.CollisionDetect(startPos, dir.normalized, distance);
				}
				else if (!Content.DetectScene && Content.DetectCollisions)
				{
					// 只检测技能碰撞。
					if (!Content.CollisionDetect(startPos, dir.normalized, distance))
					{
						distance = Content.PhysicsRadius * 2 + 1;
						dstPosition.y = dstPosition.y - distance;
						return Content.CollisionDetect(dstPosition, Vector3.up, distance);
					}
					return true;
				}
				else
				{
					// 都检测。
					if (!Content.CollisionDetect(startPos, dir.normalized, distance))
					{
						distance = Content.PhysicsRadius * 2 + 1;
						dstPosition.y = dstPosition.y + distance;
						return Content.CollisionDetect(dstPosition, Vector3.down, distance);
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 检测是否需要自主销毁。技能型法术无法从该机制自主中断，被动型法术需要确保被动技能仍在生效。
		/// </summary>
		/// <returns></returns>
		private bool _CheckSelfDestroy()
		{
			// Only sub-casters with an unbounded timer are checked; timed ones end through their
			// timer. A missing caster ends any of them, and skill-cast ones never end here.
			// Passive ones end when the processor or passive skill is missing or the skill is not
			// effecting. A Trigger-timed passive ends unless it is still satisfied and its
			// Identity matches SkillIdentity, while other timings continue.
			if (IsNeverTimeOut() == false)
			{
				return false;
			}

			Character.Character casterEntity = Content.GetCharacterCaster();
			if (casterEntity == null)
			{
				// 玩家已经不存在，退出。
				return true;
			}

			if (Content.SkillCastType == SkillCastType.SkillCast)
			{
				// 技能型子法术不从该机制销毁。
				return false;
			}

			// 被动类型需要确保在玩家身上的被动技能在生效。
			SkillProcessor processor = casterEntity.GetSkillProcessor();
			if (processor == null)
			{
				return true;
			}

			PassiveSkill skill = processor.GetPassiveSkill(Content.SkillID);
			if (skill == null || !skill.IsEffecting)
			{
				// 如果没有查询到被动技能，或者被动技能未生效，结束。
				return true;
			}

			if (skill.TriggerTiming == PassiveSkillTriggerTiming.Trigger)
			{
				if (skill.IsSatisfy && Content.SkillIdentity == skill.Identity)
				{
					// 如果还满足生效条件，且生效次数和生效批次由生成时是同一批次，继续生效。
					return false;
				}
				return true;
			}
			return false;
		}

		private void _CastTickEffects()
		{
			// Collects every receiver type in the tick area and then applies each tick effect to
			// that list; the list is cleared afterwards.
			if (Content.Data.TickEffectData.Count > 0)
			{
				_targetList.Clear();
				Content.SkillReceiverCollection(EffectDataUtility.GetEverythingTarget(), Content.TickAreaType,
					Content.TickAreaRadius, Content.TickAreaRange, Content.TickAreaHeight, _targetList);
				for (int i = 0; i < Content.Data.TickEffectData.Count; ++i)
				{
					_CastEffect(Content.Data.TickEffectData[i]);
				}
				_targetList.Clear();
			}
		}

		private void _CastFinalEffects()
		{
			// Does the same as tick effects, but uses the final area and final effect list.
			if (Content.Data.FinalEffectData.Count > 0)
			{
				_targetList.Clear();
				Content.SkillReceiverCollection(EffectDataUtility.GetEverythingTarget(), Content.FinalAreaType,
					Content.FinalAreaRadius, Content.FinalAreaRange, Content.FinalAreaHeight, _targetList);
				for (int i = 0; i < Content.Data.FinalEffectData.Count; ++i)
				{
					_CastEffect(Content.Data.FinalEffectData[i]);
				}
				_targetList.Clear();
			}
		}

		/// <summary>
		/// Effects of the spawning or special kinds go straight to the sub-caster without a target,
		/// as a skill or passive by SkillCastType. Any other effect is applied per collected
		/// target. The sub-caster's own entry redirects a Self-targeted effect to the caster, and
		/// every other entry is filtered by camp and CanReceiveEffect.
		/// </summary>
		private void _CastEffect(EffectData data)
		{
			if (data != null)
			{
				bool isHit = false;

				// 暂时屏蔽。
				if (data.EffectType == EffectType.ChargeSubCaster || data.EffectType == EffectType.LoopDamage ||
					data.EffectType == EffectType.LoopSubCaster)
				{
					return;
				}

				if (data.EffectType == EffectType.SubCaster || data.EffectType == EffectType.Summon ||
					data.EffectType == EffectType.SelfTransformation
					|| data.EffectType == EffectType.SkillInvisible ||
					data.EffectType == EffectType.CameraDamping || data.EffectType == EffectType.PlayTouchSense)
				{
					// 子法术类特殊处理，特殊数据会在里面用到。
					if (Content.SkillCastType == SkillCastType.SkillCast)
					{
						Content.DoCastSkillEffecting(null, null, data);
					}
					else
					{
						Content.DoCastPassiveSkillEffecting(null, null, data);
					}
					return;
				}

				// 判断是否有效。
				for (int i = 0; i < _targetList.Count; ++i)
				{
					// Matching the sub-caster's own participant ID marks its entry in the list.
					if (Content.GetSkillParticipantID() == _targetList[i].GetSkillParticipantID())
					{
						// 如果这个对象就是自己。
						if (EffectData.IsTargetType((int)data.TargetType, EffectTargetType.Self))
						{
							// 如果是对自己的效果，不进行碰撞判断。
							Character.Character casterEntity = Content.GetCharacterCaster();
							if (casterEntity != null && casterEntity.CanReceiveEffect(Content, data))
							{
								if (Content.SkillCastType == SkillCastType.SkillCast)
								{
									casterEntity.DoReceiveSkillEffecting(null, Content, data, Content.SkillID,
										Content.SkillLevel);
								}
								else
								{
									casterEntity.DoReceivePassiveSkillEffecting(null, Content, data, Content.SkillID,
										Content.SkillLevel);
								}
							}
						}
					}
					else if (EffectData.IsTarget((int)data.TargetType, Content.GetSkillParticipantCampType(),
						_targetList[i].GetSkillParticipantCampType()))
					{
						if (_targetList[i].CanReceiveEffect(Content, data))
						{
							// 获取施法者，特效播放过程。
							Character.Character casterEntity = Content.GetCharacterCaster();
							if (casterEntity != null)
							{
								if (Content.SkillCastType == SkillCastType.SkillCast)
								{
									casterEntity.DoCastSkillEffecting(null, _targetList[i], data);
								}
								else
								{
									casterEntity.DoCastPassiveSkillEffecting(null, _targetList[i], data);
								}
							}

							// 执行效果
							if (Content.SkillCastType == SkillCastType.SkillCast)
							{
								_targetList[i].DoReceiveSkillEffecting(null, Content, data, Content.SkillID,
									Content.SkillLevel);
							}
							else
							{
								_targetList[i].DoReceivePassiveSkillEffecting(null, Content, data, Content.SkillID,
									Content.SkillLevel);
							}

							isHit = true;
						}
					}
				}

				// isHit is set only by non-self targets, so an effect that lands only through the
				// self branch fires no hit hooks.
				if (isHit)
				{
					Character.Character casterEntity = Content.GetCharacterCaster();
					if (casterEntity != null)
					{
						// 施法者特效。
						casterEntity.DoHitSkillEffecting(null, data);
					}

					// 数据逻辑。
					Content.DoHitSkillEffecting(null, data);
				}
			}
		}
	}
}
