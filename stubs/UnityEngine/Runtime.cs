// Stand-in for Unity's runtime services (UnityEngine): PlayerPrefs kept in a file, Input and Time fed
// by the start's frames, Application, and the Inspector attributes. Not Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, object> values;

		static PlayerPrefs() => path = "PlayerPrefs.txt";

		// The save's file, in the folder the program starts from; setting it loads that file
		public static string path
		{
			get => file;
			set
			{
				file = value;
				values = new Dictionary<string, object>();
				foreach (string[] p in File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')) : new string[0][])
				{
					values[p[0]] = p[1] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)int.Parse(p[2]);
				}
			}
		}

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetFloat(string key, float value) => Set(key, value);

		static void Set(string key, object value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is float ? "f" : "i") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		// Down for the next frame
		public static void PressKey(KeyCode key) => keys.Add(key);
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static bool quitting;

		public static void Quit() => quitting = true;

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public class HideInInspector : Attribute
	{
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}
}
