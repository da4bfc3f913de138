using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads the scene, starts it, then plays host actions read from standard input,
/// one a line, and prints what the screen shows after each.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scene.build();
		Host.Run(0);
		show();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			string[] words = line.Split(' ', 3);
			if (words[0] == "wait")
			{
				Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			}
			else if (words[0] == "screen")
			{
				Screen.SetResolution(int.Parse(words[1]), int.Parse(words[2]), false);
				Host.Run(0);
			}
			else
			{
				GameObject target = GameObject.Find(words[words[0] == "click" ? 1 : 0]);
				if (target == null) Console.WriteLine("  no active object there");
				else if (words[0] == "click") target.GetComponent<Button>().onClick.Invoke();
				else target.SendMessage(words[1], words.Length > 2 ? words[2] : null);
				Host.Run(0);
			}
			show();
		}
	}

	static void show()
	{
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>())
			Console.WriteLine("  " + path(t.transform) + ": " + t.text.Replace("\n", " | "));
		Console.WriteLine("  camera rect: " + UnityEngine.Object.FindObjectsOfType<Camera>()[0].rect);
	}

	static string path(Transform t)
	{
		return t.parent == null ? t.name : path(t.parent) + "/" + t.name;
	}
}
