/*
 * Moves one character along a navigation path toward a target through repeated Update calls. Each
 * call first checks for a block, then decides whether the current leg still fits the character's
 * position. If it does not, a new path is requested from NavigationManager, or a straight
 * two-point line is used when no path is found. The path is walked one Step at a time: a Step
 * sends FSM move events toward its point until an ArriveChecker reports arrival, and then the next
 * point is taken. Legs that start at an off-mesh point next to a portal are walked in wormhole
 * mode. Instances come from a static pool via Create and must be returned with Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using UnityEngine;
using Client.Character;
using Unique;
using Unique.Skill;
using Unique.Navigation;
using Unique.StageUnits;

namespace Client.StageUnits
{
	/// <summary>
	/// 角色移动寻路辅助类，目前用于主城角色移动和所有单机内副本角色移动。
	/// </summary>
	public class MoveHelper : System.IDisposable, IPoolItem
	{
		#region Debug
		/// <summary>
		/// Selects whose path is drawn: a negative value draws every helper's path, otherwise only
		/// the actor with this ID. It is overwritten whenever the FSM debug target is set.
		/// </summary>
		public static int debugDrawPath = int.MaxValue;
		#endregion

		/// <summary>
		/// One leg of the path: a destination point with its polygon, an optional start point, and
		/// a flag for wormhole mode.
		/// </summary>
		class Step
		{
			/// <summary>移动步进：检查是否到达目的时使用</summary>
			protected ArriveChecker _arriveChecker;

			/// <summary>当前移动角色：指挥角色走路、跑步</summary>
			protected Character.Character _actor;

			/// <summary>本步是否使用虫洞</summary>
			private bool _byWromhole;

			/// <summary>开始移动点，如果没有设置，那么将会将从当前角色为开始点的位置发起这次定义的移动。</summary>
			private Vector3? _lastStartPosition;

			public Step()
			{
				_arriveChecker = new ArriveChecker();
			}

			public void Initialize(Character.Character owner)
			{
				_actor = owner;
				_arriveChecker.Clear();
			}

			public void Redefine(PathPointDetail dest, bool byWromhole, Vector3? lastStartPosition)
			{
				_lastStartPosition = lastStartPosition;
				// Without an explicit start, the actor's current position becomes the leg's start.
				if (!_lastStartPosition.HasValue && _actor != null)
					_lastStartPosition = _actor.GetPosition();

				_arriveChecker.destination = dest.position;
				PolyRef = dest.polyRef;
				_byWromhole = byWromhole;
			}

			/// <summary>
			/// 步进，检测是否到达终点
			/// </summary>
			/// <param name="stopDistance">在此范围内视为到达终点</param>
			/// <returns>True为已经到达目的点</returns>
			public bool Update(float stopDistance)
			{
				// Arrival is checked before any movement input, so a reached point sends no
				// further move event.
				var position = _actor.GetPosition();
				if (_arriveChecker.Update(position, stopDistance))
					return true;

				if (_byWromhole)
				{
					if (_lastStartPosition.HasValue)
					{
						// 目前方法是计算当前路点到真实位置的向量。
						// 策略可能有问题。如果是一段长的曲线迂回寻路，那么这样的瞬间方向计算是错误的。并且不符合策划需求。
						// 可能需要记录上一路点和当前执行的路点才是较好的解决方法。
						if ((_lastStartPosition.Value - position).sqrMagnitude > 0.01f)
						{
							// Wormhole mode steers toward the leg's start point with unlimited
							// distance and sends a stop once within 0.1 units of it (0.01
							// squared).
							Vector3 moveDirection = _lastStartPosition.Value - position;
							moveDirection.y = 0f;
							moveDirection.Normalize();
							using (var moveEvent = Character.MoveEvent.Create(moveDirection, float.PositiveInfinity))
								_actor.InputFSMEvent(moveEvent);
						}
						else
						{
							// 到达目的，播放静止动作。
							using (var stopMove = StopMoveEvent.Create())
								_actor.InputFSMEvent(stopMove);
						}
					}
				}
				else
				{
					// The direction is flattened to the horizontal plane, but the distance passed
					// is the full 3D distance.
					float distance = (position - _arriveChecker.destination.Value).magnitude;
					// 向目的地发起移动
					Vector3 moveDirection = _arriveChecker.destination.Value - position;
					moveDirection.y = 0f;
					moveDirection.Normalize();
					using (var moveEvent = Character.MoveEvent.Create(moveDirection, distance))
						_actor.InputFSMEvent(moveEvent);
				}

				return false;
			}

			/// <summary>
			/// 控制此步进的目的点
			/// </summary>
			public Vector3 Destination
			{
				// Both Destination and From read as Vector3.zero while unset.
				get { return _arriveChecker.destination.GetValueOrDefault(); }
			}

			public Vector3 From
			{
				get { return _lastStartPosition.GetValueOrDefault(); }
			}

			/// <summary>
			/// 获取此步进的目的点所处的PolyRef
			/// </summary>
			public uint PolyRef { get; private set; }
		}

		/// <summary>已经寻出来的路径点</summary>
		private List<PathPointDetail> _path;

		/// <summary>下一个所要去的节点的索引</summary>
		private int _index;

		/// <summary>
		/// Horizontal distance between the requested target and the path's last point, used to
		/// shorten the final stop distance.
		/// </summary>
		private float _fixedOffset;

		/// <summary>每次执行移动命令的步进</summary>
		private Step _step;

		/// <summary>拥塞检测</summary>
		private BlockChecker _blockChecker;

		/// <summary>移动停靠检测</summary>
		private ArriveChecker _arriveChecker;

		/// <summary>上一次寻路的时候角色所在的位置</summary>
		private Vector3 _lastRepathActorPos;

		private MoveHelper()
		{
			_path = new List<PathPointDetail>();
			_step = new Step();
			_blockChecker = new BlockChecker();
			_arriveChecker = new ArriveChecker();
			// Starting with an x of float.MinValue makes the first comparison with any real actor
			// position differ, so the first repath always searches.
			_lastRepathActorPos = new Vector3(float.MinValue, 0f, 0f);
		}

		#region MoveHelper Pool
		private static Pool<MoveHelper> _pool = new Pool<MoveHelper>(() => new MoveHelper(), 8, false);

		public static MoveHelper Create(Character.Character owner)
		{
			var helper = _pool.Spawn();
			helper.Initialize(owner);
			return helper;
		}
		#endregion

		/// <summary>
		/// 更新移动寻路助手，让目标角色寻路进而移动到指定目标
		/// </summary>
		/// <param name="deltaTime">时间间隔</param>
		/// <param name="targetPosition">移动目标点</param>
		/// <param name="stopDistance">只要到达目标点一定范围即视为到达目的</param>
		/// <returns>遇到了拥塞、无法到达目的地返回</returns>
		public bool Update(float deltaTime, Vector3 targetPosition, float stopDistance, bool checkBlock = true)
		{
			// 硬直状态等等无法移动状态下寻路视为寻路完成
			if (!AIHelper.CanMove(Actor))
				return false;

			if (checkBlock)
			{
				// A detected block ends the move with true, the same result as arrival.
				if (_blockChecker.Update(Actor.GetPosition(), deltaTime))
					// 进度过慢，遇到了拥塞卡死，返回寻路结果为此移动助手寻路完成。
					return true;
			}

			// On the first call the arrive checker has no destination, so this comparison is true
			// and a path is always computed.
			bool repath = _arriveChecker.destination != targetPosition;
			if (!repath)
			{
				var oldActorPosition = Actor.GetPosition();

				// The actor is still at the leg's start, so the leg is kept and no zero-length
				// vector is normalized.
				if (_step.From == oldActorPosition)
				{
					// 避免计算出向量为零
					repath = false;
				}
				else
				{
					// The rest of this branch compares horizontal unit directions: From to
					// Destination, actor to Destination, and actor to From.
					var oldToCurStep = (_step.Destination - _step.From);
					var lastOldToCurStep = oldToCurStep.normalized;
					lastOldToCurStep.y = 0f;
					lastOldToCurStep.Normalize();
					var newStep = (_step.Destination - oldActorPosition);
					newStep.y = 0f;
					newStep.Normalize();

					if (newStep != Vector3.zero)
					{
						// 如果旧角度上一步是在中间，新步骤也在中间那么旧速度不需要改变了
						var 寻路总长的一半 = (_step.From - oldActorPosition);
						var 角色到盆的长度 = (_step.Destination - oldActorPosition);
						寻路总长的一半.y = 0f;
						角色到盆的长度.y = 0f;
						寻路总长的一半.Normalize();
						角色到盆的长度.Normalize();

						// A dot product of 0 or less means From and Destination lie on opposite
						// sides of the actor, so the actor is within the span of the leg;
						// otherwise it is behind the start or past the end and a repath follows.
						if (Vector3.Dot(寻路总长的一半, 角色到盆的长度) <= 0f)
						{
							var d = Vector3.Dot(lastOldToCurStep, newStep);
							// The leg is kept if the actor's heading to Destination matches the
							// leg's heading within 1 - cos θ < 1e-5, about 0.26 degrees.
							if (0f < d && (1f - d) < 0.00001f)
							{
								repath = false;
							}
							else
							{
								repath = true;

								// 如果角色在虫洞后面遇到障碍物，执行到下一个路点，此时角色可能位于后一个障碍物后面，
								// 采用此虫洞的路点只会计算当前状态以虫洞到下一路点的直接路线。
								// 利用GetNearestPoint判定角色是否位于该虫洞范围以内，如果是的话执行这次检测。
								// GetNearestPoint(position, out nearest)->GetClosestPointOnPoly(detourPoly, position, out pos, out posOverPoly)
								// 如果这个函数返回的posOverPoly为false的话则说明角色位于Poly的上面/下面，但是在此Poly范围以外。
								// 同时必须判定_path中的上一路径点是否处于虫洞中（是否有OffMeshConnectStart位且不是虫洞最后一个路点）
								PathPointDetail nearestPoint = new PathPointDetail();
								// Before repathing, the nearest navmesh point is checked. If it
								// lies on the leg's target polygon and differs from the pending
								// point in position, polygon and off-mesh flag, it is inserted as
								// the new next point and walked to directly.
								if (NavigationManager.Instance.GetNearestPoint(oldActorPosition, ref nearestPoint) &&
									nearestPoint.polyRef == _step.PolyRef)
								{
									var lastPoint = _path[_index];
									if (lastPoint.position != nearestPoint.position && lastPoint.polyRef != nearestPoint.polyRef && lastPoint.offMeshConnectStart != nearestPoint.offMeshConnectStart)
									{
										_path.Insert(_index, nearestPoint);
										_step.Redefine(_path[_index], false, oldActorPosition);
										repath = false;
									}
								}
							}
						}
						else
						{
							repath = true;
						}
					}
					else
					{
						repath = false;
					}
				}

			}

			// step不匹配的时候重寻路
			if (repath)
			{
				// Recomputed from the stored destination before it is overwritten, so the check
				// below can skip the search when nothing moved.
				bool targetChanged = _arriveChecker.destination != targetPosition;
				_arriveChecker.destination = targetPosition;

				var actorPosition = Actor.GetPosition();
				// Within 0.01 units of the target the move is finished and no path is built.
				if (_arriveChecker.Update(actorPosition, 0.01f))
					return true;

				// 如果位置和目标都没变化就不用寻路了
				if (targetChanged || _lastRepathActorPos != actorPosition)
				{
					// 重新寻路，寻路出的答案集合赋值到_path中
					_index = _Repath(_path, actorPosition, targetPosition);
					_lastRepathActorPos = actorPosition;
				}

				// The path's last point can differ from the target when the navmesh cannot reach
				// it exactly; for example, an end 0.1 units short gives _fixedOffset 0.1.
				var final = targetPosition - _path[_path.Count - 1].position;
				final.y = 0f;
				_fixedOffset = final.magnitude;

				bool startByWormhole = false;
				Vector3? lastPosition = null;
				// With a previous point, the leg starts there and inherits its off-mesh flag; with
				// none, the leg starts at the actor.
				if (_index - 1 >= 0)
				{
					var last = _path[_index - 1];
					startByWormhole = last.offMeshConnectStart;
					lastPosition = last.position;
				}

				_step.Redefine(_path[_index], startByWormhole, lastPosition);
			}


			#region Debug DrawPath
			if (!AI_TopFSM.DebugTarget.Empty())
				debugDrawPath = ClientStageUnitManager.GetCharacterID(AI_TopFSM.DebugTarget);
			if (debugDrawPath < 0 || debugDrawPath == Actor.ID)
				_DrawPath(_path);
			#endregion

			// On the last leg the stop distance shrinks by _fixedOffset, floored at 0: 0.25 with
			// an offset of 0.1 gives 0.15, and an offset of 0.4 gives 0. Intermediate points use
			// at most 0.5.
			if (_index + 1 >= _path.Count)
				// 到达目的
				stopDistance = Mathf.Max(0f, stopDistance - _fixedOffset);
			else
				stopDistance = Mathf.Min(0.5f, stopDistance);

			// 步进完成后返回，减少寻路次数
			if (_step.Update(stopDistance))
			{
				// 先判断下是不是最后一步
				if (_index + 1 >= _path.Count)
					// 最后一步到最终点，寻路完成
					return true;

				// 执行下一步路点的移动
				bool byWormhole = false;
				Vector3? lastPos = null;
				// The point just reached decides whether the next leg uses wormhole mode.
				var lastPathPoint = _path[_index];
				byWormhole = lastPathPoint.offMeshConnectStart;
				lastPos = lastPathPoint.position;
				var currentPathPoint = _path[++_index];
				if (byWormhole)
				{
					byWormhole = false;
					// An off-mesh start only counts as a wormhole if some Portal unit stands
					// within 0.5 units of it (0.25 squared).
					var portals = ClientStageUnitManager.Instance.GetStageUnits(UnitType.Portal);
					while (portals.MoveNext())
					{
						byWormhole = ((AIHelper.GetPositionEx(portals.Current) - lastPos.Value).sqrMagnitude < 0.25f);
						if (byWormhole)
							break;
					}
					_step.Redefine(currentPathPoint, byWormhole, lastPos);
				}
				else
				{
					_step.Redefine(currentPathPoint, byWormhole, lastPos);
				}
			}

			// 寻路未完成
			return false;
		}

		public void Dispose()
		{
			// Stops the character before recycling, so a disposed helper does not leave it
			// walking.
			Actor.InputFSMEvent(StopMoveEvent.Create());
			_pool.Recycle(this);
		}

		/// <summary>
		/// Clears per-use path and checker state and restores the float.MinValue marker so a reused
		/// instance always searches on its first repath.
		/// </summary>
		public void OnPreRecycle()
		{
			_path.Clear();
			_index = 0;
			_fixedOffset = 0f;
			_arriveChecker.Clear();
			_blockChecker.Clear();
			_lastRepathActorPos = new Vector3(float.MinValue, 0f, 0f);
		}

		public Vector3 MoveDirection
		{
			get { return _step.Destination - Actor.GetPosition(); }
		}

		public Character.Character Actor { get; private set; }

		#region Private Members
		private void Initialize(Character.Character owner)
		{
			_index = 0;
			_fixedOffset = 0f;
			// Sets Actor and the step's actor in one assignment, so both always refer to the same
			// character.
			_step.Initialize(Actor = owner);
			_arriveChecker.Clear();
			_blockChecker.Clear();
		}

		private void _DrawPath(List<PathPointDetail> path)
		{
			// Reads path[0], so it needs at least one point; _Repath always leaves two or more.
			var last = path[0].position;
			for (int i = 1; i < _path.Count; ++i)
			{
				Debug.DrawLine(last, path[i].position, Color.yellow);
				last = path[i].position;
			}
		}

		/// <summary>
		/// 重寻路
		/// </summary>
		/// <param name="answer">寻路结果</param>
		/// <param name="from">起点</param>
		/// <param name="to">终点</param>
		/// <returns>下一个要去的路点索引：无法寻到路径或寻路结果从起点开始时返回1，否则返回0</returns>
		private int _Repath(List<PathPointDetail> answer, Vector3 from, Vector3 to)
		{
			answer.Clear();
			int result = 0;

			// A failed search or a single-point result is replaced by a straight two-point line
			// from start to target, with index 1 so the actor heads straight for the target. A
			// found path whose first point equals the start also returns 1, skipping the point the
			// actor already stands on.
			if (!NavigationManager.Instance.FindPath(from, to, ref answer) ||
			    answer.Count < 2) // 找到的终点没有终点准确，按照从起点直接连线到最终的方式寻路。
			{
				answer.Clear();
				answer.Add(new PathPointDetail() {position = from});
				answer.Add(new PathPointDetail() {position = to});
				result = 1;
			}
			else if (from == answer[0].position)
				result = 1;

			return result;
		}
		#endregion
	}
}
