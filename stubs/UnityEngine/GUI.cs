// Stand-in for the Unity engine (a host program, not rebuilt here): the immediate-mode GUI. Nothing is drawn:
// the host's click is a screen point for one frame, and the texts shown are recorded for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
	}

	public static class GUI
	{
		static readonly GUISkin pordefecto = new GUISkin();
		static GUISkin actual;
		internal static Vector2? clic;
		public static readonly List<string> textosMostrados = new List<string>();

		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		public static GUISkin skin { get => actual ?? pordefecto; set => actual = value; }

		public static bool Button(Rect position, string text) => Pulsado(position);
		public static bool Button(Rect position, string text, GUIStyle style) => Pulsado(position);
		public static void Box(Rect position, string text) => textosMostrados.Add(text);
		public static void Box(Rect position, string text, GUIStyle style) => textosMostrados.Add(text);
		public static string TextField(Rect position, string text, int maxLength) => text.Length > maxLength ? text.Substring(0, Math.Max(maxLength, 0)) : text;
		public static void DrawTexture(Rect position, Texture image) { }

		/// <summary>
		/// The button under the click takes it, as the engine uses up the event.
		/// </summary>
		internal static bool Pulsado(Rect position)
		{
			if (clic is Vector2 punto && position.Contiene(punto)) {
				clic = null;
				return true;
			}
			return false;
		}
	}

	public class GUILayoutOption
	{
		internal float alto;
	}

	/// <summary>
	/// Buttons stack down from the area's top, each the area's width and its given height.
	/// </summary>
	public static class GUILayout
	{
		static Rect area;
		static float cursor;

		public static void BeginArea(Rect screenRect)
		{
			area = screenRect;
			cursor = screenRect.y;
		}
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			float alto = 0;
			foreach (var opcion in options) {
				alto = opcion.alto;
			}
			var sitio = new Rect(area.x, cursor, area.width, alto);
			cursor += alto;
			return GUI.Pulsado(sitio);
		}
		public static GUILayoutOption Height(float height) => new GUILayoutOption { alto = height };
		public static void EndArea() { }
	}
}
