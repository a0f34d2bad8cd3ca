// Stand-in for the Unity engine, not the engine: saved settings kept in memory, scene loads and quits handed
// to the host, and the phone's calls (activity indicator, Android classes, debug lines) as plain no-ops.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> stored = new SortedDictionary<string, object>();

		public static int GetInt(string key)
		{
			return stored.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static string GetString(string key)
		{
			return stored.TryGetValue(key, out object value) && value is string s ? s : "";
		}

		public static void SetInt(string key, int value)
		{
			stored[key] = value;
		}

		public static void SetString(string key, string value)
		{
			stored[key] = value;
		}

		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			stored.Clear();
		}
	}

	public static class Application
	{
		// What the host is asked to do: the scene to load next (-1 for none), and whether to quit.
		public static int levelToLoad = -1;
		public static bool quitRequested;
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			loadedLevel = levelToLoad = index;
		}

		public static void Quit()
		{
			Console.WriteLine("[app] quit");
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("[app] open " + url);
		}
	}

	public static class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large = 0
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}

	public class AndroidJavaObject
	{
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
	}
}
