/*
 * Records the screen areas covered by skill buttons and answers whether a touch lands inside one.
 * Callers clear the regions and then add colliders from a window. Box colliders become
 * axis-aligned rectangles and sphere colliders become circles, each projected through the UI
 * camera for that window's layer. CheckIgnoreAxisRegion tests the stored shapes, and DebugDraw
 * outlines them with immediate-mode GL calls in pixel coordinates.
 */
using Client;
using System;
using System.Collections.Generic;
using Unique;
using Unique.UIEngine;
using static Unique.VirtualJoystick;
using UnityEngine;

namespace Client.UI.Window
{
	public class SkillButtonMask : IIgnoreAxisRegionChecker
	{
		/// <summary>
		/// Screen-space rectangles from box colliders; both lists keep growing until ClearRegions
		/// is called.
		/// </summary>
		private readonly List<AxisAlignRectangle2D> _rectAreas;

		private readonly List<Circle2D> _circleAreas;

		/// <summary>
		/// Created lazily by _CreateMaterial on the first DebugDraw.
		/// </summary>
		private Material _rectMat;

		public SkillButtonMask()
		{
			this._rectAreas = new List<AxisAlignRectangle2D>();
			this._circleAreas = new List<Circle2D>();
		}

		public void ClearRegions()
		{
			this._rectAreas.Clear();
			this._circleAreas.Clear();
		}

		/// <summary>
		/// A null or empty collider array adds nothing, and colliders that are neither box nor
		/// sphere are skipped. Repeated calls without ClearRegions keep adding.
		/// </summary>
		public void AddRegion(GameObject window, params Collider[] colliders)
		{
			if (colliders != null && colliders.Length > 0)
			{
				Camera uiCamera = UICameraManager.Instance.GetUICamera((Unique.UIEngine.UILayer)window.layer);
				for (int i = 0; i < colliders.Length; i++)
				{
					Collider collider = colliders[i];
					if (collider is BoxCollider)
					{
						BoxCollider boxCollider = collider as BoxCollider;
						Matrix4x4 localToWorldMatrix = collider.transform.localToWorldMatrix;
						Vector3 centerWorld = localToWorldMatrix.MultiplyPoint(boxCollider.center);
						// Only the min and max local corners are projected, so the screen
						// rectangle spans their difference. For example, corners at (100,40) and
						// (180,80) give halfSize (40,20) around the projected center.
						Vector3 minWorld = localToWorldMatrix.MultiplyPoint(boxCollider.center - boxCollider.size * 0.5f);
						Vector3 maxWorld = localToWorldMatrix.MultiplyPoint(boxCollider.center + boxCollider.size * 0.5f);
						Vector2 minScreen = (Vector2)uiCamera.WorldToScreenPoint(minWorld);
						Vector2 maxScreen = (Vector2)uiCamera.WorldToScreenPoint(maxWorld);
						AxisAlignRectangle2D rect = new AxisAlignRectangle2D();
						rect.center = (Vector2)uiCamera.WorldToScreenPoint(centerWorld);
						rect.halfSize = (maxScreen - minScreen) * 0.5f;
						this._rectAreas.Add(rect);
					}
					else if (collider is SphereCollider)
					{
						SphereCollider sphereCollider = collider as SphereCollider;
						Matrix4x4 sphereMatrix = collider.transform.localToWorldMatrix;
						Vector3 sphereCenterWorld = sphereMatrix.MultiplyPoint(sphereCollider.center);
						Vector2 centerScreen = (Vector2)uiCamera.WorldToScreenPoint(sphereCenterWorld);
						Vector3 lossyScale = collider.transform.lossyScale;
						// Collider scale relative to the window: a collider scaled 2 inside a
						// window scaled 0.5 counts as 4.
						Vector3 relativeScale = new Vector3(lossyScale.x / window.transform.lossyScale.x, collider.transform.lossyScale.y / window.transform.lossyScale.y, collider.transform.lossyScale.z / window.transform.lossyScale.z);
						Vector3 scaledRadius = relativeScale * sphereCollider.radius;
						// The largest axis sets the radius, so a sphere scaled unevenly is covered
						// on every axis; only the x of the converted size is kept.
						float maxRadius = Math.Max(scaledRadius.x, Math.Max(scaledRadius.y, scaledRadius.z));
						Vector3 radiusVector = new Vector3(maxRadius, 0f, 0f);
						float screenRadius = UIUtility.UISizeToScreen((Vector2)radiusVector).x;
						Circle2D circle = new Circle2D();
						circle.center = centerScreen;
						circle.radius = screenRadius;
						this._circleAreas.Add(circle);
					}
				}
			}
		}

