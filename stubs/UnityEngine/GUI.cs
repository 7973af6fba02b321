// Stand-in for Unity's immediate GUI: each control drawn is printed as a line (kind, text or style or texture, screen rect), and the click goes to the first enabled Button or Toggle that holds it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static Matrix4x4 matrix;
		public static bool enabled = true;
		/// <summary>
		/// color and depth are kept but never read here; Unity tints controls with color and orders
		/// scripts' GUI by depth.
		/// </summary>
		public static Color color = Color.white;
		public static int depth;
		internal static (float x, float y)? click;
		internal static bool show;
		static Rect origin;
		static readonly Stack<Rect> groups = new Stack<Rect>();

		static Rect At(Rect rect) => new Rect(origin.x + rect.x, origin.y + rect.y, rect.width, rect.height);

		static Rect Show(string kind, string text, Rect rect, string state = "")
		{
			Rect at = At(rect);
			if (show) Console.WriteLine(FormattableString.Invariant($"{kind} \"{text?.Replace("\n", "\\n")}\" {at.x} {at.y} {at.width} {at.height}{state}"));
			return at;
		}

		static bool Clicked(string kind, string text, Rect rect, string state = "")
		{
			Rect at = Show(kind, text, rect, state);
			if (!enabled || click is not (float x, float y) || x < at.x || y < at.y || x > at.x + at.width || y > at.y + at.height) return false;
			click = null;
			return true;
		}

		static string Name(string text, GUIStyle style) => text == string.Empty ? style.name : text;

		public static bool Button(Rect rect, string text) => Clicked("Button", text, rect);

		public static bool Button(Rect rect, string text, GUIStyle style) => Clicked("Button", Name(text, style), rect);

		public static bool Toggle(Rect rect, bool value, string text, GUIStyle style) => Clicked("Toggle", Name(text, style), rect, value ? " on" : string.Empty) != value;

		public static void Label(Rect rect, string text) => Show("Label", text, rect);

		/// <summary>
		/// The style is ignored, unlike Unity, which draws the label with it.
		/// </summary>
		public static void Label(Rect rect, string text, GUIStyle style) => Show("Label", text, rect);

		public static void Box(Rect rect, string text) => Show("Box", text, rect);

		public static void DrawTexture(Rect rect, Texture image) => Show("Texture", image?.name, rect);

		public static void BeginGroup(Rect rect)
		{
			groups.Push(origin);
			origin = At(rect);
		}

		public static void EndGroup() => origin = groups.Pop();

		public static Rect Window(int id, Rect rect, WindowFunction func, string text)
		{
			groups.Push(origin);
			origin = Show("Window", text, rect);
			func(id);
			EndGroup();
			return rect;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public string name;
		public GUIStyleState normal = new GUIStyleState();

		public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black => new Color(0, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3();
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	// The screen is 640x960, the scripts' own size: the GUI matrix is taken as it comes and not applied.
	public struct Matrix4x4
	{
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4();
	}
}
