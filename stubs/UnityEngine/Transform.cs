// Stand-in for Unity's engine: UnityEngine.Transform, position, rotation, scale and the object hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 _localPosition = Vector3.zero;
		internal Quaternion _localRotation = Quaternion.identity;
		internal Vector3 _localScale = Vector3.one;
		internal Transform _parent;
		internal readonly List<Transform> _children = new List<Transform>();

		internal Transform() { }

		/// <summary>
		/// Set only by this node's own local setters, so moving a parent leaves its children's flag
		/// false; Unity marks the children too.
		/// </summary>
		public bool hasChanged { get; set; }

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; hasChanged = true; } }
		public Quaternion localRotation { get { return _localRotation; } set { _localRotation = Quaternion.Normalize(value); hasChanged = true; } }
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; hasChanged = true; } }
		public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 position
		{
			get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
			set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); } }

		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(_localPosition, _localRotation, _localScale);
				return _parent == null ? local : _parent.localToWorldMatrix * local;
			}
		}
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		public Vector3 TransformPoint(Vector3 position)
		{
			for (Transform t = this; t != null; t = t._parent)
				position = t._localRotation * Vector3.Scale(t._localScale, position) + t._localPosition;
			return position;
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			if (_parent != null) position = _parent.InverseTransformPoint(position);
			position = Quaternion.Inverse(_localRotation) * (position - _localPosition);
			return new Vector3(Div(position.x, _localScale.x), Div(position.y, _localScale.y), Div(position.z, _localScale.z));
		}
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }
		public Vector3 InverseTransformDirection(float x, float y, float z) { return InverseTransformDirection(new Vector3(x, y, z)); }
		public Vector3 TransformVector(Vector3 vector)
		{
			for (Transform t = this; t != null; t = t._parent)
				vector = t._localRotation * Vector3.Scale(t._localScale, vector);
			return vector;
		}
		public Vector3 InverseTransformVector(Vector3 vector)
		{
			if (_parent != null) vector = _parent.InverseTransformVector(vector);
			vector = Quaternion.Inverse(_localRotation) * vector;
			return new Vector3(Div(vector.x, _localScale.x), Div(vector.y, _localScale.y), Div(vector.z, _localScale.z));
		}

		public Vector3 TransformVector(float x, float y, float z) { return TransformVector(new Vector3(x, y, z)); }
		public Vector3 InverseTransformVector(float x, float y, float z) { return InverseTransformVector(new Vector3(x, y, z)); }

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : TransformDirection(translation);
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Translate(float x, float y, float z, Transform relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Translate(Vector3 translation, Transform relativeTo)
		{
			position += relativeTo != null ? relativeTo.TransformDirection(translation) : translation;
		}

		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
			if (relativeTo == Space.Self) localRotation = _localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = _localRotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude > 1E-10f) rotation = Quaternion.LookRotation(dir, worldUp);
		}

		// ---- hierarchy ----

		public Transform parent { get { return _parent; } set { SetParent(value, true); } }
		public Transform root { get { Transform t = this; while (t._parent != null) t = t._parent; return t; } }
		public int childCount { get { return _children.Count; } }
		/// <summary>How many transforms the root's hierarchy holds, itself included.</summary>
		public int hierarchyCount { get { return root.GetComponentsInChildren<Transform>(true).Length; } }
		public int hierarchyCapacity { get { return System.Math.Max(_hierarchyCapacity, hierarchyCount); } set { _hierarchyCapacity = value; } }
		int _hierarchyCapacity;

		public void SetParent(Transform parent) { SetParent(parent, true); }
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == _parent) return;
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			bool wasActive = _gameObject.activeInHierarchy;
			SetParentRaw(parent);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
				_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			PlayerLoop.ActiveChanged(_gameObject, wasActive);
		}

		/// <summary>Moves this node under parent (null: to the scene's roots), keeping the local values.</summary>
		internal void SetParentRaw(Transform parent)
		{
			if (_parent != null) _parent._children.Remove(this);
			else PlayerLoop.Roots.Remove(_gameObject);
			_parent = parent;
			if (parent != null) parent._children.Add(this);
			else if (!_gameObject._isAsset && !_gameObject._destroyed) PlayerLoop.Roots.Add(_gameObject);
		}

		public Transform GetChild(int index) { return _children[index]; }
		public int GetSiblingIndex() { return _parent == null ? PlayerLoop.Roots.IndexOf(_gameObject) : _parent._children.IndexOf(this); }
		public void SetSiblingIndex(int index)
		{
			// A root's order is left as it is here; Unity reorders the scene's root objects.
			if (_parent == null) return;
			_parent._children.Remove(this);
			_parent._children.Insert(Mathf.Clamp(index, 0, _parent._children.Count), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t._parent) if (t == parent) return true;
			return false;
		}
		public void DetachChildren()
		{
			foreach (Transform child in _children.ToArray()) child.SetParent(null, true);
		}

		/// <summary>
		/// Finds a child by name, or by path "a/b/c" below this node (inactive ones too). Missing art makes the
		/// blank children it lacks, unless code or a test has given it children of its own: then those are its layout.
		/// </summary>
		public Transform Find(string name) { return Find(name, true); }

		internal Transform Find(string name, bool makeInPlaceholder)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform child in t._children)
					if (child.name == part) { next = child; break; }
				if (next == null && makeInPlaceholder && t._gameObject._isPlaceholder && t._children.TrueForAll(c => c._gameObject._isPlaceholder))
				{
					GameObject made = new GameObject(part, true, false) { _isAsset = t._gameObject._isAsset, _isPlaceholder = true };
					next = made.transform;
					next.SetParentRaw(t);
				}
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }

		/// <summary>
		/// Iterates a copy, so reparenting children inside a foreach still visits each one; Unity
		/// walks the live child list by index.
		/// </summary>
		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }
	}

	public enum Space
	{
		World,
		Self
	}
}
