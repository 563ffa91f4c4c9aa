/*
 * Camera zones laid out on the ground (XZ) plane. Each frame, every zone's tick tests whether its
 * descriptor target is inside its shape and records the highest-priority hit in shared static
 * fields. TickHighestPriorityCameraAreaUnit must then run once to release the previously active
 * zone and blend the camera for the winner. Cube zones blend between two poses along their length.
 * Cylinder zones blend by the angle around their centre and put the host player into circle
 * motion.
 */
using UnityEngine;

namespace Unique.StageUnits {
  public class CameraAreaUnit : StageUnit {
    private struct Rectangle2DVar {
      public Vector2 dir;
      public Vector2 center;
      public Vector2 bottom;
      public float sqrLength;
      /// <summary>
      /// Example: with halfSize.z 5, bottom lies 5 units behind the centre against dir, and
      /// sqrLength is 100, the squared full length.
      /// </summary>
      public Rectangle2DVar(Cube s) {
        dir = new Vector2(s.dir.x, s.dir.z);
        dir.Normalize();
        center = new Vector2(s.center.x, s.center.z);
        bottom = center - dir * s.halfSize.z;
        sqrLength = 4 * s.halfSize.z * s.halfSize.z;
      }
    }

    private struct Circle2DVar {
      public Vector2 dir;
      public Vector2 center;
      public float cos_circle;
      public Circle2DVar(Cylinder s) {
        dir = new Vector2(s.dir.x, s.dir.z);
        dir.Normalize();
        center = new Vector2(s.center.x, s.center.z);
        cos_circle = Mathf.Cos(Mathf.PI);
      }
    }

    // 时间变量
    private float _dt;
    // 最高优先级
    private static int _currentPriority = int.MinValue;
    // dt刷新的时候, 最近的一个激活的CameraAreaUnit
    public static CameraAreaUnit _currentCameraAreaUnit = null;
    // 上一次激活的CameraAreaUnit
    private static int _lastInsideCameraAreaUnitID = 0;

    // 快捷计算CameraPose结构体的插值
    private static Metadata.CameraPose _lerpRet = new Metadata.CameraPose();
    // 快捷计算CameraPose结构体的叠加
    private static Metadata.CameraPose _offset = new Metadata.CameraPose();
    // 二维平面矩形变量
    private Rectangle2DVar _rectVar;
    // 二维平面圆柱变量
    private Circle2DVar _circleVar;

    override public int type { get { return StageUnitType.CAMERA_AREA; } }

    /// <summary>
    /// Only the helper matching the shape is built, and the other keeps its default values. Any
    /// shape that is not a Cube is cast to Cylinder.
    /// </summary>
    protected override void _InitialseImpl(StageUnitDescriptor desc_) {
      base._InitialseImpl(desc_);
      if (Descriptor.shape is Cube) {
        _rectVar = new Rectangle2DVar((Cube)Descriptor.shape);
      } else {
        _circleVar = new Circle2DVar((Cylinder)Descriptor.shape);
      }
    }

    protected override void _DestroyImpl() {
      // Restore the camera before the static record is left referring to a destroyed unit.
      if (_lastInsideCameraAreaUnitID == ID) {
        _OnLeaveArea();
        _lastInsideCameraAreaUnitID = 0;
      }
      // Circle motion is stopped on every destroy, whether or not this zone was the active one.
      Client.Character.HostPlayerController.StopCircleMotionMode();
      base._DestroyImpl();
    }

    protected override void _TickImpl(float deltaTime) {
      TickImpl(deltaTime);
    }

    /// <summary>
    /// Because the comparison is &gt;=, the zone ticked last wins among zones of equal priority.
    /// The return value only reports whether the target is inside.
    /// </summary>
    public bool TickImpl(float deltaTime) {
      base._TickImpl(deltaTime);
      bool ret = _CheckSelfInside();
      if (ret &&
        Descriptor.priority >= _currentPriority) {
        _currentPriority = Descriptor.priority;
        _currentCameraAreaUnit = this;
      }
      return ret;
    }

    private bool _CheckSelfInside() {
      Vector3 p = Descriptor.target.GetPosition(Space.World);
      return MathUtility.PointInRegion(ref p, Descriptor.shape);
    }

    /// <summary>
    /// Runs once per frame after all zones have ticked. It releases the last zone once another zone
    /// wins or the target is in none, and applies the winning zone. The winner is then reset so the
    /// next frame starts fresh.
    /// </summary>
    public static void TickHighestPriorityCameraAreaUnit() {
      if (_currentCameraAreaUnit != null) {
        // The old zone gets a leave call only when a different zone wins, so staying in the same
        // zone keeps it active without a reset.
        if (_lastInsideCameraAreaUnitID > 0 && _lastInsideCameraAreaUnitID != _currentCameraAreaUnit.ID) {
          CameraAreaUnit last = StageUnitManager.Instance.GetStageUnit(StageUnitType.CAMERA_AREA, _lastInsideCameraAreaUnitID) as CameraAreaUnit;
          if (last != null) {
            last._OnLeaveArea();
          }
        }
        _currentCameraAreaUnit._CalcLarp();
        _lastInsideCameraAreaUnitID = _currentCameraAreaUnit.ID;
      } else {
        if (_lastInsideCameraAreaUnitID > 0) {
          CameraAreaUnit last = StageUnitManager.Instance.GetStageUnit(StageUnitType.CAMERA_AREA, _lastInsideCameraAreaUnitID) as CameraAreaUnit;
          if (last != null) {
            last._OnLeaveArea();
          }
        }
        _lastInsideCameraAreaUnitID = 0;
      }
      // Clearing these makes the next frame's ticks compete from scratch.
      _currentPriority = int.MinValue;
      _currentCameraAreaUnit = null;
    }

