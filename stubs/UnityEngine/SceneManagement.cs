// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): a scene is what the builder that
// the start registers under its name makes. Not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static Scene active;
		static string next;

		public static Scene GetActiveScene() => active;

		// Replaces the scene's objects at the end of the frame
		public static void LoadScene(string sceneName) => next = sceneName;

		internal static bool EndFrame()
		{
			if (next == null)
			{
				return false;
			}
			active.name = next;
			next = null;
			Engine.Load(builders[active.name]);
			return true;
		}
	}
}
