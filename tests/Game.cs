using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the Player on the menu and drives it with its own commands.</summary>
public abstract class Game
{
	readonly StringWriter output = new StringWriter();

	protected Game()
	{
		System.Console.SetOut(output);
		Engine.quit = false;
		Player.Open();
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Player.Command(command);
	}

	/// <summary>Clicks the middle of the last frame's GUI call drawn with this style or texture.</summary>
	protected static void Click(string look)
	{
		var r = Engine.gui.Single(g => g.look == look).rect;
		Do($"click {r.x + r.width / 2} {r.y + r.height / 2}");
	}

	protected static bool Drawn(string look) => Engine.gui.Any(g => g.look == look);

	protected int Logged(string line) => Regex.Matches(output.ToString(), "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;

	protected static T Scripted<T>() where T : Component => Player.scripted.GetComponent<T>();

	protected static void DestroyHunters()
	{
		foreach (var hunter in new[] { "enemy", "enemy1", "enemy2", "enemy3", "enemy4" })
			if (GameObject.Find(hunter))
				Do("destroy " + hunter);
	}
}
