// Stand-in for the Unity engine: Input and KeyCode. The host moves the mouse and presses or releases the
// left button (SetMouse / SetButton); GetMouseButtonDown / Up are true for the one frame after that.
// No key is ever down.
namespace UnityEngine
{
	public static class Input
	{
		static Vector3 m_Mouse;
		static bool m_Held;
		static bool m_Down;
		static bool m_Up;

		public static Vector3 mousePosition
		{
			get { return m_Mouse; }
		}

		public static bool anyKey
		{
			get { return false; }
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
			return false;
		}

		public static bool GetKey(string name)
		{
			return false;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return false;
		}

		public static bool GetKeyUp(string name)
		{
			return false;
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

		internal static void EndFrame()
		{
			m_Down = false;
			m_Up = false;
		}

		internal static void Clear()
		{
			m_Mouse = new Vector3();
			m_Held = false;
			m_Down = false;
			m_Up = false;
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
		I = 105,
		Delete = 127,
		KeypadEnter = 271,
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
