// Stand-in for the Unity engine (not Unity's code): time, screen, input, keyboard, log, scenes and saved settings.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return Engine.FrameSeconds * timeScale; } }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1080 by 1920 here, unlike Unity, which reports the real screen or
		/// window size.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.log.Add("" + message); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void LoadLevel(int index) { Engine.pendingLoad = Engine.SceneName(index); }
		public static void Quit() { Engine.quit = true; }
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Touch? touch;
		internal static KeyCode key;
		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
		/// <summary>
		/// The index is ignored and there is at most one touch, unlike Unity, which returns the
		/// touch at that index.
		/// </summary>
		public static Touch GetTouch(int index) { return touch.Value; }
		public static bool GetKeyDown(KeyCode k) { return key == k; }
	}

	public enum TouchScreenKeyboardType { Default }

	public class TouchScreenKeyboard
	{
		public static bool visible { get; internal set; }
		internal static TouchScreenKeyboard current;
		public string text;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			// Only text is kept here and the keyboard type and flags are ignored, unlike Unity,
			// which hands them to the on-screen keyboard.
			current = new TouchScreenKeyboard { text = text };
			visible = true;
			return current;
		}
	}

	/// <summary>Settings kept in a text file, one "key\tvalue" line each, written by Save when something changed.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static bool dirty;
		static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CardGame", "playerprefs.txt");

		/// <summary>Where the settings are kept; setting it reloads them from that file.</summary>
		public static string FilePath
		{
			get { return path; }
			set { path = value; values = null; dirty = false; }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						string[] p = line.Split('\t');
						if (p.Length == 2) values[p[0]] = Uri.UnescapeDataString(p[1]);
					}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			string v;
			return Values.TryGetValue(key, out v) && int.TryParse(v, out int i) ? i : 0;
		}

		public static string GetString(string key)
		{
			string v;
			return Values.TryGetValue(key, out v) ? v : "";
		}

		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void SetString(string key, string value) { Values[key] = value; dirty = true; }
		public static void DeleteAll() { Values.Clear(); dirty = true; }

		public static void Save()
		{
			if (!dirty) return;
			dirty = false;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(kv.Key + "\t" + Uri.EscapeDataString(kv.Value));
			File.WriteAllLines(path, lines);
		}
	}
}
