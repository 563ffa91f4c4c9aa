// Stand-in for Unity's engine: UnityEngine.Camera; projects points with its transform and the screen size, draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public bool hdr { get; set; }
		public bool useOcclusionCulling { get; set; } = true;
		public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
		/// <summary>Where the camera would draw; null is the screen.</summary>
		public RenderTexture targetTexture { get; set; }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.192156866f, 0.3019608f, 0.4745098f, 0f);
		/// <summary>The viewport part of the screen, 0..1.</summary>
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public Rect pixelRect
		{
			get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); }
			set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}
		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }
		float? _aspect;
		/// <summary>The pixel rect's width over height unless a value is set (ResetAspect drops it).</summary>
		public float aspect { get { Rect r = pixelRect; return _aspect ?? (r.height > 0f ? r.width / r.height : 1f); } set { _aspect = value; } }
		public void ResetAspect() { _aspect = null; }
		public void ResetFieldOfView() { fieldOfView = 60f; }

		// Matrices: derived from the transform and the lens until one is set; the Reset calls drop what was set.
		Matrix4x4? _projection, _nonJittered, _worldToCamera, _culling;
		readonly Matrix4x4?[] _stereoProjection = new Matrix4x4?[2], _stereoView = new Matrix4x4?[2];

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (_projection.HasValue) return _projection.Value;
				Matrix4x4 m = new Matrix4x4();
				float n = nearClipPlane, f = farClipPlane;
				if (orthographic)
				{
					m.m00 = 1f / (orthographicSize * aspect); m.m11 = 1f / orthographicSize;
					m.m22 = -2f / (f - n); m.m23 = -(f + n) / (f - n); m.m33 = 1f;
					return m;
				}
				float cot = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
				m.m00 = cot / aspect; m.m11 = cot;
				m.m22 = (f + n) / (n - f); m.m23 = 2f * f * n / (n - f); m.m32 = -1f;
				return m;
			}
			set { _projection = value; }
		}
		public Matrix4x4 nonJitteredProjectionMatrix { get { return _nonJittered ?? projectionMatrix; } set { _nonJittered = value; } }
		/// <summary>The camera looks down its -z in camera space, as in OpenGL.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get { return _worldToCamera ?? new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = -1f, m33 = 1f } * transform.worldToLocalMatrix; }
			set { _worldToCamera = value; }
		}
		public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }
		public Matrix4x4 cullingMatrix { get { return _culling ?? projectionMatrix * worldToCameraMatrix; } set { _culling = value; } }
		public void ResetProjectionMatrix() { _projection = null; }
		public void ResetWorldToCameraMatrix() { _worldToCamera = null; }
		public void ResetCullingMatrix() { _culling = null; }
		public Matrix4x4 GetStereoProjectionMatrix(StereoscopicEye eye) { return _stereoProjection[(int)eye] ?? projectionMatrix; }
		public Matrix4x4 GetStereoViewMatrix(StereoscopicEye eye) { return _stereoView[(int)eye] ?? worldToCameraMatrix; }
		public void SetStereoProjectionMatrix(StereoscopicEye eye, Matrix4x4 matrix) { _stereoProjection[(int)eye] = matrix; }
		public void SetStereoViewMatrix(StereoscopicEye eye, Matrix4x4 matrix) { _stereoView[(int)eye] = matrix; }
		public void SetStereoProjectionMatrices(Matrix4x4 leftMatrix, Matrix4x4 rightMatrix) { _stereoProjection[0] = leftMatrix; _stereoProjection[1] = rightMatrix; }
		public void SetStereoViewMatrices(Matrix4x4 leftMatrix, Matrix4x4 rightMatrix) { _stereoView[0] = leftMatrix; _stereoView[1] = rightMatrix; }
		public void ResetStereoProjectionMatrices() { _stereoProjection[0] = _stereoProjection[1] = null; }
		public void ResetStereoViewMatrices() { _stereoView[0] = _stereoView[1] = null; }
		/// <summary>The projection with its near plane replaced by clipPlane (camera space).</summary>
		public Matrix4x4 CalculateObliqueMatrix(Vector4 clipPlane)
		{
			Matrix4x4 m = projectionMatrix;
			Vector4 q = m.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1f, 1f);
			Vector4 c = clipPlane * (2f / Vector4.Dot(clipPlane, q));
			m.m20 = c.x - m.m30; m.m21 = c.y - m.m31; m.m22 = c.z - m.m32; m.m23 = c.w - m.m33;
			return m;
		}

		public enum StereoscopicEye
		{
			Left,
			Right
		}

		// Plain settings: no renderer reads them.
		public RenderingPath actualRenderingPath { get { return renderingPath == RenderingPath.UsePlayerSettings ? RenderingPath.Forward : renderingPath; } }
		public CameraType cameraType { get; set; } = CameraType.Game;
		public DepthTextureMode depthTextureMode { get; set; }
		public UnityEngine.Rendering.OpaqueSortMode opaqueSortMode { get; set; }
		public TransparencySortMode transparencySortMode { get; set; }
		public StereoTargetEyeMask stereoTargetEye { get; set; }
		/// <summary>
		/// This is fixed at false, whereas Unity reports true while the camera renders in stereo.
		/// </summary>
		public bool stereoEnabled { get { return false; } }
		public float stereoSeparation { get; set; } = 0.022f;
		public float stereoConvergence { get; set; } = 10f;
		public bool stereoMirrorMode { get; set; }
		public int targetDisplay { get; set; }
		public int eventMask { get; set; } = -1;
		public float[] layerCullDistances { get; set; } = new float[32];
		public bool layerCullSpherical { get; set; }
		public bool clearStencilAfterLightingPass { get; set; }
		/// <summary>
		/// This is fixed at zero, whereas Unity gives the camera's velocity from how it moved.
		/// </summary>
		public Vector3 velocity { get { return Vector3.zero; } }

		// Command buffers are kept per event; none is executed.
		readonly Dictionary<UnityEngine.Rendering.CameraEvent, List<UnityEngine.Rendering.CommandBuffer>> _commandBuffers = new Dictionary<UnityEngine.Rendering.CameraEvent, List<UnityEngine.Rendering.CommandBuffer>>();
		public int commandBufferCount { get { int n = 0; foreach (var l in _commandBuffers.Values) n += l.Count; return n; } }
		public void AddCommandBuffer(UnityEngine.Rendering.CameraEvent evt, UnityEngine.Rendering.CommandBuffer buffer)
		{
			if (!_commandBuffers.TryGetValue(evt, out var list)) _commandBuffers[evt] = list = new List<UnityEngine.Rendering.CommandBuffer>();
			list.Add(buffer);
		}
		public void RemoveCommandBuffer(UnityEngine.Rendering.CameraEvent evt, UnityEngine.Rendering.CommandBuffer buffer) { if (_commandBuffers.TryGetValue(evt, out var list)) list.Remove(buffer); }
		public void RemoveCommandBuffers(UnityEngine.Rendering.CameraEvent evt) { _commandBuffers.Remove(evt); }
		public void RemoveAllCommandBuffers() { _commandBuffers.Clear(); }
		public UnityEngine.Rendering.CommandBuffer[] GetCommandBuffers(UnityEngine.Rendering.CameraEvent evt)
		{
			return _commandBuffers.TryGetValue(evt, out var list) ? list.ToArray() : new UnityEngine.Rendering.CommandBuffer[0];
		}

		/// <summary>Nothing is drawn; a cubemap render fails as on a device that cannot do it.</summary>
		public void Render() { }
		public void RenderDontRestore() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }
		/// <summary>
		/// The shader and tag are not kept in this stub, whereas Unity uses them for every later
		/// render until ResetReplacementShader.
		/// </summary>
		public void SetReplacementShader(Shader shader, string replacementTag) { }
		public void ResetReplacementShader() { }
		public bool RenderToCubemap(Cubemap cubemap) { return false; }
		public bool RenderToCubemap(Cubemap cubemap, int faceMask) { return false; }
		public bool RenderToCubemap(RenderTexture cubemap) { return false; }
		public bool RenderToCubemap(RenderTexture cubemap, int faceMask) { return false; }
		/// <summary>
		/// Both overloads ignore their buffers in this stub, whereas Unity redirects the camera's
		/// rendering into them.
		/// </summary>
		public void SetTargetBuffers(RenderBuffer colorBuffer, RenderBuffer depthBuffer) { }
		public void SetTargetBuffers(RenderBuffer[] colorBuffer, RenderBuffer depthBuffer) { }

		/// <summary>Takes the other camera's settings and its place.</summary>
		public void CopyFrom(Camera other)
		{
			fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
			orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
			cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
			rect = other.rect; targetTexture = other.targetTexture; renderingPath = other.renderingPath; hdr = other.hdr;
			_aspect = other._aspect; _projection = other._projection; _worldToCamera = other._worldToCamera;
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
		}

		/// <summary>The first enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in allCameras)
					if (c.CompareTag("MainCamera")) return c;
				return null;
			}
		}

		/// <summary>
		/// Only SetupCurrent sets this, because nothing renders in this stub; Unity sets it to the
		/// camera that is rendering.
		/// </summary>
		public static Camera current { get; private set; }
		public static void SetupCurrent(Camera cur) { current = cur; }
		/// <summary>Copies the enabled cameras into cameras as far as it holds; returns how many.</summary>
		public static int GetAllCameras(Camera[] cameras)
		{
			Camera[] all = allCameras;
			int n = System.Math.Min(all.Length, cameras.Length);
			System.Array.Copy(all, cameras, n);
			return n;
		}
		public static int allCamerasCount { get { return allCameras.Length; } }
		public static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				foreach (GameObject root in PlayerLoop.Roots.ToArray())
					foreach (Camera c in root.GetComponentsInChildren<Camera>())
						if (c.enabled) list.Add(c);
				return list.ToArray();
			}
		}

		/// <summary>
		/// This works from the transform, field of view and aspect alone, so a matrix set through
		/// projectionMatrix or worldToCameraMatrix has no effect here; Unity projects with the
		/// camera's matrices, and ViewportToWorldPoint differs in the same way.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float halfH = orthographic ? orthographicSize : p.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfW = halfH * aspect;
			return new Vector3(0.5f + 0.5f * p.x / halfW, 0.5f + 0.5f * p.y / halfH, p.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float halfH = orthographic ? orthographicSize : position.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfW = halfH * aspect;
			Vector3 p = new Vector3((position.x - 0.5f) * 2f * halfW, (position.y - 0.5f) * 2f * halfH, position.z);
			return transform.position + transform.rotation * p;
		}

		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

		public Ray ViewportPointToRay(Vector3 position)
		{
			if (orthographic)
				return new Ray(ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);
			Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, 1f));
			// A perspective ray starts at the camera's position in this stub, whereas Unity starts
			// it on the near clip plane.
			return new Ray(transform.position, far - transform.position);
		}
	}

	public enum CameraType
	{
		Game = 1,
		SceneView = 2,
		Preview = 4
	}

	public enum DepthTextureMode
	{
		None = 0,
		Depth = 1,
		DepthNormals = 2
	}

	public enum TransparencySortMode
	{
		Default,
		Perspective,
		Orthographic
	}

	public enum StereoTargetEyeMask
	{
		None = 0,
		Left = 1,
		Right = 2,
		Both = 3
	}

	/// <summary>A colour or depth buffer of a render target; nothing is drawn into it.</summary>
	public struct RenderBuffer
	{
	}

	public class Cubemap : Texture
	{
	}

	public enum RenderingPath
	{
		UsePlayerSettings = -1,
		VertexLit = 0,
		Forward = 1,
		DeferredLighting = 2,
		DeferredShading = 3
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4
	}

	public struct Ray
	{
		Vector3 _origin;
		Vector3 _direction;

		public Ray(Vector3 origin, Vector3 direction) { _origin = origin; _direction = direction.normalized; }

		public Vector3 origin { get { return _origin; } set { _origin = value; } }
		public Vector3 direction { get { return _direction; } set { _direction = value.normalized; } }
		public Vector3 GetPoint(float distance) { return _origin + _direction * distance; }
		public override string ToString() { return string.Format("Origin: {0}, Dir: {1}", _origin, _direction); }
		public string ToString(string format) { return string.Format("Origin: {0}, Dir: {1}", _origin.ToString(format), _direction.ToString(format)); }
	}
}
