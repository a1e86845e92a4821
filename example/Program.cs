// The start: plays Unity's part. It loads 1Main, then reads one command a line:
// click NAME, key KEY, axis NAME VALUE, wait SECONDS, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Object = UnityEngine.Object;

public static class Program
{
	static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
	}

	public static void Start()
	{
		Scenes.Register();
		SceneManager.LoadScene("1Main");
		Step();
	}

	// One command; false once the game has quit
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			case "click":
				Click(rest);
				break;
			case "key":
				Input.PressKey(Enum.Parse<KeyCode>(rest));
				break;
			case "axis":
				CrossPlatformInputManager.SetAxis(string.Join(" ", words.Skip(1).SkipLast(1)), float.Parse(words.Last(), CultureInfo.InvariantCulture));
				break;
			case "wait":
				for (int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.frameTime); frames > 0 && !Application.quitting; frames--)
				{
					Step();
				}
				return !Application.quitting;
			case "show":
				Show();
				return true;
			default:
				Console.WriteLine("commands: click NAME, key Escape, axis NAME VALUE, wait SECONDS, show");
				return true;
		}
		Step();
		return !Application.quitting;
	}

	// A frame, and one more after a scene loads, so that its Start runs
	static void Step()
	{
		while (Engine.Frame())
		{
		}
	}

	// As a touch would: not when the button is off or a lock lies over it
	static void Click(string name)
	{
		Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name);
		if (button == null || !Pressable(button))
		{
			Console.WriteLine("can't press " + name);
			return;
		}
		button.onClick.Invoke();
	}

	static bool Pressable(Button button) => button.interactable && !Object.FindObjectsOfType<Transform>().Any(t => t.name == "Lock" && t.parent == button.transform);

	static void Show()
	{
		Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
		foreach (Transform t in Object.FindObjectsOfType<Transform>())
		{
			string line = t.name;
			if (t.GetComponent<Rigidbody2D>() != null)
			{
				line += " at " + t.position;
			}
			if (t.rotation.w < 0.9999f)
			{
				line += " turned " + Math.Round(2 * Math.Acos(t.rotation.w) * 180 / Math.PI) + " deg";
			}
			line += " " + t.GetComponent<Text>()?.text + t.GetComponent<Slider>()?.value + t.GetComponent<Image>()?.sprite?.name + t.GetComponent<SkinnedMeshRenderer>()?.material.mainTexture?.name;
			Button button = t.GetComponent<Button>();
			if (button != null)
			{
				line += Pressable(button) ? " [press]" : " [off]";
			}
			Console.WriteLine(line.Replace("  ", " ").TrimEnd());
		}
	}
}
