// Stand-in for the Unity engine (not Unity): the application, time, input, saved prefs, log and device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate = -1;

		public static string loadedLevelName { get; internal set; }

		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			Engine.Load(name, false);
		}

		public static void LoadLevel(int index)
		{
			Engine.Load(index, false);
		}

		public static void LoadLevelAdditive(string name)
		{
			Engine.Load(name, true);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// The frame's game time: its real time × timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// The host sets the axes and keys (Engine.SetAxis, Engine.PressKey). No touches, as with a mouse.
	/// </summary>
	public static class Input
	{
		public static bool multiTouchEnabled;

		public static int touchCount { get { return 0; } }

		public static float GetAxis(string axisName)
		{
			float value;
			Engine.axes.TryGetValue(axisName, out value);
			return value;
		}

		public static float GetAxisRaw(string axisName)
		{
			return GetAxis(axisName);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static bool HasKey(string key)
		{
			return ints.ContainsKey(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel = "Stand-in phone";
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
