// Stand-in for the Unity engine: time, input, screen, application, saved settings and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// 0 stops FixedUpdate, Invoke and coroutines; Update goes on with a deltaTime of 0.
		/// </summary>
		public static float timeScale = 1f;
		public const float fixedDeltaTime = 0.02f;

		/// <summary>
		/// The scaled length of this frame, or fixedDeltaTime inside FixedUpdate.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Input
	{
		internal static readonly HashSet<string> pressed = new HashSet<string>();
		internal static readonly HashSet<string> down = new HashSet<string>();
		public static Vector3 mousePosition;

		/// <summary>
		/// True during the one frame after the key was pressed.
		/// </summary>
		public static bool GetKeyDown(string name)
		{
			return down.Contains(name);
		}
	}

	public static class Application
	{
		public static bool isLoadingLevel { get { return Scene.pendingLevel != null; } }

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Loads the scene at the end of the frame; every object not kept by DontDestroyOnLoad goes.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Scene.pendingLevel = name;
		}

		public static void Quit()
		{
			Console.WriteLine("[quit]");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("[url] " + url);
		}
	}

	/// <summary>
	/// Whole numbers kept by key; where the variable PLAYERPREFS_FILE names a file they are loaded
	/// from it and saved to it, so they outlast a run.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FILE_VARIABLE = "PLAYERPREFS_FILE";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null) {
					values = new Dictionary<string, int>();
					string path = Environment.GetEnvironmentVariable(FILE_VARIABLE);
					if (!string.IsNullOrEmpty(path) && File.Exists(path)) {
						foreach (string line in File.ReadAllLines(path)) {
							int cut = line.LastIndexOf('=');
							if (cut > 0) values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			string path = Environment.GetEnvironmentVariable(FILE_VARIABLE);
			if (string.IsNullOrEmpty(path)) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}
}
