// Stand-in for the Unity engine: Input and KeyCode. The host moves the mouse and presses or releases the
// left button (SetMouse / SetButton) and presses or releases keys (SetKey); GetMouseButtonDown / Up and
// GetKeyDown / Up are true for the one frame after that. Keys named by string are the lower-case
// letters and "up", "down", "left", "right" (KeyName).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static Vector3 m_Mouse;
		static bool m_Held;
		static bool m_Down;
		static bool m_Up;
		static readonly HashSet<KeyCode> m_Keys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> m_KeysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> m_KeysUp = new HashSet<KeyCode>();

		public static Vector3 mousePosition
		{
			get { return m_Mouse; }
		}

		public static bool anyKey
		{
			get { return m_Keys.Count > 0; }
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && m_Held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && m_Down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && m_Up;
		}

		public static bool GetKey(KeyCode key)
		{
			return m_Keys.Contains(key);
		}

		public static bool GetKey(string name)
		{
			return m_Keys.Contains(KeyName(name));
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return m_KeysDown.Contains(key);
		}

		public static bool GetKeyUp(string name)
		{
			return m_KeysUp.Contains(KeyName(name));
		}

		// The key of a name: a KeyCode's name in any case, a letter, a digit (AlphaN) or an arrow.
		public static KeyCode KeyName(string name)
		{
			if (name.Length == 1 && char.IsDigit(name[0])) name = "Alpha" + name;
			else if (name == "up" || name == "down" || name == "left" || name == "right") name += "Arrow";
			return (KeyCode)System.Enum.Parse(typeof(KeyCode), name, true);
		}

		public static float GetAxis(string axisName)
		{
			return 0f;
		}

		// Host: the mouse's screen position (x, y); the camera maps it to the floor cell (x, y).
		public static void SetMouse(Vector3 position)
		{
			m_Mouse = position;
		}

		// Host: presses (true) or releases (false) the left button; the change shows in the next frame.
		public static void SetButton(bool down)
		{
			if (down && !m_Held) m_Down = true;
			if (!down && m_Held) m_Up = true;
			m_Held = down;
		}

		// Host: presses (true) or releases (false) a key; the change shows in the next frame.
		public static void SetKey(KeyCode key, bool down)
		{
			if (down && m_Keys.Add(key)) m_KeysDown.Add(key);
			if (!down && m_Keys.Remove(key)) m_KeysUp.Add(key);
		}

		internal static void EndFrame()
		{
			m_Down = false;
			m_Up = false;
			m_KeysDown.Clear();
			m_KeysUp.Clear();
		}

		internal static void Clear()
		{
			m_Mouse = new Vector3();
			m_Held = false;
			m_Keys.Clear();
			EndFrame();
		}
	}

	public enum KeyCode
	{
		None = 0,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		A = 97,
		D = 100,
		I = 105,
		M = 109,
		N = 110,
		S = 115,
		W = 119,
		X = 120,
		Y = 121,
		Delete = 127,
		KeypadEnter = 271,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		PageUp = 280,
		PageDown = 281,
		F1 = 282,
		F2 = 283,
		F3 = 284,
		F4 = 285,
		F5 = 286,
		F6 = 287,
		F7 = 288,
		F8 = 289,
		F9 = 290,
		F10 = 291,
		F11 = 292,
		F12 = 293,
		RightShift = 303,
		LeftShift = 304,
		RightControl = 305,
		LeftControl = 306,
		RightAlt = 307,
		LeftAlt = 308
	}
}