    /// <summary>
    /// Recomputes the blend factor and reapplies the camera only when that factor changes. For
    /// cylinders it also starts circle motion on every call.
    /// </summary>
    public void _CalcLarp() {
      Vector3 p = Descriptor.target.GetPosition(Space.World);
      if (Descriptor.shape is Cube) {
        Vector2 p2 = new Vector2(p.x, p.z);
        Vector2 dir = p2 - _rectVar.bottom;
        float cosTheta = Vector2.Dot(_rectVar.dir, dir.normalized);
        // Example: with sqrLength 100 and the target 5 units straight ahead of bottom, cos is 1
        // and dt is 25/100 = 0.25, so dt grows with the squared distance. Behind bottom, dt is
        // negative, clamps to 0, and revert is set.
        float dt = cosTheta * dir.sqrMagnitude / _rectVar.sqrLength;
        dt = Mathf.Clamp01(dt);
        if (_dt != dt) {
          _dt = dt;
          _Larp(_dt, (cosTheta < 0));
        }
      } else if (Descriptor.shape is Cylinder) {
        Vector3 dir0 = Vector3.zero;
        if (Descriptor.offset != null) {
          dir0 = Descriptor.offset.orientation;
        }
        Client.Character.HostPlayerController.StartCircleMotionMode(new Vector3(_circleVar.center.x, 0, _circleVar.center.y), dir0);
        Vector2 p2 = new Vector2(p.x, p.z);
        Vector2 dir = p2 - _circleVar.center;
        Vector2 dirn = dir.normalized;
        float cos = Vector2.Dot(_circleVar.dir, dirn);
        float acos = Mathf.Acos(cos);
        // Example: a target along dir gives an angle of 0 and dt 0, a perpendicular one gives 0.5,
        // and the opposite side gives 1.
        float dt = acos / Mathf.PI;
        if (_dt != dt) {
          _dt = dt;
          Vector3 dir3 = new Vector3(_circleVar.dir.x, 0, _circleVar.dir.y);
          Vector3 left3 = Vector3.Cross(dir3, Vector3.up);
          Vector2 left = new Vector2(left3.x, left3.z);
          // The sign of the dot product with Cross(dir, up) tells which side of the zone's axis
          // the target is on.
          float side = Vector2.Dot(dirn, left);
          bool fromLeft = side > 0;
          _Larp(_dt, false, fromLeft);
        }
      }
    }

    private void _OnLeaveArea() {
      float cos = 1f;
      Vector3 p = Descriptor.target.GetPosition(Space.World);
      if (Descriptor.shape is Cube) {
        Vector2 p2 = new Vector2(p.x, p.z);
        Vector2 dir = p2 - _rectVar.bottom;
        cos = Vector2.Dot(_rectVar.dir, dir.normalized);
      } else if (Descriptor.shape is Cylinder) {
        Client.Character.HostPlayerController.StopCircleMotionMode();
        Vector2 p2 = new Vector2(p.x, p.z);
        Vector2 dir = p2 - _circleVar.center;
        Vector2 dirn = dir.normalized;
        cos = Vector2.Dot(_circleVar.dir, dirn);
      }
      // Snaps to the end of the blend. A target behind the zone (cos < 0) swaps the poses, so the
      // camera ends at poses[0] instead of poses[1].
      _Larp(1f, (cos < 0));
    }

    /// <summary>
    /// Needs at least two poses, otherwise it does nothing. The result goes through the static
    /// _lerpRet and _offset, which all zones share and each call overwrites. The descriptor offset
    /// is added before the pose is applied with the same mask.
    /// </summary>
    private void _Larp(float dt, bool revert, bool leftArea = false) {
      if (Descriptor.poses == null || Descriptor.poses.Length < 2) {
        return;
      }
      Metadata.CameraPose a = !revert ? Descriptor.poses[0] : Descriptor.poses[1];
      Metadata.CameraPose b = !revert ? Descriptor.poses[1] : Descriptor.poses[0];
      Metadata.CameraPose.Lerp(Descriptor.mask, a, b, _lerpRet, dt, leftArea);
      _lerpRet.CopyTo(_offset);
      if (Descriptor.offset != null) {
        _offset += Descriptor.offset;
      }
      Metadata.CameraPose.Apply(Descriptor.mask, _offset);
    }

    /// <summary>
    /// Hides the base property with a typed view. The as cast yields null if the base descriptor is
    /// not a CameraAreaUnitDescriptor.
    /// </summary>
    new public CameraAreaUnitDescriptor Descriptor {
      get { return base.Descriptor as CameraAreaUnitDescriptor; }
    }
  }
}
