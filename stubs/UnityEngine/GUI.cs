// Stand-in for Unity's engine: UnityEngine.GUI and GUILayout (immediate-mode GUI); records what OnGUI draws, a button answers a click the Player gives.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>One thing OnGUI drew this frame.</summary>
	internal sealed class GuiItem
	{
		internal string Kind;
		internal string Text;
		internal Rect Position;

		public override string ToString() { return Kind + " \"" + Text + "\""; }
	}

	/// <summary>What OnGUI drew in the current frame, and the click waiting for a button.</summary>
	internal sealed class GuiState
	{
		internal readonly List<GuiItem> Drawn = new List<GuiItem>();
		internal string PendingClick;
		internal int PendingFrame;
		internal string FocusedControl = string.Empty;
		internal string NextControlName = string.Empty;

		internal void BeginFrame() { Drawn.Clear(); }

		internal void Add(string kind, string text, Rect position)
		{
			Drawn.Add(new GuiItem { Kind = kind, Text = text ?? string.Empty, Position = position });
			NextControlName = string.Empty;
		}

		/// <summary>True once when the Player clicks the button with this text in this frame.</summary>
		internal bool Clicked(string text)
		{
			if (PendingClick == null || PendingFrame != Time.frameCount || PendingClick != text) return false;
			PendingClick = null;
			return true;
		}
	}

	public class GUI
	{
		static GUISkin s_skin = new GUISkin();

		internal static GuiState State { get { return PlayerLoop.World.Gui; } }

		public static GUISkin skin { get { return s_skin; } set { s_skin = value ?? new GUISkin(); } }
		public static Color color { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;

		public static void Label(Rect position, string text) { State.Add("label", text, position); }
		/// <summary>
		/// The style is ignored; Unity draws the control with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { State.Add("label", text, position); }
		public static void Box(Rect position, string text) { State.Add("box", text, position); }
		public static void Box(Rect position, string text, GUIStyle style) { State.Add("box", text, position); }
		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			State.Add("button", text, position);
			// A click is matched by button text and cleared by the first match, so of two buttons
			// with the same text in one frame only the first drawn reports it; Unity tells buttons
			// apart by their own control ids.
			return State.Clicked(text);
		}
		public static string TextField(Rect position, string text) { return TextField(position, text, skin.textField); }
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			// Every text field or text area drawn appends this frame's Input.inputString, whatever
			// has focus; Unity sends typed text only to the keyboard-focused control.
			text = (text ?? string.Empty) + Input.inputString;
			State.Add("textfield", text, position);
			return text;
		}
		public static string TextArea(Rect position, string text) { return TextArea(position, text, skin.textArea); }
		public static string TextArea(Rect position, string text, GUIStyle style)
		{
			text = (text ?? string.Empty) + Input.inputString;
			State.Add("textarea", text, position);
			return text;
		}
		public static void SetNextControlName(string name) { State.NextControlName = name; }
		public static string GetNameOfFocusedControl() { return State.FocusedControl; }
		public static void FocusControl(string name) { State.FocusedControl = name ?? string.Empty; }
	}

	public class GUILayout
	{
		/// <summary>
		/// Every GUILayout control is recorded at this zero rect, since the Begin and End calls
		/// below do no layout; Unity places each control by them.
		/// </summary>
		static readonly Rect s_auto = new Rect(0f, 0f, 0f, 0f);

		public static void Label(string text, params GUILayoutOption[] options) { GUI.State.Add("label", text, s_auto); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.State.Add("label", text, s_auto); }
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			GUI.State.Add("button", text, s_auto);
			return GUI.State.Clicked(text);
		}
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}

	public static class GUIUtility
	{
		static readonly System.Collections.Generic.Dictionary<int, object> s_states = new System.Collections.Generic.Dictionary<int, object>();
		static int s_nextId;

		/// <summary>A new id for each control drawn in a frame, counted from the frame's start.</summary>
		public static int GetControlID(FocusType focus)
		{
			if (s_frame != Time.frameCount) { s_frame = Time.frameCount; s_nextId = 0; }
			return ++s_nextId;
		}
		static int s_frame = -1;

		/// <summary>The state object kept for a control id, made on first use.</summary>
		public static object GetStateObject(System.Type t, int controlID)
		{
			lock (s_states)
			{
				if (!s_states.TryGetValue(controlID, out object state) || !t.IsInstanceOfType(state))
					s_states[controlID] = state = System.Activator.CreateInstance(t);
				return state;
			}
		}
	}

	public class TextEditor
	{
		public string text { get; set; } = string.Empty;
		public int cursorIndex { get; set; }

		/// <summary>Moves the cursor to the end of its line.</summary>
		public void MoveLineEnd()
		{
			int end = text.IndexOf('\n', Mathf.Min(cursorIndex, text.Length));
			cursorIndex = end < 0 ? text.Length : end;
		}
	}

	public enum FocusType
	{
		Keyboard = 1,
		Passive = 2
	}

	public sealed class GUILayoutOption
	{
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle box { get; set; } = new GUIStyle();
		public GUIStyle button { get; set; } = new GUIStyle();
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle textField { get; set; } = new GUIStyle();
		public GUIStyle textArea { get; set; } = new GUIStyle();
	}

	public sealed class GUIStyle
	{
		public int fontSize { get; set; }
		public bool wordWrap { get; set; }
		public float fixedHeight { get; set; }
		public TextAnchor alignment { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public sealed class GUIStyleState
	{
		public Color textColor { get; set; } = Color.black;
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerCenter,
		LowerRight
	}
}
