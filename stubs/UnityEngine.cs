// Stand-in for the Unity engine (UnityEngine, 4.x API), which is not rebuilt here: only the members
// the game's scripts call, and the engine's own loop, which a host drives through Engine. Nothing is
// rendered or played; GUI records what each repaint draws so that the host can print it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>
	/// Base of what the engine keeps.
	/// </summary>
	public class Object
	{
		public string name;

		/// <summary>
		/// Keeps the object when another scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	/// <summary>
	/// An object of a scene: a name, a transform and components.
	/// </summary>
	public class GameObject : Object
	{
		internal bool active = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Adds a component; its Awake and Start run once the scene being built is complete.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.pending.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// The first active object of that name, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.active && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// A script; the engine calls its Awake, Start, FixedUpdate, Update and OnGUI by name.
	/// </summary>
	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;

		/// <summary>
		/// Nothing is drawn here, so a rotation changes nothing that can be seen.
		/// </summary>
		public void Rotate(Vector3 eulerAngles)
		{
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Component
	{
		/// <summary>
		/// The camera of the active object named "Main Camera".
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.Find("Main Camera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}
	}

	public class AudioSource : Component
	{
		public float volume = 1f;

		/// <summary>
		/// There is no sound device here.
		/// </summary>
		public void Play()
		{
		}
	}

	public class TextMesh : Component
	{
		public Color color;
	}

	public class Texture2D : Object
	{
	}

	public class Font : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public Font font;
		public bool wordWrap;
		public int fontSize;

		public GUIStyle()
		{
		}

		/// <summary>
		/// A copy of the skin's style of that name; the skin holds no settings here.
		/// </summary>
		public GUIStyle(string styleName)
		{
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	/// <summary>
	/// A phone screen in portrait.
	/// </summary>
	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>
		/// Switches to the named scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float deltaTime { get { return Engine.frameTime; } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// From min up to max, max left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}

		/// <summary>
		/// From min up to max, max included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * random.Next(0x1000001) / 0x1000000;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The image of that name, any extension, in Resources/ beside the program, else null.
		/// </summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : new Texture2D { name = Path.GetFileNameWithoutExtension(file) };
		}
	}

	/// <summary>
	/// Saved values, kept in a text file: the file that PLAYERPREFS_PATH names, else one in the
	/// user's local data folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static string path
		{
			get
			{
				return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PlayerPrefs.txt");
			}
		}

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
			return values;
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllLines(path, values.Select(v => v.Key + "\t" + v.Value));
		}

		public static int GetInt(string key)
		{
			int value;
			return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}
	}

	/// <summary>
	/// The social platform in use. Until another is activated, none signs anyone in.
	/// </summary>
	public static class Social
	{
		public static ISocialPlatform Active = new NoPlatform();

		public static ILocalUser localUser
		{
			get { return Active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		class NoPlatform : ISocialPlatform, ILocalUser
		{
			public ILocalUser localUser
			{
				get { return this; }
			}

			public bool authenticated
			{
				get { return false; }
			}

			public void Authenticate(Action<bool> callback)
			{
				callback(false);
			}

			public void ReportScore(long score, string board, Action<bool> callback)
			{
				callback(false);
			}
		}
	}

	public enum EventType
	{
		Layout,
		Repaint
	}

	/// <summary>
	/// The GUI event OnGUI is called for.
	/// </summary>
	public class Event
	{
		public static readonly Event current = new Event();

		public EventType type;
	}

	/// <summary>
	/// Immediate-mode GUI. The first OnGUI pass of a frame is the layout, in which a tap the host
	/// delivers is taken; the second is the repaint, whose draws are recorded.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = new Color(1f, 1f, 1f);

		internal static string tap;
		internal static readonly List<string> drawn = new List<string>();

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode)
		{
			Draw("texture " + (image == null ? "none" : image.name) + " alpha " + color.a.ToString("0.00", CultureInfo.InvariantCulture));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("label " + text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("box " + text);
		}

		/// <summary>
		/// True in the pass in which the host delivers a tap on a button of this text.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button " + text);
			if (Event.current.type == EventType.Repaint || tap != text)
				return false;
			tap = null;
			return true;
		}

		static void Draw(string what)
		{
			if (Event.current.type == EventType.Repaint)
				drawn.Add(what);
		}
	}

	/// <summary>
	/// The engine's own loop, driven by the host: scenes, frames of 1/30 s, and taps.
	/// </summary>
	public static class Engine
	{
		public const float frameTime = 1f / 30f;

		/// <summary>
		/// How each scene is built, by name, as the editor holds them.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static string scene { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> pending = new List<Component>();
		internal static string levelToLoad;
		static float levelStart;

		/// <summary>
		/// What the last repaint drew, in order: "texture", "label", "box" or "button", then its text.
		/// </summary>
		public static IReadOnlyList<string> screen
		{
			get { return GUI.drawn; }
		}

		/// <summary>
		/// Starts the program afresh with the named scene.
		/// </summary>
		public static void Start(string name)
		{
			objects.Clear();
			levelToLoad = null;
			GUI.tap = null;
			GUI.drawn.Clear();
			Time.time = 0f;
			Load(name);
		}

		static void Load(string name)
		{
			objects.RemoveAll(o => !o.kept);
			scene = name;
			levelStart = Time.time;
			Time.timeSinceLevelLoad = 0f;
			scenes[name]();
			Component[] added = pending.ToArray();
			pending.Clear();
			foreach (Component component in added)
				Call(component, "Awake");
			foreach (Component component in added)
				Call(component, "Start");
		}

		/// <summary>
		/// One frame: FixedUpdate, Update, OnGUI for layout and for repaint, then any scene switch.
		/// </summary>
		public static void Frame()
		{
			CallAll("FixedUpdate");
			CallAll("Update");
			Event.current.type = EventType.Layout;
			CallAll("OnGUI");
			GUI.tap = null;
			Event.current.type = EventType.Repaint;
			GUI.drawn.Clear();
			CallAll("OnGUI");
			Time.time += frameTime;
			Time.timeSinceLevelLoad = Time.time - levelStart;
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				Load(name);
			}
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--)
				Frame();
		}

		/// <summary>
		/// Taps, in the next frame, the first button the last repaint drew whose text begins so.
		/// False when there is none.
		/// </summary>
		public static bool Tap(string start)
		{
			string button = GUI.drawn.FirstOrDefault(d => d.StartsWith("button " + start, StringComparison.Ordinal));
			GUI.tap = button == null ? null : button.Substring("button ".Length);
			return button != null;
		}

		static void CallAll(string method)
		{
			foreach (GameObject o in objects.ToArray())
				if (o.active)
					foreach (Component component in o.components.ToArray())
					{
						GUI.color = new Color(1f, 1f, 1f);
						Call(component, method);
					}
		}

		static void Call(Component component, string method)
		{
			if (!(component is MonoBehaviour))
				return;
			MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				if (m != null)
					m.Invoke(component, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}
