// Runs the app through the example player on its own data and site folders, and reads back
// what the user would see: printed lines, preferences, the web view and the scripts' state.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Run : IDisposable
{
	readonly string data = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid());
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Run()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(data, "phone"));
		Environment.SetEnvironmentVariable("WWW_ROOT", Path.Combine(data, "site"));
		Directory.CreateDirectory(Path.Combine(data, "site"));
		Screen.width = 1080;
		Screen.height = 1920;
		Screen.dpi = 480;
		EtceteraAndroid.shownUrl = null;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(data, true);
	}

	/// <summary>A file of the publisher's site.</summary>
	protected void Site(string path, string text)
	{
		string file = Path.Combine(data, "site", "www.publisher.example", "app", path);
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, text);
	}

	protected string PhoneFile(string name) { return Path.Combine(data, "phone", name); }

	protected static void Start(string scene) { Player.Build(scene); }

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) Player.Run(command);
	}

	protected string Output { get { return output.ToString(); } }

	protected string[] Lines { get { return Output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); } }

	protected string LastScene { get { return Lines.Last(l => l.StartsWith("scene ")).Substring(6); } }

	protected static T Script<T>() where T : Component { return (T)GameObject.Find(typeof(T).Name).GetComponent(typeof(T)); }

	protected static object Field(object owner, string name)
	{
		return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
	}

	protected static int Phase { get { return (int)Field(Script<AreaMenu>(), "fase_menu"); } }

	/// <summary>The menu from its cover into the main menu (phase 2).</summary>
	protected static void MainMenu()
	{
		Start("menu");
		Do("tap 540 960");
	}

	/// <summary>Centres of the glyph quads laid out in a text mesh that show (alpha above 0).</summary>
	protected static Vector2[] Glyphs(GameObject text)
	{
		Mesh mesh = text.GetComponent<MeshFilter>().mesh;
		return Enumerable.Range(0, mesh.vertices.Length / 4)
			.Where(q => mesh.vertices[q * 4].x != mesh.vertices[q * 4 + 2].x && mesh.colors[q * 4].a > 0)
			.Select(q => new Vector2((mesh.vertices[q * 4].x + mesh.vertices[q * 4 + 2].x) / 2, (mesh.vertices[q * 4].y + mesh.vertices[q * 4 + 1].y) / 2))
			.ToArray();
	}

	protected static void WebView(string url, float x, float y, float width, float height)
	{
		Assert.Equal(url, EtceteraAndroid.shownUrl);
		Assert.Equal(new Rect(x, y, width, height), EtceteraAndroid.shownRect);
	}
}
