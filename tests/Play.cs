using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from a fresh save, through the scenes that the start builds
public abstract class Play : IDisposable
{
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		Console.SetOut(output);
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Application.quitting = false;
		CrossPlatformInputManager.SetAxis("Vertical", 0f);
		CrossPlatformInputManager.SetAxis("Mouse X", 0f);
	}

	public void Dispose() => File.Delete(PlayerPrefs.path);

	// Starts the game on a save that already holds these keys
	protected static void Begin(params (string key, int value)[] save)
	{
		PlayerPrefs.SetInt("Gold", 0);
		foreach ((string key, int value) in save)
		{
			PlayerPrefs.SetInt(key, value);
		}
		Program.Start();
	}

	protected static bool Do(params string[] commands) => commands.Aggregate(true, (going, c) => Program.Run(c));

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static Button Button(string name) => Find(name).GetComponent<Button>();

	protected static Enemy[] Zombies => UnityEngine.Object.FindObjectsOfType<Enemy>();
}
