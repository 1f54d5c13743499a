// Stand-in for the Unity engine (a host program, not rebuilt here): time, input, saved settings, levels and
// the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// The frame's step times timeScale, set by the host at the start of each frame.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		internal static float tiempo;
	}

	/// <summary>
	/// The host sets an axis, and presses or releases a button for one frame.
	/// </summary>
	public static class Input
	{
		static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
		internal static readonly HashSet<string> pulsados = new HashSet<string>();
		internal static readonly HashSet<string> soltados = new HashSet<string>();

		public static float GetAxis(string axisName) => ejes.GetValueOrDefault(axisName);
		public static bool GetButtonDown(string buttonName) => pulsados.Contains(buttonName);
		public static bool GetButtonUp(string buttonName) => soltados.Contains(buttonName);

		public static void PonerEje(string axisName, float valor) => ejes[axisName] = valor;
		public static void Pulsar(string buttonName) => pulsados.Add(buttonName);
		public static void Soltar(string buttonName) => soltados.Add(buttonName);
		internal static void Limpiar()
		{
			ejes.Clear();
			pulsados.Clear();
			soltados.Clear();
		}
	}

	/// <summary>
	/// Kept in memory for the process; a missing key reads 0 or "".
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> enteros = new Dictionary<string, int>();
		static readonly Dictionary<string, string> textos = new Dictionary<string, string>();

		public static int GetInt(string key) => enteros.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => enteros[key] = value;
		public static string GetString(string key, string defaultValue = "") => textos.GetValueOrDefault(key, defaultValue);
		public static void SetString(string key, string value) => textos[key] = value;
		public static void DeleteAll()
		{
			enteros.Clear();
			textos.Clear();
		}
	}

	/// <summary>
	/// Loads nothing: it records the level asked for, and the address to open.
	/// </summary>
	public static class Application
	{
		public static string loadedLevelName;
		public static int loadedLevel;
		public static string urlAbierta;

		public static void LoadLevel(string name) => loadedLevelName = name;
		public static void LoadLevel(int index) => loadedLevel = index;
		public static void OpenURL(string url) => urlAbierta = url;
	}

	public static class QualitySettings
	{
		static int nivel;
		public static string[] names => new[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => nivel = index;
		public static int GetQualityLevel() => nivel;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float segundos;
		public WaitForSeconds(float seconds) => segundos = seconds;
	}
}
