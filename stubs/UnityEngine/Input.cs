// Stand-in for Unity's engine: UnityEngine.Input, fed by the Player (keys, mouse, typed text) frame by frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static InputState State { get { return PlayerLoop.World.Input; } }

		public static Vector3 mousePosition { get { return State.MousePosition; } }
		public static string inputString { get { return State.Typed; } }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static Vector3 acceleration { get { return Vector3.zero; } }

		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		public static bool GetKey(KeyCode key) { return State.Held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return State.Down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return State.Up.Contains(key); }
		/// <summary>
		/// Only buttons 0 to 2 exist here, so a higher index throws IndexOutOfRangeException, while
		/// Unity also accepts its extra mouse buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return State.Mouse[button]; }
		public static bool GetMouseButtonDown(int button) { return State.MouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return State.MouseUp[button]; }

		/// <summary>"Horizontal"/"Vertical" from the arrow and WASD keys, as Unity's default axes.</summary>
		public static float GetAxis(string axisName)
		{
			// Values jump straight to -1, 0 or 1, like Unity's GetAxisRaw; Unity's GetAxis eases
			// toward them. An axis that is not set up gives 0 here, while Unity throws.
			switch (axisName)
			{
				case "Horizontal": return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1f : 0f);
				case "Vertical": return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1f : 0f) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1f : 0f);
				default: return 0f;
			}
		}
	}

	/// <summary>Input of one scene: what is held, what went down or up this frame, and input scheduled for later frames.</summary>
	internal sealed class InputState
	{
		internal readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
		internal readonly HashSet<KeyCode> Down = new HashSet<KeyCode>();
		internal readonly HashSet<KeyCode> Up = new HashSet<KeyCode>();
		internal readonly bool[] Mouse = new bool[3];
		internal readonly bool[] MouseDown = new bool[3];
		internal readonly bool[] MouseUp = new bool[3];
		internal Vector3 MousePosition;
		internal string Typed = string.Empty;
		readonly List<KeyValuePair<int, Action>> _scheduled = new List<KeyValuePair<int, Action>>();

		/// <summary>Runs action at the start of the given frame (before its Update).</summary>
		internal void At(int frame, Action action) { _scheduled.Add(new KeyValuePair<int, Action>(frame, action)); }

		internal void Press(KeyCode key) { if (Held.Add(key)) Down.Add(key); }
		internal void Release(KeyCode key) { if (Held.Remove(key)) Up.Add(key); }

		internal void BeginFrame(int frame)
		{
			Down.Clear();
			Up.Clear();
			Array.Clear(MouseDown, 0, 3);
			Array.Clear(MouseUp, 0, 3);
			Typed = string.Empty;
			foreach (KeyValuePair<int, Action> item in _scheduled.ToArray())
			{
				if (item.Key > frame) continue;
				_scheduled.Remove(item);
				item.Value();
			}
		}
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		None = 0,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53,
		A = 97,
		D = 100,
		E = 101,
		F = 102,
		I = 105,
		J = 106,
		K = 107,
		L = 108,
		O = 111,
		Q = 113,
		S = 115,
		U = 117,
		W = 119,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		JoystickButton0 = 330,
		JoystickButton1 = 331,
		JoystickButton2 = 332,
		JoystickButton3 = 333,
		JoystickButton4 = 334,
		JoystickButton5 = 335
	}
}
