/*
 * Decides whether a skill's effect area hits a receiver. Intersects dispatches on the area type to
 * circle, sector or rectangle tests, passing its range argument as the sector's angle or the
 * rectangle's half-width; unknown types never hit. Every test first rejects receivers outside a
 * vertical band around the caster, then works in the horizontal x-z plane, widening the area by
 * both participants' radii.
 */
using System;
using UnityEngine;
using Client.Character;

namespace Unique.Skill {
  public static class SkillIntersector {
    public static bool Intersects(ISkillCaster caster, ISkillReceiver receiver, EffectAreaType areaType, float radius, float range, float height) {
      switch(areaType) {
      case EffectAreaType.Circle: return IntersectsCircle(caster, receiver, radius, height);
      case EffectAreaType.Sector: return IntersectsSector(caster, receiver, radius, range, height);
      case EffectAreaType.Rectangle: return IntersectsRectangle(caster, receiver, radius, range, height);
      default: return false;
      }
    }

    /// <summary>
    /// 与圆形技能是否相交
    /// 这里，施放者和目标均需要有半径。
    ///     如果目标的半径过大或施放者的半径过大，会导致技能被无限延伸！
    /// 判断式 dis &lt; area.Radius + caster.Radius + receiver.Radius
    /// </summary>
    public static bool IntersectsCircle(ISkillCaster caster, ISkillReceiver receiver, float radius, float height) {
      
      Vector3 casterPosition = caster.GetSkillParticipantPosition();
      Vector3 receiverPosition = receiver.GetSkillParticipantPosition();

      // 检查高度是否正确
      if (receiverPosition.y > casterPosition.y + height
        || receiverPosition.y < casterPosition.y - height - receiver.GetSkillParticipantHeight()) {
        return false;
      }
      
      Vector3 diff = receiverPosition - casterPosition;
      Vector2 castSpaceDistance = new Vector2(diff.x, diff.z);
      // The value is the sum of the three radii, squared on the next line so the comparison needs
      // no square root; radius 3 with two 0.5 radii hits anything within 4 units horizontally.
      float effectiveRadiusSquared = radius + caster.GetSkillParticipantRadius() + receiver.GetSkillParticipantRadius();
      if (castSpaceDistance.sqrMagnitude > effectiveRadiusSquared * effectiveRadiusSquared) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// 与扇形技能是否相交
    /// 这里，施放者和目标均需要有半径。
    ///     如果目标的半径过大或施放者的半径过大，会导致技能被无限延伸！
    /// </summary>
    public static bool IntersectsSector(ISkillCaster caster, ISkillReceiver receiver, float radius, float angle, float height) {
      Vector3 casterPosition = caster.GetSkillParticipantPosition();
      Vector3 receiverPosition = receiver.GetSkillParticipantPosition();
      
      // 检查高度是否正确
      if (receiverPosition.y > casterPosition.y + height
        || receiverPosition.y < casterPosition.y - height - receiver.GetSkillParticipantHeight()) {
        return false;
      }

      float casterRadius = caster.GetSkillParticipantRadius();
      float receiverRadius = receiver.GetSkillParticipantRadius();

      Vector3 diff = receiverPosition - casterPosition;
      Vector2 castSpaceDistance = new Vector2(diff.x, diff.z);
      float effectiveRadiusSquared = radius + casterRadius + receiverRadius;
      if (castSpaceDistance.sqrMagnitude > effectiveRadiusSquared * effectiveRadiusSquared) {
        return false;
      }

      // angle is a half-angle in units of pi, so 1 means the whole circle and every target that
      // passed the distance check hits.
      if (angle == 1.0f) {
        return true;
      }

      Vector3 casterForward = caster.GetSkillParticipantRotation() * Vector3.forward;
      Vector3 flatCasterForward = new Vector3(casterForward.x, 0.0f, casterForward.z);
      Vector3 casterDir = flatCasterForward.normalized;
      Vector2 dirToTarget = castSpaceDistance.normalized;
      double cosAngle = dirToTarget.x * casterDir.x + dirToTarget.y * casterDir.z;
      // For angle 0.25, maxAngle is cos(pi/4), about 0.707, so targets within 45 degrees either
      // side of the flattened forward direction hit.
      double maxAngle = System.Math.Cos(angle * System.Math.PI);
      if (cosAngle > maxAngle) {
        return true;
      }
      // Past here the target's centre lies outside the wedge, and the remaining tests accept it if
      // its circle still reaches an edge endpoint, a side edge or the caster's position.
      const float EPSILON = 0.0f;
      float distInMeters = casterRadius;
      float receiverRadiusInMeters = receiverRadius;
      float effectiveRadius = distInMeters + radius;
      Vector3 flatDiff = new Vector3(diff.x, 0, diff.z);
      Vector3 targetPosNoHeight = new Vector3(receiverPosition.x, 0, receiverPosition.z);
      float angleInRadian = angle * Mathf.PI;
      // The edge endpoints sit at distance effectiveRadius from the caster, rotated angle*pi
      // either side of forward; axisVecLeft from Cross(casterDir, up) points to the caster's left
      // in Unity's left-handed axes.
      float axisLeft = (Mathf.Sin(angleInRadian) * effectiveRadius);
      float axisDown = (Mathf.Cos(angleInRadian) * effectiveRadius);
      // 为两条左右的边界线求向量，最后都计算至中心
      Vector3 axisVecLeft = Vector3.Cross(casterDir, Vector3.up);
      axisVecLeft.Normalize();
      // 投射原点
      Vector3 forwardOrigin = casterPosition;
      forwardOrigin.y = 0;
      Vector3 borderAxisLeftVertex = forwardOrigin + axisVecLeft * axisLeft + casterDir * axisDown;
      Vector3 borderAxisRightVertex = forwardOrigin - axisVecLeft * axisLeft + casterDir * axisDown;
      // 边界左侧线的距离平方值
      float borderAxisLeftDiff = (targetPosNoHeight - borderAxisLeftVertex).sqrMagnitude;
      // A receiver whose circle covers either endpoint of the arc hits.
      if (borderAxisLeftDiff < receiverRadiusInMeters * receiverRadiusInMeters) {
        return true;
      }
      float borderAxisRightDiff = (targetPosNoHeight - borderAxisRightVertex).sqrMagnitude;
      if (borderAxisRightDiff < receiverRadiusInMeters * receiverRadiusInMeters) {
        return true;
      }
      // 来自边界的左线
      Vector3 borderAxisLeftDir = (borderAxisLeftVertex - forwardOrigin).normalized;
      // gapC is the target's distance along the left edge and gapD its distance outward from that
      // edge; the target hits if it projects onto the edge and its centre lies less than its own
      // radius outside it.
      float gapC = Vector3.Dot(flatDiff, borderAxisLeftDir);
      if (EPSILON < gapC && gapC < effectiveRadius) {
        Vector3 axisLeftPerpendicular = Vector3.Cross(borderAxisLeftDir, Vector3.up);
        float gapD = Vector3.Dot(flatDiff, axisLeftPerpendicular);
        if (EPSILON < gapD && gapD < receiverRadiusInMeters) {
          return true;
        }
      }
      // 来自边界的右线
      Vector3 borderAxisRightDir = (borderAxisRightVertex - forwardOrigin).normalized;
      float gapE = Vector3.Dot(flatDiff, borderAxisRightDir);
      if (EPSILON < gapE && gapE < effectiveRadius) {
        // Crossing with down rather than up makes this normal point outward from the right edge,
        // mirroring the left-edge test.
        Vector3 axisRightPerpendicular = Vector3.Cross(borderAxisRightDir, Vector3.down);
        float gapD = Vector3.Dot(flatDiff, axisRightPerpendicular);
        if (EPSILON < gapD && gapD < receiverRadiusInMeters) {
          return true;
        }
      }
      // 两侧的边界向量求完了
      // 本地的向量
      // 最后是计算本地的点跨度，体型大小加上判定范围是否有包含
      float distSquared = (targetPosNoHeight - forwardOrigin).sqrMagnitude;
      // Finally, a receiver whose circle covers the caster's own position hits even when it stands
      // behind the caster.
      if (distSquared < receiverRadiusInMeters * receiverRadiusInMeters) {
        return true;
      }
      return false;
    }
    public static bool IntersectsRectangle(ISkillCaster caster, ISkillReceiver receiver, float length, float range, float height) {
      Vector3 casterPosition = caster.GetSkillParticipantPosition();
      Vector3 receiverPosition = receiver.GetSkillParticipantPosition();

      // 检查高度是否正确
      if (receiverPosition.y > casterPosition.y + height
        || receiverPosition.y < casterPosition.y - height - receiver.GetSkillParticipantHeight()) {
        return false;
      }
      
      Vector3 diff = receiverPosition - casterPosition;
      Vector2 distance = new Vector2(diff.x, diff.z);
      Vector3 casterForward = caster.GetSkillParticipantRotation() * Vector3.forward;
      Vector2 castDirection = new Vector2(casterForward.x, casterForward.z);
      castDirection.Normalize();

      // distance1 is the target's offset along the caster's flattened forward, which must lie
      // between minus the summed radii and length plus them.
      float distance1 = Vector2.Dot(distance, castDirection);
      float effectiveRadiusSquared = caster.GetSkillParticipantRadius() + receiver.GetSkillParticipantRadius();
      if (distance1 < 0f - effectiveRadiusSquared || distance1 > length + effectiveRadiusSquared) {
        return false;
      }
      
      var casterRight = caster.GetSkillParticipantRotation() * Vector3.right;
      var cr = new Vector2(casterRight.x, casterRight.z);
      cr.Normalize();
      // distance2 is the sideways offset, so range acts as a half-width: with range 1 and radii
      // summing to 1, targets up to 2 units either side hit.
      float distance2 = Vector2.Dot(distance, cr);
      if (distance2 < -range - effectiveRadiusSquared
          || distance2 > range + effectiveRadiusSquared) {
        return false;
      }
      return true;
    }
  }
}
