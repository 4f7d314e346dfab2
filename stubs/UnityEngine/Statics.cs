/*
 * Stand-in for the Unity engine (not rebuilt): its static services. Time runs in fixed frames;
 * a level load, a quit and a GUI label are written as one line; PlayerPrefs keep their values in a
 * file (PlayerPrefs.txt in the working folder) across runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27 }
	public enum ScreenOrientation { Unknown, Portrait, Landscape }

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime => Engine.FrameTime;
		/// <summary>
		/// Follows frame time here; Unity's value is wall-clock time since start, unaffected by
		/// time scale or pauses.
		/// </summary>
		public static float realtimeSinceStartup => time;
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random();
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static float Round(float f) => (float)Math.Round(f);
		public static int RoundToInt(float f) => (int)Math.Round(f);
		public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
		public static ScreenOrientation orientation;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class AsyncOperation
	{
		/// <summary>
		/// Starts at 1 because the load here finishes at once; Unity's progress climbs from 0 while
		/// the level loads.
		/// </summary>
		public float progress = 1;
	}

	public static class Application
	{
		public static bool isEditor = false;
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name)
		{
			// Only the name changes and a line is written; Unity also replaces the scene's objects
			// with the level's.
			loadedLevelName = name;
			Engine.Say("level", "load " + name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static AsyncOperation LoadLevelAdditiveAsync(string name)
		{
			// Nothing is added; Unity loads the level's objects into the current scene.
			Engine.Say("level", "add " + name);
			return new AsyncOperation();
		}

		// As the engine does, quitting writes PlayerPrefs to disk.
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.Say("quit", "the game quits");
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path, Type type)
		{
			assets.TryGetValue(path, out Object asset);
			if (asset is GameObject prefab && typeof(Component).IsAssignableFrom(type))
				return prefab.GetComponent(type);
			return type.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public static class PlayerPrefs
	{
		internal const string File = "PlayerPrefs.txt";
		static Dictionary<string, string> values = new Dictionary<string, string>();

		internal static void Load() => values = System.IO.File.Exists(File)
			? System.IO.File.ReadAllLines(File).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		public static void Save() => System.IO.File.WriteAllLines(File, values.Select(p => p.Key + "\t" + p.Value));
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out string v) ? v : defaultValue;
		public static void SetString(string key, string value) => values[key] = value;
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out string v) ? int.Parse(v) : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value.ToString(CultureInfo.InvariantCulture);
		public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		public static void SetFloat(string key, float value) => values[key] = value.ToString("R", CultureInfo.InvariantCulture);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Say("log", Convert.ToString(message, CultureInfo.InvariantCulture));
	}

	public static class GUILayout
	{
		public static void Label(string text) => Engine.Say("gui", text);
	}
}
