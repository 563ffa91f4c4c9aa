using UnityEngine;

namespace Anim
{
	/// <summary>
	/// The animation root of a storyboard as a unit: it has no object of its own, and its position
	/// and rotation curves place the root (the storyboard's transform) directly.
	/// </summary>
	public class AnimBasePoint : AnimResource
	{
		public AnimBasePoint(int id, string name) : base(id, name)
		{
		}

		public override bool Visible
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public override AnimUnitType Type
		{
			get
			{
				return AnimUnitType.AnimUnitBasePoint;
			}
		}

		public override GameObject UnityGameObject
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Curve values are world values for the root; curves of other types are ignored.
		/// </summary>
		public override void ApplyCurve(Transform root, AnimUnit unit, float time)
		{
			if(root == null || unit == null || unit.curves == null)
			{
				return;
			}

			for(int i = 0; i < unit.curves.Length; ++i)
			{
				AnimCurveMetadata<Vector3> curve = unit.curves[i] as AnimCurveMetadata<Vector3>;
				if(curve == null || curve.disabled)
				{
					continue;
				}
				if(curve.curveType == CurveType.CurvePosition)
				{
					root.position = Vector3BezierEvaluator.Evaluator.Evaluate(curve, time, false, root.position);
				}
				else if(curve.curveType == CurveType.CurveRotation)
				{
					root.eulerAngles = Vector3BezierEvaluator.Evaluator.Evaluate(curve, time, false, root.eulerAngles);
				}
			}
		}

		public override void Tick(float deltaTime)
		{
		}

		public override void Finish()
		{
		}

		public override void Destroy()
		{
		}

		public override void TriggerEvent(TimelineEventMetadata evt)
		{
		}

		public override void PreviewEvent(TimelineEventMetadata evt, float delay, bool pause)
		{
		}
	}
}
