// Stand-in for the Unity engine, not the engine: time, screen, input that the host sets for one frame, and an
// immediate-mode GUI that keeps what the last OnGUI pass drew so that the host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1, fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool lockCursor;
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Menu
	}

	public static class Input
	{
		// Set by the host for the next frame and cleared after it. mousePosition has its origin at the
		// bottom left, as the engine gives it.
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static bool mouseButton0;
		public static Vector3 mousePosition;

		public static bool anyKeyDown { get { return keysDown.Count > 0 || mouseButton0; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseButton0;
		}

		// A tap lasts one frame, so it is pressed down in the frame it is held.
		public static bool GetMouseButtonDown(int button)
		{
			return GetMouseButton(button);
		}
	}

	public class Font : Object
	{
	}

	public class GUIStyle
	{
		public string name = "";
		public Font font;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public struct Drawn
		{
			public string kind, content, style;
			public Rect rect;
			public Color color;
		}

		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static GUISkin skin;
		public static int depth;
		public static Color color = Color.white;
		static bool tapUsed;

		internal static void BeginFrame()
		{
			drawn.Clear();
			color = Color.white;
			tapUsed = false;
		}

		static void Draw(string kind, Rect position, string content, GUIStyle style)
		{
			drawn.Add(new Drawn { kind = kind, rect = position, content = content, style = style == null ? "" : style.name, color = color });
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("texture", position, image ? image.name : "", null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("label", position, text, style);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image ? image.name : "", style);
		}

		// True in the frame in which a tap lies inside the button; the first button hit takes the tap.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", position, text, style);
			if (tapUsed || !Input.mouseButton0 || !position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0)))
				return false;
			tapUsed = true;
			return true;
		}
	}
}
