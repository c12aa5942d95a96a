// Stand-in for Unity's input and immediate-mode GUI (Unity cannot be had here). The example
// player sets the finger, keys, wheel and typed text for each frame; the mouse follows the
// first finger, as on a phone. A GUI control is tapped where the finger is lifted.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		/// <summary>The finger's position in pixels from the bottom left, or null; set by the player.</summary>
		public static Vector2? finger;
		/// <summary>Keys (KeyCode names), wheel and text of this frame, cleared when it ends.</summary>
		public static readonly HashSet<string> keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		public static float wheel;
		public static string typed = "";
		internal static Vector2? lastFinger;
		/// <summary>Where the finger was last pressed and lifted, in GUI coordinates (y from the top),
		/// and whether a GUI button took this frame's lift.</summary>
		internal static Vector2 pressed;
		internal static Vector2? lifted;
		internal static bool liftTaken;
		static Vector3 lastMouse;

		public static int touchCount { get { return finger == null ? 0 : 1; } }

		public static Vector3 mousePosition
		{
			get { return finger == null ? lastMouse : new Vector3(finger.Value.x, finger.Value.y, 0); }
		}

		public static bool GetMouseButton(int button) { return button == 0 && finger != null; }
		public static bool GetMouseButtonDown(int button) { return GetMouseButton(button) && lastFinger == null; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key.ToString()); }
		public static bool GetKey(string name) { return keys.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKey(key); }
		public static bool GetKeyDown(string name) { return GetKey(name); }
		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? wheel : 0; }

		internal static bool Lifting() { return finger == null && lastFinger != null; }

		internal static Vector2 ToGui(Vector2 point) { return new Vector2(point.x, Screen.height - point.y); }

		internal static void EndFrame()
		{
			if (Lifting()) lifted = ToGui(lastFinger.Value);
			if (finger != null && lastFinger == null) pressed = ToGui(finger.Value);
			liftTaken = false;
			lastMouse = mousePosition;
			lastFinger = finger;
			keys.Clear();
			wheel = 0;
			typed = "";
		}
	}

	public static class iPhoneInput
	{
		public static iPhoneTouch GetTouch(int index)
		{
			Vector2 position = Input.finger.Value;
			iPhoneTouchPhase phase = Input.lastFinger == null ? iPhoneTouchPhase.Began
				: Input.lastFinger.Value.Equals(position) ? iPhoneTouchPhase.Stationary : iPhoneTouchPhase.Moved;
			return new iPhoneTouch { position = position, phase = phase, tapCount = 1 };
		}
	}

	public struct iPhoneTouch
	{
		public int fingerId;
		public Vector2 position;
		public iPhoneTouchPhase phase;
		public int tapCount;
	}

	public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current = defaultSkin;
		public static Color color;

		public static GUISkin skin { get { return current; } set { current = value ?? defaultSkin; } }

		/// <summary>True where the finger was pressed and lifted inside it; the lift is then taken.</summary>
		public static bool Button(Rect position, string text)
		{
			if (Input.liftTaken || !Input.Lifting() || !position.Contains(Input.pressed) || !position.Contains(Input.ToGui(Input.lastFinger.Value))) return false;
			return Input.liftTaken = true;
		}

		/// <summary>The field last tapped takes the text typed in this frame.</summary>
		public static string TextField(Rect position, string text)
		{
			if (Input.lifted != null && position.Contains(Input.lifted.Value) && Input.typed != "")
			{
				text += Input.typed;
				Input.typed = "";
			}
			return text;
		}
	}

	public class GUISkin
	{
		public GUIStyle textField = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
	}
}
