// Stand-in for the Unity engine's player services: Screen, Time, Input, Event, Application, Debug,
// Resources and WWW. The host (Host, or a test) sets the screen, platform, paths, keys and mouse.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class HideInInspector : Attribute
	{
	}

	public enum RuntimePlatform { LinuxEditor, Android, IPhonePlayer }

	public enum EventType { Repaint }

	public enum ScaleMode { ScaleToFit }

	public sealed class Screen
	{
		public static int width { get; private set; } = 960;
		public static int height { get; private set; } = 640;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public sealed class Time
	{
		public static int frameCount { get; internal set; }
		public static float deltaTime { get { return 0.02f; } }
	}

	public sealed class Input
	{
		public static bool anyKey;
	}

	public sealed class Event
	{
		public static Event current = new Event();

		public EventType type;
		public Vector2 mousePosition;
	}

	public sealed class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;
		public static string dataPath = AppContext.BaseDirectory + "Data";
		public static string persistentDataPath = AppContext.BaseDirectory + "Persistent";

		public static string loadedLevelName { get; private set; } = "";

		// Every object not kept with DontDestroyOnLoad goes with the old level.
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in GameObject.scene.ToArray())
				if (!go.keepOnLoad)
					Object.Destroy(go);
			loadedLevelName = name;
			if (Debug.isDebugBuild) Debug.Log("LoadLevel " + name);
		}
	}

	public sealed class Debug
	{
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Reads the Resources folder of the build output; the extension gives the kind of asset.
	public sealed class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Host.CheckMainThread("Load");
			string root = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(root))
				return null;
			foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories)) {
				string relative = Path.GetRelativePath(root, file).Replace('\\', '/');
				if (relative.Substring(0, relative.Length - Path.GetExtension(file).Length) != path)
					continue;
				Object asset = load(Path.GetExtension(file), Path.GetFileNameWithoutExtension(file));
				if (systemTypeInstance.IsInstanceOfType(asset))
					return asset;
			}
			return null;
		}

		private static Object load(string extension, string name)
		{
			switch (extension) {
				case ".ttf": return new Font(name);
				case ".mat": return new Material { name = name };
				case ".prefab": return new GameObject(name, false);
				case ".png": return new Texture2D { name = name };
			}
			return null;
		}
	}

	// There is no network: a file:// URL or a local path is read, any other URL ends with an error.
	public class WWW
	{
		public byte[] bytes;
		public Texture2D texture;
		public string error;

		public WWW(string url)
		{
			bool file = url.StartsWith("file://");
			string path = file ? new Uri(url).LocalPath : url;
			if ((!file && url.Contains("://")) || !File.Exists(path)) {
				error = "Couldn't resolve " + url;
				return;
			}
			bytes = File.ReadAllBytes(path);
			texture = new Texture2D { name = Path.GetFileNameWithoutExtension(path) };
		}
	}
}
