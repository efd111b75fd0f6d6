// The Player: the host program that does the engine's part. It builds each scene from the game's own
// classes, fills their public fields as Unity's inspector would, runs frames, takes typed commands
// and prints the screen after each.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Player
{
	const string Commands = "commands: frame [n], key Escape, key Space, click X Y, move NAME X Y Z, destroy NAME, load N";
	/// <summary>The scene's scripted animal, none on the menu.</summary>
	public static GameObject scripted;

	public static void Main()
	{
		Console.WriteLine(Commands);
		Open();
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null; )
			Command(line);
	}

	/// <summary>Registers the scenes and opens the menu, scene 0.</summary>
	public static void Open()
	{
		Engine.scenes = new Action[] {
			Menu, Level<NavMesh>, Level<NavMesh1>, Level<NavMesh2>, Level<NavMesh3>, Level<NavMesh4>, Level<NavMesh5>, Level<NevMesh>,
		};
		Engine.Load(0);
		Run(1);
	}

	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		try
		{
			switch (words[0])
			{
				case "frame": frames = words.Length > 1 ? int.Parse(words[1]) : 1; break;
				case "key": Engine.key = Enum.Parse<KeyCode>(words[1]); break;
				case "click": Engine.click = (float.Parse(words[1]), float.Parse(words[2])); break;
				case "move": GameObject.Find(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])); break;
				case "destroy": UnityEngine.Object.Destroy(GameObject.Find(words[1])); break;
				case "load": Engine.Load(int.Parse(words[1])); break;
				default: throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException or ArgumentException or IndexOutOfRangeException or NullReferenceException)
		{
			Console.WriteLine(Commands);
			return;
		}
		Run(frames);
	}

	/// <summary>Runs the frames at 30 a second, then prints the screen.</summary>
	static void Run(int frames)
	{
		for (int i = 0; i < frames && !Engine.quit; i++)
		{
			Engine.Frame();
			Thread.Sleep(33);
		}
		foreach (var (kind, r, look) in Engine.gui)
			Console.WriteLine($"  {kind} {r.x:0},{r.y:0} {r.width:0}x{r.height:0} {look}");
		Console.WriteLine($"level {Application.loadedLevel}, timeScale {Time.timeScale}, audio {(AudioListener.pause ? "paused" : "on")}, volume {AudioListener.volume}");
		if (scripted)
		{
			var agent = scripted.GetComponent<NavMeshAgent>();
			Console.WriteLine($"{scripted.name}: animation {scripted.GetComponent<Animation>().playing ?? "-"}, speed {agent.speed}, destination {agent.destination}"
				+ $"{(agent.stopped ? ", stopped" : "")}, sound {scripted.GetComponent<AudioSource>().lastSound?.name ?? "-"}"
				+ $"{(GameObject.Find("damage")?.shown == true ? ", damage shown" : "")}");
		}
	}

	static void Menu()
	{
		scripted = null;
		Fill(new GameObject("DB").AddComponent<DB>());
		Fill(new GameObject("Menu").AddComponent<load>());
	}

	/// <summary>A level: its script, on the wolf or the stag, with an agent, an animation and an audio source.</summary>
	static void Level<T>() where T : MonoBehaviour, new()
	{
		scripted = new GameObject(typeof(T) == typeof(NevMesh) ? "Stag" : "Wolf");
		scripted.AddComponent<NavMeshAgent>();
		scripted.AddComponent<Animation>();
		scripted.AddComponent<AudioSource>();
		Fill(scripted.AddComponent<T>());
	}

	/// <summary>Fills the public fields as the inspector would; fields of other types keep their value.</summary>
	static void Fill(MonoBehaviour script)
	{
		foreach (var field in script.GetType().GetFields())
		{
			var type = field.FieldType;
			if (type == typeof(Transform))
			{
				var transform = new GameObject(field.Name).transform;
				transform.position = new Vector3(100, 0, 0);
				field.SetValue(script, transform);
			}
			else if (type == typeof(GameObject))
				field.SetValue(script, new GameObject(field.Name));
			else if (type == typeof(Texture))
				field.SetValue(script, new Texture { name = field.Name });
			else if (type == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
			else if (type == typeof(GUIStyle))
				field.SetValue(script, new GUIStyle { name = field.Name });
			else if (type == typeof(GUISkin))
				field.SetValue(script, new GUISkin { name = field.Name, customStyles = Enumerable.Range(0, 25).Select(i => new GUIStyle { name = $"customStyles[{i}]" }).ToArray() });
		}
	}
}
