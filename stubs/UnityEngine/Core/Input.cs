// Stand-in for Unity's UnityEngine.Input (host engine, not rebuilt): state is set by the host (play/ or a test).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
	public enum TouchType { Direct = 0, Indirect = 1, Stylus = 2 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
		public TouchType type { get; set; }
		public float pressure { get; set; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_PendDown = new HashSet<KeyCode>(), s_PendUp = new HashSet<KeyCode>();
		static readonly Dictionary<string, bool> s_Buttons = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
		static readonly HashSet<string> s_BDown = new HashSet<string>(StringComparer.OrdinalIgnoreCase), s_BUp = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static readonly HashSet<string> s_BPendDown = new HashSet<string>(StringComparer.OrdinalIgnoreCase), s_BPendUp = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>(StringComparer.OrdinalIgnoreCase);
		static Touch[] s_Touches = new Touch[0];

		public static Vector3 mousePosition { get; private set; }
		public static Vector2 mouseScrollDelta { get; set; }
		public static Vector3 acceleration { get; set; }
		public static string inputString { get; set; } = "";
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool simulateMouseWithTouches { get; set; } = true;
		/// <summary>
		/// Fixed at false, as mousePresent below is fixed at true, whatever the machine; Unity
		/// reports the real device.
		/// </summary>
		public static bool touchSupported { get { return false; } }
		public static bool mousePresent { get { return true; } }
		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
		public static Touch GetTouch(int index) { return s_Touches[index]; }

		// ---- host side ----
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed) { if (s_Held.Add(key)) s_PendDown.Add(key); }
			else if (s_Held.Remove(key)) s_PendUp.Add(key);
		}
		public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }
		public static void SetButton(string buttonName, bool pressed)
		{
			bool was;
			s_Buttons.TryGetValue(buttonName, out was);
			if (was == pressed) return;
			s_Buttons[buttonName] = pressed;
			(pressed ? s_BPendDown : s_BPendUp).Add(buttonName);
		}
		public static void SetMouseButton(int button, bool pressed) { SetKey(KeyCode.Mouse0 + button, pressed); }
		public static void SetMousePosition(Vector3 position) { mousePosition = position; }
		public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }

		internal static void BeginFrame()
		{
			s_Down.Clear(); s_Down.UnionWith(s_PendDown); s_PendDown.Clear();
			s_Up.Clear(); s_Up.UnionWith(s_PendUp); s_PendUp.Clear();
			s_BDown.Clear(); s_BDown.UnionWith(s_BPendDown); s_BPendDown.Clear();
			s_BUp.Clear(); s_BUp.UnionWith(s_BPendUp); s_BPendUp.Clear();
		}
		internal static void EndFrame() { s_Down.Clear(); s_Up.Clear(); s_BDown.Clear(); s_BUp.Clear(); }
		internal static void Reset()
		{
			s_Held.Clear(); s_PendDown.Clear(); s_PendUp.Clear(); EndFrame();
			s_Buttons.Clear(); s_BPendDown.Clear(); s_BPendUp.Clear(); s_Axes.Clear();
			s_Touches = new Touch[0];
			mousePosition = new Vector3(0f, 0f, 0f); mouseScrollDelta = new Vector2(0f, 0f); inputString = "";
		}

		// ---- keys ----
		public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }
		public static bool GetKey(string name) { return GetKey(KeyOf(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyOf(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyOf(name)); }
		static KeyCode KeyOf(string name)
		{
			string n = name.Trim().ToLowerInvariant();
			if (n.Length == 1 && n[0] >= '0' && n[0] <= '9') return KeyCode.Alpha0 + (n[0] - '0');
			switch (n)
			{
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
				case "enter": return KeyCode.KeypadEnter;
				case "left ctrl": return KeyCode.LeftControl;
				case "right ctrl": return KeyCode.RightControl;
			}
			KeyCode k;
			if (Enum.TryParse(n.Replace(" ", ""), true, out k)) return k;
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}
		public static bool anyKey { get { return s_Held.Count > 0 || s_Buttons.ContainsValue(true); } }
		public static bool anyKeyDown { get { return s_Down.Count > 0 || s_BDown.Count > 0; } }

		// ---- mouse ----
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		// ---- buttons and axes (with the default input manager's keys) ----
		static KeyCode[] ButtonKeys(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "jump": return new[] { KeyCode.Space };
				case "fire1": return new[] { KeyCode.LeftControl, KeyCode.Mouse0 };
				case "fire2": return new[] { KeyCode.LeftAlt, KeyCode.Mouse1 };
				case "fire3": return new[] { KeyCode.LeftShift, KeyCode.Mouse2 };
				case "submit": return new[] { KeyCode.Return, KeyCode.KeypadEnter, KeyCode.Space };
				case "cancel": return new[] { KeyCode.Escape };
				default: return new KeyCode[0];
			}
		}
		/// <summary>
		/// An unknown button name gives false here, unlike Unity, which throws an ArgumentException
		/// for a button not set up in its input manager.
		/// </summary>
		public static bool GetButton(string buttonName)
		{
			bool b;
			if (s_Buttons.TryGetValue(buttonName, out b) && b) return true;
			foreach (KeyCode k in ButtonKeys(buttonName)) if (GetKey(k)) return true;
			return false;
		}
		public static bool GetButtonDown(string buttonName)
		{
			if (s_BDown.Contains(buttonName)) return true;
			foreach (KeyCode k in ButtonKeys(buttonName)) if (GetKeyDown(k)) return true;
			return false;
		}
		public static bool GetButtonUp(string buttonName)
		{
			if (s_BUp.Contains(buttonName)) return true;
			foreach (KeyCode k in ButtonKeys(buttonName)) if (GetKeyUp(k)) return true;
			return false;
		}
		/// <summary>
		/// There is no smoothing: keyboard axes jump straight to -1, 0 or 1 here, whereas Unity's
		/// GetAxis eases toward them by the axis sensitivity and gravity.
		/// </summary>
		public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }
		/// <summary>
		/// An axis name that was never set and is not Horizontal or Vertical gives 0 here, unlike
		/// Unity, which throws an ArgumentException for an axis that is not set up.
		/// </summary>
		public static float GetAxisRaw(string axisName)
		{
			float v;
			if (s_Axes.TryGetValue(axisName, out v) && v != 0f) return v;
			string n = axisName.ToLowerInvariant();
			if (n == "horizontal") return (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1f : 0f) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1f : 0f);
			if (n == "vertical") return (GetKey(KeyCode.W) || GetKey(KeyCode.UpArrow) ? 1f : 0f) - (GetKey(KeyCode.S) || GetKey(KeyCode.DownArrow) ? 1f : 0f);
			return 0f;
		}
		/// <summary>
		/// Only axis values set by the host are cleared, so held keys and buttons still count,
		/// whereas Unity resets all axes and buttons to zero for a frame.
		/// </summary>
		public static void ResetInputAxes() { s_Axes.Clear(); }
	}
}
