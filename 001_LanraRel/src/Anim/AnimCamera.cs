/*
 * Drives a Unity camera from a storyboard timeline: it shows and hides the animation camera
 * against the game camera, applies field-of-view, position, shake and screen-effect curves, and
 * attaches the camera to other resources on timeline events. Static state is shared by every
 * instance: allAnimCameras lists the animation cameras that are visible now, lastGameCameraVisible
 * keeps the game camera's state from before the first one appeared, and effectParam holds one
 * reusable parameter object per effect type. When a unit's curves are applied, the position curve
 * records the origin that Shake offsets from afterwards, so Shake depends on that curve having run
 * first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Anim
{
	public class AnimCamera : AnimResource<IAnimCamera, TimelineCameraEvent>
	{
		/// <summary>
		/// Compares curve types by value and hashes them by their integer value, and serves as the
		/// key comparer of the effect dictionary.
		/// </summary>
		private class CurveTypeEqualityComparer : IEqualityComparer<CurveType>
		{
			public bool Equals(CurveType x, CurveType y)
			{
				return x == y;
			}

			public int GetHashCode(CurveType obj)
			{
				return (int)obj;
			}
		}

		/// <summary>
		/// Backing field for effectParam, built on first access.
		/// </summary>
		private static Dictionary<CurveType, CameraEffectParam> _effectParam = null;

		/// <summary>
		/// Animation cameras currently visible, shared by all instances; the game camera comes back
		/// only when this list is empty.
		/// </summary>
		private static readonly List<AnimCamera> allAnimCameras = new List<AnimCamera>();
		/// <summary>
		/// Game camera visibility as returned by Hide when the first animation camera appeared;
		/// later cameras do not overwrite it, so it keeps the state from before any of them.
		/// </summary>
		private static bool lastGameCameraVisible = false;

		/// <summary>
		/// Builds the six parameter objects once and resets each with Default. The same objects
		/// serve every camera and are refilled from the implementation before use, so a returned
		/// object is overwritten by the next fill.
		/// </summary>
		private static Dictionary<CurveType, CameraEffectParam> effectParam {
			get {
				if (_effectParam == null) {
					_effectParam = new Dictionary<CurveType, CameraEffectParam>(new CurveTypeEqualityComparer()) {
						{CurveType.CurveBloom, new BloomEffectParam()},
						{CurveType.CurveColorCorrection, new ColorCorrectionParam()},
						{CurveType.CurveScreenFade, new ScreenFadeParam()},
						{CurveType.CurveVignetting, new VignettingParam()},
						{CurveType.CurveInvertColor, new InvertColorParam()},
						{CurveType.CurveRadialBlur, new RadialBlurParam()},
					};
					_effectParam[CurveType.CurveBloom].Default();
					_effectParam[CurveType.CurveColorCorrection].Default();
					_effectParam[CurveType.CurveScreenFade].Default();
					_effectParam[CurveType.CurveVignetting].Default();
					_effectParam[CurveType.CurveInvertColor].Default();
					_effectParam[CurveType.CurveRadialBlur].Default();
				}
				return _effectParam;
			}
		}

		/// <summary>
		/// Hides the base Current; the constructor assigns it, so the most recently constructed
		/// camera is current.
		/// </summary>
		public new static AnimCamera Current { get; private set; }

		public override AnimUnitType Type { get { return AnimUnitType.AnimUnitCamera; } }

		public Camera Camera { get { return implement.AnimCamera; } }

		public float FieldOfView {
			get { return implement.AnimCamera.fieldOfView; }
			set { implement.AnimCamera.fieldOfView = value; }
		}

		/// <summary>
		/// Works only on a real change. Showing hides the game camera and applies letterbox, fight
		/// pause and hiding of others from the template. Hiding undoes these steps. base.Visible is
		/// set last, so the change test above still reads the old state.
		/// </summary>
		public override bool Visible {
			get {
				return base.Visible;
			}

			set {
				if (Visible != value) {
					AnimTemplate template = storyBoard.Context.Template;

					if (value) {
						IAnimGameCamera gameCamera = AnimManager.Instance.GameCamera;
						if (null != gameCamera) {
							// Hide returns whether the game camera was visible before this call.
							bool visible = gameCamera.Hide();
							if (allAnimCameras.Count == 0) {
								lastGameCameraVisible = visible;
							}

							if (template.always_enable_letterbox) {
								AnimManager.Instance.API.SetLetterBoxVisible(true);
							}
							// Combat is paused only at runtime under the ticking mode. Resume
							// below checks the same conditions, so the two calls match.
							if (storyBoard.IsInRuntime && template.pause_fight &&
							    storyBoard.Context.TickType == AnimTickType.AnimTicking) {
								AnimManager.Instance.API.PauseFight();
								AnimManager.Instance.API.SetAnimAudio(true, template.setAudioflag);
							}

							if (!storyBoard.IsInRuntime) {
								AnimManager.Instance.API.JustStopAI();
							}

							AnimManager.Instance.API.HideOthers(true, template.hideOthersflag);
                        }

						// Added even when there is no game camera, so the count matches the
						// cameras shown.
						allAnimCameras.Add(this);
					} else {
						allAnimCameras.Remove(this);

						IAnimGameCamera gameCamera = AnimManager.Instance.GameCamera;
						if (null != gameCamera) {
							// With two animation cameras shown, hiding the first leaves one in the
							// list and the game camera stays hidden; hiding the second empties the
							// list and shows the game camera only if it was visible before the
							// first appeared.
							if (allAnimCameras.Count == 0 && lastGameCameraVisible) {
								gameCamera.Show();
							}
							if (template.always_enable_letterbox) {
								AnimManager.Instance.API.SetLetterBoxVisible(false);
							}
							AnimManager.Instance.API.HideOthers(false, template.hideOthersflag);
							if (storyBoard.IsInRuntime && template.pause_fight &&
							    storyBoard.Context.TickType == AnimTickType.AnimTicking) {
								AnimManager.Instance.API.ResumeFight();
								AnimManager.Instance.API.SetAnimAudio(false, template.setAudioflag);
							}
							ResetCameraEffects();
						    AnimManager.Instance.API.ShowSubtitle(null, 0);
						}
					}
				}

				base.Visible = value;
			}
		}

		public bool IsCameraEffectEnabled(CurveType curveType) {
			return implement.IsCameraEffectEnabled(curveType);
		}

		public void SetCameraEffectEnabled(CurveType curveType, bool enabled) {
			implement.SetCameraEffectEnabled(curveType, enabled);
		}

		public AnimCamera() : base(0, "摄像机") {
			Current = this;
            key = "camera";
		}

		/// <summary>
		/// Field of view is stored in letterbox form, and SetProperty converts it back. With no
		/// camera the defaults are 60, 0.3 and 1000. Without a game object the transform fields
		/// keep their defaults.
		/// </summary>
		public override AnimUnitProperty CreateDefaultProperty() {
			var p = new AnimCameraProperty();
			p.fieldOfView = AnimUtil.FovFullToLetterBox(implement.AnimCamera != null ? implement.AnimCamera.fieldOfView : 60f, AnimUtil.ScreenSize);
			p.nearClipPlane = implement.AnimCamera != null ? implement.AnimCamera.nearClipPlane : 0.3f;
			p.farClipPlane = implement.AnimCamera != null ? implement.AnimCamera.farClipPlane : 1000.0f;
			Transform tr = UnityGameObject != null ? UnityGameObject.transform : null;
			if (tr != null) {
				p.position = tr.localPosition;
				p.euler_angles = tr.localEulerAngles;
				p.scale = tr.localScale;
			}
			return p;
		}

		/// <summary>
		/// Converts the letterbox field of view back to full-screen form and sets the viewport
		/// height to the returned ratio over full width. Every effect curve present in the unit is
		/// switched on here; effects already on are left as they are.
		/// </summary>
		public override void SetProperty(AnimUnit unit) {
			base.SetProperty(unit);
			if (null != implement.AnimCamera && null != unit.property as AnimCameraProperty) {
				var p = unit.property as AnimCameraProperty;
				implement.AnimCamera.fieldOfView = AnimUtil.FovLetterBoxToFull(p.fieldOfView, out float yRatio);
				implement.AnimCamera.rect = new Rect(0, 0, 1, yRatio);
				implement.AnimCamera.nearClipPlane = p.nearClipPlane;
				implement.AnimCamera.farClipPlane = p.farClipPlane;
				if (unit.curves != null) {
					foreach (var curve in unit.curves) {
						if (AnimUtil.IsCameraEffectCurve(curve.curveType) && !IsCameraEffectEnabled(curve.curveType)) {
							implement.SetCameraEffectEnabled(curve.curveType, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the shared parameter object filled with the effect's current values, or null for
		/// a curve type that is not in the effect table.
		/// </summary>
		public object GetCameraEffectProperty(CurveType curveType) {
			if (effectParam.ContainsKey(curveType)) {
				var param = effectParam[curveType];
				implement.FillCameraEffectProperty(curveType, param);
				return param;
			}
			return null;
		}

		/// <summary>
		/// Shake runs after the base pass for the unit, so its offset is added to the position that
		/// pass leaves.
		/// </summary>
		public override void ApplyCurve(Transform root, AnimUnit unit, float time) {
			base.ApplyCurve(root, unit, time);
			Shake(time);
		}

		protected override void ApplyCurve(Transform root, AnimCurveMetadata curve, float time) {
			base.ApplyCurve(root, curve, time);
			if (curve.curveType == CurveType.CurvePosition) {
				if (!curve.disabled) {
					// The world position after the position curve becomes the origin that Shake
					// offsets from and restores to.
					shakeOriginPos = implement.UnityGameObject.transform.position;
				}
			} else if (curve.curveType == CurveType.CurveCameraFov) {
				if (!curve.disabled) {
					ApplyFovCurve(curve as AnimCurveMetadata<float>, time);
				}
			} else if (curve.curveType == CurveType.Shake) {
				ApplyCameraShakeCurve(curve, time);
			} else if (AnimUtil.IsCameraEffectCurve(curve.curveType)) {
				// Effect curves set the enabled state on every pass, so a disabled effect curve
				// switches its effect off.
				EnableCameraEffect(curve.curveType, !curve.disabled);
				ApplyCameraEffectCurve(curve, time);
			}
		}

		private void ApplyCameraShakeCurve(AnimCurveMetadata curve, float time) {
			var vecCurve = curve as AnimCurveMetadata<Vector3>;
			if (vecCurve != null) {
				// The curve is evaluated with a zero default, and its x, y and z go to Damping
				// together with the time.
				Vector3 pos = Vector3BezierEvaluator.Evaluator.Evaluate(curve, time, false, Vector3.zero);
				implement.Damping(pos.x, pos.y, time, pos.z);
			}
		}

		/// <summary>
		/// The current full-screen field of view is converted to letterbox form and used as the
		/// evaluator's default. The result is converted back, and the viewport height is set from
		/// the same ratio.
		/// </summary>
		private void ApplyFovCurve(AnimCurveMetadata<float> curve, float time) {
			float fromFov = AnimUtil.FovFullToLetterBox(implement.AnimCamera.fieldOfView, AnimUtil.ScreenSize);
			float fov = FloatBezierEvaluator.Evaluator.Evaluate(curve, time, false, fromFov);
			float yRatio;
			implement.AnimCamera.fieldOfView = AnimUtil.FovLetterBoxToFull(fov, out yRatio);
			implement.AnimCamera.rect = new Rect(0, 0, 1, yRatio);
		}

		/// <summary>
		/// The shared parameter object is first refilled with the current effect values, which then
		/// serve as the default for the evaluation. Curves that are not typed for effect parameters
		/// only refill.
		/// </summary>
		private void ApplyCameraEffectCurve(AnimCurveMetadata curve, float time) {
			if (effectParam.ContainsKey(curve.curveType)) {
				var param = effectParam[curve.curveType];
				implement.FillCameraEffectProperty(curve.curveType, param);
				if (curve is AnimCurveMetadata<CameraEffectParam>) {
					ApplyCameraEffect(curve as AnimCurveMetadata<CameraEffectParam>, param, time);
				}
			}
		}

		private void ApplyCameraEffect(AnimCurveMetadata<CameraEffectParam> curve, CameraEffectParam param, float time) {
			param = CameraEffectParamEvaluator.Evaluator.Evaluate(curve, time, false, param);
			ApplyCameraEffect(curve.curveType, param);
		}

		private void ApplyCameraEffect(CurveType curveType, CameraEffectParam param) {
			implement.ApplyCameraEffectCurveProperty(curveType, param);
		}

		private void EnableCameraEffect(CurveType curveType, bool enable) {
			implement.SetCameraEffectEnabled(curveType, enable);
		}

		private void ResetCameraEffects() {
		}

		/// <summary>
		/// Reapplies the shared parameter object, but only for an effect that is enabled and has an
		/// entry in the table.
		/// </summary>
		private void ResetSingleCameraEffect(CurveType curveType) {
			if (implement.IsCameraEffectEnabled(curveType) && effectParam.ContainsKey(curveType)) {
				var m = effectParam[curveType];
				ApplyCameraEffect(curveType, m);
			}
		}

		/// <summary>
		/// World position the shake offsets from; a position curve sets it on each pass.
		/// </summary>
		private Vector3 shakeOriginPos;
		/// <summary>
		/// Above zero while a shake is pending restore; Shake sets it to -1 after putting the
		/// camera back at its origin.
		/// </summary>
		private float finishShakeTime = 0;
		private float startShakeTime = 0;
		private AnimFloatCurve shakeAmplitude;
		private AnimFloatCurve shakeFrequency;
		private Vector2 nextShakePoint;
		private Vector2 startShakePoint;
		private float startShakePointTime;
		private float nextShakePointTime;

		/// <summary>
		/// Moves the camera from one random point to the next, with points scaled by amplitude.
		/// Each segment lasts 0.1 / frequency seconds, with frequency floored at 0.01 and the
		/// segment at least 0.01 s long. The segment that would pass the finish time is cut to end
		/// there and heads to zero, so the shake settles on its origin.
		/// </summary>
		private void Shake(float time) {
			if (time < finishShakeTime) {
				Transform trans = implement.UnityGameObject.transform;

				if (nextShakePointTime < time) {
					// Progress through the shake from 0 to 1, used to sample the amplitude and
					// frequency curves; a missing curve counts as 1.
					float ratio = (time - startShakeTime) / (finishShakeTime - startShakeTime);
					float frequency = EvaluateShakeCurve(ratio, shakeFrequency, 1.0f);
					float amplitude = EvaluateShakeCurve(ratio, shakeAmplitude, 1.0f);
					startShakePoint = nextShakePoint;
					nextShakePoint = NextShakePoint(startShakePoint) * amplitude;
					startShakePointTime = time;
					nextShakePointTime = time + Mathf.Max(0.01f, 0.1f / Mathf.Max(0.01f, frequency));
					if (nextShakePointTime > finishShakeTime) {
						nextShakePointTime = finishShakeTime;
						nextShakePoint = Vector2.zero;
					}
				}

				float t = (time - startShakePointTime) / (nextShakePointTime - startShakePointTime);
				// Ease in and out: t of 0, 0.5 and 1 map to 0, 0.5 and 1, and movement is slower
				// near both ends.
				t = Mathf.Sin((t - 0.5f) * Mathf.PI) / 2 + 0.5f;
				Vector2 p = Vector2.Lerp(startShakePoint, nextShakePoint, t);
				// The point's x runs along the camera's up axis and its y along its right axis.
				trans.transform.position = trans.up * p.x + trans.right * p.y + shakeOriginPos;
			} else if (finishShakeTime > 0) {
				implement.AnimCamera.transform.position = shakeOriginPos;
				finishShakeTime = -1;
			}
		}

		/// <summary>
		/// Returns a unit vector. From the origin the direction is random; otherwise it points back
		/// across the centre within 0.4π either way. For start (1,0) the new angle lies between
		/// 0.6π and 1.4π.
		/// </summary>
		private Vector2 NextShakePoint(Vector2 start) {
			float angle = 0;
			if (start != Vector2.zero) {
				angle = Mathf.Atan2(start.y, start.x);
				angle += Mathf.PI + UnityEngine.Random.Range(-Mathf.PI * 0.4f, Mathf.PI * 0.4f);
			} else {
				angle = UnityEngine.Random.Range(0, Mathf.PI * 2);
			}
			return new Vector2(Mathf.Cos(angle), Mathf.Sin(angle));
		}

		private float EvaluateShakeCurve(float ratio, AnimFloatCurve curve, float defaultValue) {
			return curve != null ? FloatBezierEvaluator.Evaluator.Evaluate(curve, ratio, true, defaultValue) : defaultValue;
		}

		public AnimCurveMetadata CreateCameraEffectCurve(CurveType curveType) {
			return new AnimCameraEffectCurve();
		}

		/// <summary>
		/// For attach, the target id is looked up as a character, an external resource and a camera
		/// in turn, and each match attaches, so a later match overrides the parent set by an
		/// earlier one.
		/// </summary>
		protected override void DoTriggerEvent(TimelineCameraEvent e) {
			switch (e.evt) {
				case AnimCameraEventType.CameraEventEnable:
					Visible = true;
					AnimManager.Instance.API.HideIrrelevantUI(storyBoard.Context.Template.always_hide_ui);
					break;
				case AnimCameraEventType.CameraEventDisable:
					Visible = false;
					AnimManager.Instance.API.ShowIrrelevantUI(storyBoard.Context.Template.always_hide_ui);
					break;
				case AnimCameraEventType.CameraEventAttach:
					if (e.param is AttachParam) {
						var param = e.param as AttachParam;
						AnimCharacter character = storyBoard.Context.GetResource<AnimCharacter>(param.attachTarget);
						if (character != null)
							_AttachToCharacter(character, param.attachBone);

						AnimExternalResource ex_res = storyBoard.Context.GetResource<AnimExternalResource>(param.attachTarget);
						if (ex_res != null)
							AttachToOtherResource(ex_res, param.attachBone);

						AnimCamera targetCamera = storyBoard.Context.GetResource<AnimCamera>(param.attachTarget);
						if (null != targetCamera)
							_AttachToCamera(targetCamera);
					}
					break;
				case AnimCameraEventType.CameraEventDetach:
					DetachFromCharacter();
					DetachFromOtherResource();
					break;

			}
		}

		private void _AttachToCharacter(AnimCharacter character, string bone) {
			implement.DoAttachToCharacter(character, bone);
		}

		private void AttachToOtherResource(AnimExternalResource otherResource, string point) {
			if (otherResource == null)
				return;

			// Includes inactive children and the root itself. If no name matches, the parent stays
			// null and the camera is detached instead.
			Transform[] tGos = otherResource.UnityGameObject.GetComponentsInChildren<Transform>(true);
			Transform tGo = null;
			for (int i = 0; i < tGos.Length; i++) {
				if (tGos[i].name == point) {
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

		public void DetachFromCharacter() {
			implement.DoDetachFromCharacter();
		}

		public void DetachFromOtherResource() {
			_AttachToGameobject(UnityGameObject.transform, null);
		}

		/// <summary>
		/// Sets the parent and then resets the local pose, so the object sits on the parent. A null
		/// parent detaches the object and leaves it where it is.
		/// </summary>
		private void _AttachToGameobject(Transform child, Transform parent) {
			child.parent = parent;
			if (parent != null) {
				child.localPosition = Vector3.zero;
				child.localRotation = Quaternion.identity;
			}
			// Scale returns to one even when detaching.
			child.localScale = Vector3.one;
		}

		/// <summary>
		/// Only this one status key is handled; any other key does nothing.
		/// </summary>
		public override void PreviewDefaultEvent(int statusKey) {
			if (1537 == statusKey) {
				Visible = true;
			}
		}
	}
}
