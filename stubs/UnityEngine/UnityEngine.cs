// Stand-in for the Unity engine (UnityEngine, Unity 4 API): only the members that the game's scripts
// call, and the frame loop that the Player drives. Nothing is rendered; there is no physics or path
// finding: the GUI calls, agent orders, animations and sounds are only recorded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;
		internal virtual bool alive => !destroyed;
		public static implicit operator bool(Object o) => (object)o != null && o.alive;
		/// <summary>
		/// Marks the object destroyed at once, so it reads false for the rest of the frame. Unity
		/// instead destroys it after the current Update loop, before rendering.
		/// </summary>
		public static void Destroy(Object o) => o.destroyed = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		/// <summary>Whether the object was active when the last frame was rendered.</summary>
		public bool shown;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		/// <summary>
		/// This also finds inactive objects. Unity's Find returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.Find(g => g && g.name == name);
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		// Objects have no children here, so only the object itself is searched.
		public T GetComponentInChildren<T>() where T : Component => GetComponent<T>();
		/// <summary>
		/// Only sets the flag. Frame still calls Start, Update and OnGUI on an inactive object's
		/// scripts, which Unity skips.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool alive => base.alive && gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public static void print(object message) => Debug.Log(message);
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add((this, routine));
		}
		internal void Call(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	/// <summary>The engine's loop, which the Player drives, and the input it passes in.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour who, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour who, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		internal static float time;
		internal static int? pendingLevel;
		/// <summary>The builders of the scenes, by build index.</summary>
		public static Action[] scenes = { };
		/// <summary>The GUI calls of the last frame: kind, rect, and style or texture name.</summary>
		public static readonly List<(string kind, Rect rect, string look)> gui = new List<(string, Rect, string)>();
		public static KeyCode? key;
		public static (float x, float y)? click;
		public static bool quit;

		public static void Frame()
		{
			var scripts = objects.Where(g => g).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var script in scripts.Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			foreach (var script in scripts.Where(s => s))
				script.Call("Update");
			time += Time.timeScale / 30f;
			foreach (var call in invokes.ToList().Where(c => !c.who || c.at <= time))
			{
				invokes.Remove(call);
				if (call.who)
					call.who.Call(call.method);
			}
			coroutines.RemoveAll(c => !c.who || !(c.routine.Current is WWW www && !www.isDone || c.routine.MoveNext()));
			foreach (var g in objects)
				g.shown = g.activeSelf;
			gui.Clear();
			foreach (var script in scripts.Where(s => s))
				script.Call("OnGUI");
			key = null;
			click = null;
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>Destroys every object of the scene and builds the level, or logs that it lacks it.</summary>
		public static void Load(int level)
		{
			if ((uint)level >= scenes.Length)
			{
				Debug.Log($"Error: level {level} couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			objects.ForEach(Object.Destroy);
			objects.Clear();
			gui.Clear();
			Application.loadedLevel = level;
			scenes[level]();
		}

		internal static bool Draw(string kind, Rect rect, string look)
		{
			gui.Add((kind, rect, look));
			return click is var (x, y) && x >= rect.x && x < rect.x + rect.width && y >= rect.y && y < rect.y + rect.height;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static float Distance(Vector3 a, Vector3 b) =>
			MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Texture : Object { }
	public class AudioClip : Object { }
	public class GUIStyle { public string name; }
	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = { };
		public GUIStyle button = new GUIStyle { name = "button" };
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin { name = "default" };
		public static void Box(Rect position, string text, GUIStyle style) => Engine.Draw("Box", position, style.name);
		public static void Box(Rect position, Texture image, GUIStyle style) => Engine.Draw("Box", position, style.name);
		public static void Box(Rect position, Texture image) => Engine.Draw("Box", position, image.name);
		public static bool Button(Rect position, string text, GUIStyle style) => Engine.Draw("Button", position, style.name);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Engine.Draw("Button", position, style.name);
		public static bool Button(Rect position, Texture image) => Engine.Draw("Button", position, image.name);
		public static void DrawTexture(Rect position, Texture image) => Engine.Draw("DrawTexture", position, image.name);
	}

	public static class GUILayout
	{
		// No layout is done: the button gets an empty rect.
		public static bool Button(Texture image) => Engine.Draw("LayoutButton", new Rect(), image.name);
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1920 by 1080, where Unity reports the actual screen or window size.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public enum KeyCode { Escape = 27, Space = 32 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		/// <summary>
		/// Prints the URL instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		/// <summary>
		/// Only raises the flag that ends the Player's loops, where Unity quits the application.
		/// </summary>
		public static void Quit() => Engine.quit = true;
	}

	public class NavMeshAgent : Component
	{
		public float speed = 3.5f;
		public Vector3 destination;
		public bool stopped;
		public void SetDestination(Vector3 target) => destination = target;
		public void Stop(bool stopUpdates) => stopped = true;
	}

	public class AnimationState
	{
		public bool enabled;
	}

	public class Animation : Component
	{
		/// <summary>The state last played; the others are disabled.</summary>
		public string playing;
		public void Play(string animation) => playing = animation;
		public void CrossFade(string animation) => playing = animation;
		/// <summary>
		/// Each read builds a new state, so setting enabled on it changes nothing, unlike Unity's
		/// AnimationState.
		/// </summary>
		public AnimationState this[string name] => new AnimationState { enabled = name == playing };
	}

	public class AudioSource : Component
	{
		public AudioClip lastSound;
		float end;
		public bool isPlaying => Engine.time < end;
		/// <summary>The clips are blank placeholders; each plays for a second.</summary>
		public void PlayOneShot(AudioClip clip) { lastSound = clip; end = Engine.time + 1; }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<string> request;
		public WWW(string url) => request = client.GetStringAsync(url);
		public bool isDone => request.IsCompleted;
		public string text => request.IsCompletedSuccessfully ? request.Result : "";
		public string error => request.IsFaulted ? request.Exception.InnerException.Message : null;
	}
}
