// The example player: does the engine's part for the app's scripts and no more. It builds each
// scene as its scene file would, reads input commands from standard input, one a line, and runs
// the frames they ask for. What the user would see or hear comes out as the stand-ins' lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Player
{
	static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
	{
		{ "menu", new[] { typeof(AreaMenu), typeof(EtceteraUIManagerweb), typeof(density) } },
		{ "ar", new[] { typeof(menu_ar), typeof(trovato2) } },
		{ "web", new[] { typeof(menu_web), typeof(EtceteraUIManagerweb) } },
		{ "sfoglia_semplice", new[] { typeof(sfoglia_semplice), typeof(WebBackHandler) } },
		{ "ExampleScene", new[] { typeof(menu_qrcode) } },
		{ "testo_qr", new[] { typeof(testo_qr), typeof(EtceteraUIManagerweb) } },
	};

	public static void Main(string[] args)
	{
		Build(args.Length > 0 ? args[0] : "menu");
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>Replaces the scene with the named one: its scripts on objects, with their public
	/// fields and the scene's own objects.</summary>
	public static void Build(string scene)
	{
		Engine.NewScene();
		if (scene == "ar")
		{
			new GameObject("dissolvenza0");
			new GameObject("dissolvenza1");
		}
		foreach (Type script in scenes[scene]) new GameObject(script.Name).AddComponent(script);
		if (scene == "menu")
		{
			AreaMenu menu = (AreaMenu)GameObject.Find("AreaMenu").GetComponent(typeof(AreaMenu));
			menu.piano_nero = new GameObject("piano_nero");
			menu.piano_foto = new GameObject("piano_foto");
			new GameObject("banner").AddComponent<Collider>().screenRect = new Rect(0, 0, Screen.width, Screen.height * 0.1f);
		}
	}

	/// <summary>Runs one input command.</summary>
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		string text = line.Trim().Length > words[0].Length ? line.Trim().Substring(words[0].Length + 1) : "";
		switch (words[0])
		{
			case "screen":
				Screen.width = Number(words[1]);
				Screen.height = Number(words[2]);
				Screen.dpi = Number(words[3]);
				break;
			case "tap":
				Input.finger = Point(words, 1);
				Frames(3);
				Lift();
				break;
			case "drag":
				Vector2 from = Point(words, 1), to = Point(words, 3);
				int steps = Number(words[5]);
				for (int i = 0; i <= steps; i++)
				{
					float t = (float)i / steps;
					Input.finger = new Vector2(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t);
					Frames(1);
				}
				Lift();
				break;
			case "key":
				Input.keys.Add(words[1]);
				Frames(1);
				break;
			case "wheel":
				Input.wheel = float.Parse(words[1], CultureInfo.InvariantCulture);
				Frames(1);
				break;
			case "type":
				Input.typed = text;
				Frames(1);
				break;
			case "found":
				PlayerPrefs.SetInt("trovato", Number(words[1]));
				Frames(1);
				break;
			case "scan":
				PlayerPrefs.SetString("testo_qr", text);
				Application.LoadLevel("testo_qr");
				Frames(1);
				break;
			case "frames":
				Frames(Number(words[1]));
				break;
			case "":
				break;
			default:
				if (!words[0].StartsWith("#")) Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static int Number(string word) { return int.Parse(word, CultureInfo.InvariantCulture); }

	static Vector2 Point(string[] words, int first) { return new Vector2(Number(words[first]), Number(words[first + 1])); }

	/// <summary>The finger lifts; the scripts act up to 5 frames after.</summary>
	static void Lift()
	{
		Input.finger = null;
		Frames(6);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			string level = Engine.Frame();
			if (level != null) Build(level);
		}
	}
}
