// Stand-in for Unity's application, screen, resources, preferences, log and web access (Unity
// cannot be had here). PERSISTENT_DATA_PATH names the phone's data folder and WWW_ROOT the
// folder that stands in for the web servers (by default the copy of stubs/www beside the build).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class Application
	{
		internal static string DataFolder()
		{
			return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "persistent-data");
		}

		public static string persistentDataPath { get { return Directory.CreateDirectory(DataFolder()).FullName; } }

		/// <summary>The scene is replaced once the frame ends.</summary>
		public static void LoadLevel(string name) { Engine.requestedLevel = name; }
	}

	/// <summary>Set by the player.</summary>
	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static float dpi = 480;
		public static int sleepTimeout;
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>Resources/PATH.txt as a TextAsset, PATH.mat as a Material, PATH.prefab as a
		/// GameObject, each named after its file; null where the file is missing.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string extension = systemTypeInstance == typeof(TextAsset) ? ".txt" : systemTypeInstance == typeof(Material) ? ".mat" : ".prefab";
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
			Object asset;
			if (loaded.TryGetValue(file, out asset)) return asset;
			if (!File.Exists(file)) return null;
			string name = Path.GetFileNameWithoutExtension(file);
			if (systemTypeInstance == typeof(TextAsset)) asset = new TextAsset { name = name, bytes = File.ReadAllBytes(file) };
			else if (systemTypeInstance == typeof(Material)) asset = new Material { name = name };
			else asset = new GameObject(name, false);
			return loaded[file] = asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}

	/// <summary>Typed values by key, kept in a file in the persistent data folder.</summary>
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;
		static string storeFile;

		static Store Current()
		{
			string file = Path.Combine(Application.DataFolder(), "PlayerPrefs.json");
			if (file != storeFile)
			{
				storeFile = file;
				store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
			}
			return store;
		}

		static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(storeFile));
			File.WriteAllText(storeFile, JsonSerializer.Serialize(store));
		}

		static T Get<T>(Dictionary<string, T> values, string key, T defaultValue)
		{
			T value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static int GetInt(string key) { return Get(Current().ints, key, 0); }
		public static float GetFloat(string key) { return Get(Current().floats, key, 0f); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(Current().strings, key, defaultValue); }

		public static void SetInt(string key, int value) { Current().ints[key] = value; Save(); }
		public static void SetFloat(string key, float value) { Current().floats[key] = value; Save(); }
		public static void SetString(string key, string value) { Current().strings[key] = value; Save(); }
	}

	/// <summary>file:// reads that file; http://HOST/PATH reads HOST/PATH under WWW_ROOT, its %XX
	/// escapes decoded as a web server does. A missing file gives an error and empty text. The
	/// download is done when the object is made.</summary>
	public class WWW
	{
		public readonly byte[] bytes = new byte[0];
		public readonly string text = "";
		public readonly string error;
		public bool isDone { get { return true; } }

		public WWW(string url)
		{
			string root = Environment.GetEnvironmentVariable("WWW_ROOT") ?? Path.Combine(AppContext.BaseDirectory, "www");
			string file = url.StartsWith("file://") ? url.Substring(7) : Path.Combine(root, Uri.UnescapeDataString(url.Substring(url.IndexOf("://") + 3)));
			if (!File.Exists(file))
			{
				error = "not found: " + url;
				return;
			}
			bytes = File.ReadAllBytes(file);
			text = Encoding.UTF8.GetString(bytes);
		}

		public Texture2D texture { get { return new Texture2D(bytes); } }
	}
}