		/// <summary>
		/// Rectangles are tested before circles, and the first hit returns true; with no regions
		/// stored the result is false.
		/// </summary>
		public bool CheckIgnoreAxisRegion(Vector2 touchPosition)
		{
			for (int i = 0; i < this._rectAreas.Count; i++)
			{
				AxisAlignRectangle2D item = this._rectAreas[i];
				if (MathUtility.PointInRegion(ref touchPosition, item))
				{
					return true;
				}
			}
			for (int j = 0; j < this._circleAreas.Count; j++)
			{
				Circle2D circle2D = this._circleAreas[j];
				if (MathUtility.PointInRegion(ref touchPosition, circle2D))
				{
					return true;
				}
			}
			return false;
		}

		public void DebugDraw()
		{
			this._CreateMaterial();
			// SetPass makes this material current for the GL calls that follow.
			this._rectMat.SetPass(0);
			for (int i = 0; i < this._rectAreas.Count; i++)
			{
				AxisAlignRectangle2D item = this._rectAreas[i];
				this._DrawRect(item.center - item.halfSize, item.center + item.halfSize);
			}
			for (int j = 0; j < this._circleAreas.Count; j++)
			{
				Circle2D circle2D = this._circleAreas[j];
				this._DrawCircle(circle2D.center, circle2D.radius);
			}
		}

		private void _CreateMaterial()
		{
			if (this._rectMat == null)
			{
				this._rectMat = new Material("Hide/Internal-Colored");
				// HideAndDontSave keeps the material created at runtime out of saved data and out
				// of Resources.UnloadUnusedAssets, so it persists between draws.
				this._rectMat.hideFlags = HideFlags.HideAndDontSave;
				this._rectMat.shader.hideFlags = HideFlags.HideAndDontSave;
			}
		}

		private void _DrawCircle(Vector2 center, float radius)
		{
			List<Vector2> points = new List<Vector2>();
			int segments = 36;
			// A full turn in radians over 36 segments, about 0.1745 each, places a ring point
			// every 10 degrees.
			float step = 6.28318548f / segments;
			for (int i = 0; i < segments; i++)
			{
				float cos = Mathf.Cos(i * step);
				float sin = Mathf.Sin(i * step);
				Vector2 point = new Vector2(cos, sin) * radius + center;
				points.Add(point);
			}
			GL.PushMatrix();
			Color green = Color.green;
			green.a = 0.1f;
			// The pixel matrix makes vertices screen pixels, matching the projected region
			// coordinates.
			GL.LoadPixelMatrix();
			// Translucent fill first, then an opaque green outline drawn as line pairs.
			GL.Begin(5);
			GL.Color(green);
			GL.Vertex(center);
			for (int j = 0; j < points.Count; j++)
			{
				GL.Vertex(points[j]);
			}
			GL.End();
			GL.Begin(1);
			GL.Color(Color.green);
			for (int k = 1; k < points.Count; k++)
			{
				GL.Vertex(points[k]);
				GL.Vertex(points[k - 1]);
			}
			GL.End();
			GL.PopMatrix();
		}

		private void _DrawRect(Vector2 start, Vector2 end)
		{
			GL.PushMatrix();
			Color green = Color.green;
			green.a = 0.1f;
			GL.LoadPixelMatrix();
			// Translucent quad fill, then four separate line segments for the edges.
			GL.Begin(7);
			GL.Color(green);
			GL.Vertex3(start.x, start.y, 0f);
			GL.Vertex3(end.x, start.y, 0f);
			GL.Vertex3(end.x, end.y, 0f);
			GL.Vertex3(start.x, end.y, 0f);
			GL.End();
			GL.Begin(1);
			GL.Color(Color.green);
			GL.Vertex3(start.x, start.y, 0f);
			GL.Vertex3(end.x, start.y, 0f);
			GL.End();
			GL.Begin(1);
			GL.Color(Color.green);
			GL.Vertex3(start.x, end.y, 0f);
			GL.Vertex3(end.x, end.y, 0f);
			GL.End();
			GL.Begin(1);
			GL.Color(Color.green);
			GL.Vertex3(start.x, start.y, 0f);
			GL.Vertex3(start.x, end.y, 0f);
			GL.End();
			GL.Begin(1);
			GL.Color(Color.green);
			GL.Vertex3(end.x, start.y, 0f);
			GL.Vertex3(end.x, end.y, 0f);
			GL.End();
			GL.PopMatrix();
		}
	}
}
