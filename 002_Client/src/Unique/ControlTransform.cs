/*
 * Places the owner relative to a reference object in one step. The reference is either an AI
 * target chosen from the context or an object named by the descriptor, and its world position and
 * rotation become the base. The owner moves to base plus baseRotation times the descriptor offset,
 * optionally snapped to the navmesh and searched for a spot free of colliders on one layer. Its
 * rotation is then optionally set, and the action completes during start.
 */
using Client.StageUnits;
using Metadata;
using UnityEngine;
using Unique.AIEngine;
using Unique.Navigation;
using Unique.StageUnits;

namespace Unique
{
    /// <summary>
    /// 修改Position、Orientation两个参数
    /// </summary>
    public class ControlTransform : ActionBase<ControlTransformDescriptor>
    {
        public ControlTransform()
        {
        }

        protected override void         _OnStart ()
        {
            TransformableStageUnit movable  = _owner as TransformableStageUnit;
            // Without a reference object these defaults make the descriptor's position and
            // orientation plain world values.
            Vector3 basePosition            = Vector3.zero;
            Quaternion baseRotation         = Quaternion.identity;
            ObjectData relativeTo2          = null;
            // The reference is either picked from the behaviour context by the descriptor's filter
            // strategy or taken directly from the descriptor.
            if (_descriptor.useContext)
            {
                relativeTo2                 = AIHelper.SelectTarget (_context, (TargetFilterStrategy) _descriptor.targetFilterStrategy);
            }
            else
            {
                relativeTo2                 = _descriptor.relativeTo;
            }
            if (relativeTo2 != null)
            {
                // The reference is resolved to a live actor through the context's sub-FSM. If that
                // actor is not an ITransformObject, the world defaults stay.
                ITransformObject transform  = _context.subFSM.GetActor (relativeTo2) as ITransformObject;
                if (transform != null)
                {
                    basePosition            = transform.GetPosition (Space.World);
                    baseRotation            = transform.GetRotation (Space.World);
                }
            }
            if (_descriptor.usePosition)
            {
                if (_descriptor.fixedByNavmesh)
                {
                    if (_descriptor.checkOverlap)
                    {
                        // 有overlap 检查
                        // 判断overlap 计算的是从自己位置开始的球碰撞，如果在自己身后有目标，有机会会向前传送，导致目标碰撞体 跑出 球形碰撞检测区
                        int mask            =  1 << LayerMask.NameToLayer (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(73164));

                        // Filled by the first check even when that check fails, so it holds the
                        // navmesh-fixed point for the unrotated offset as the fallback.
                        Vector3 outPos      = new Vector3 ();
                        // first check origin direction 
                        if (!_CheckOverlap (movable, ref basePosition, ref baseRotation, mask, 0, out outPos))
                        {
                            // try to offset direction
                            bool success        = false;
                            Vector3 tempPos     = new Vector3 ();
                            // Swings the offset around the reference's vertical axis in 30-degree
                            // steps, alternating sides: +30, -30, +60, -60 and so on up to +180
                            // and -180, stopping at the first free spot.
                            for (int i = 1; i <= 6; i++)
                            {
                                float degree        = 30 * i;
                                if (_CheckOverlap (movable, ref basePosition, ref baseRotation, mask, degree, out tempPos))
                                {
                                    success             = true;
                                    break;
                                }
                                // try to offset direction
                                if (_CheckOverlap (movable, ref basePosition, ref baseRotation, mask, -degree, out tempPos))
                                {
                                    success             = true;
                                    break;
                                }
                            }
                            // If no angle is free, the unrotated fixed point from the first check
                            // is used even though it overlaps.
                            if (success)
                                outPos              = tempPos;
                        }

                        movable.SetPosition (outPos, Space.World);
                    }
                    else
                    {
                        // 无overlap检查
                        Vector3 targetPosition      = basePosition + baseRotation * _descriptor.position;
                        // Without overlap checking the point is only snapped by
                        // NavUtility.FixPoint using the owner's radius.
                        targetPosition              = NavUtility.FixPoint (targetPosition, AIHelper.GetSkillParticipantRadiusEx (movable),     // 水平圆柱体：radius
                                                                           2,                                                              // 水平圆柱体：halfHeight
                                                                           true);
                        movable.SetPosition (targetPosition, Space.World);
                    }
                }
                else
                {
                    // Without navmesh fixing the target is set exactly, with no snapping or
                    // overlap test.
                    Vector3 targetPosition          = basePosition + baseRotation * _descriptor.position;
                    movable.SetPosition (targetPosition, Space.World);
                }
            }
            // Euler(orientation) multiplies on the left of baseRotation, so the descriptor's
            // rotation is applied about world axes after the reference's rotation.
            if (_descriptor.useOrientation)
                movable.SetRotation (Quaternion.Euler (_descriptor.orientation) * baseRotation, Space.World);

            _Complete ();
        }

        /// <summary>
        /// Tests one candidate: the descriptor offset is rotated by degree about the y axis inside
        /// the reference frame, then snapped by FixPoint. out_Pos always receives that snapped
        /// point, while basePosition and baseRotation are only read. Returns true only when no
        /// collider on the masked layer touches a sphere raised by the owner's radius and slightly
        /// larger than it.
        /// </summary>
        bool            _CheckOverlap (TransformableStageUnit movable, ref Vector3 basePosition, ref Quaternion baseRotation, int mask, float degree, out Vector3 out_Pos)
        {
            // try to offset direction
            Vector3 rotDeg                  = new Vector3 (0, degree, 0);
            Quaternion rotDegree            = Quaternion.Euler (rotDeg);
            Vector3 targetPosition          = basePosition + baseRotation * rotDegree * _descriptor.position;
            targetPosition                  = NavUtility.FixPoint (targetPosition, AIHelper.GetSkillParticipantRadiusEx (movable),     //水平圆柱体：radius
                                                                   2,                                                                   //水平圆柱体：halfHeight
                                                                   true);
            
            out_Pos = targetPosition;
            Vector3 pointToCheck            = targetPosition;
            pointToCheck.y += AIHelper.GetSkillParticipantRadiusEx (movable);
            var overlaps                    = UnityEngine.Physics.OverlapSphere (pointToCheck,                  /*位置*/
                                                                     AIHelper.GetSkillParticipantRadiusEx (movable) + 0.08f, /*主角半径+0.08f*/
                                                                     mask);/*碰撞层级*/

            if (overlaps != null && overlaps.Length > 0)
            {
                return false;
            }
            return true;
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}
