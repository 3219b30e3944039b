// Stand-in of the Unity engine, not the engine: Screen, Debug, PlayerPrefs and the attributes that
// this project uses.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Screen {
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 600;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static int GetInt (string key) {
			return ints.GetValueOrDefault(key);
		}
	}

	public class HideInInspector : Attribute {
	}

	public class ExecuteInEditMode : Attribute {
	}
}
