// The start: does the Unity player's part for the game's scripts. It builds each scene (Scenes.cs), starts at Logo
// and reads commands: wait SECONDS, click [X Y], press BUTTON, show, quit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Start();
		Run(Console.In);
		// Prefs are saved once, after the command loop ends, whether input runs out, a quit
		// command is read or a script sets Engine.quit.
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		// Invariant culture makes float.Parse read "0.5" with a dot and makes show print positions
		// with a dot, whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Every builder must be registered before the first load, because Engine.Load finds the
		// scene by searching these keys, ignoring case.
		Engine.Scenes["Logo"] = Scenes.Logo;
		Engine.Scenes["MainMenu"] = Scenes.MainMenu;
		Engine.Scenes["Tut"] = Scenes.Tut;
		Engine.Scenes["Mapping"] = Scenes.Mapping;
		Engine.Scenes["Target"] = Scenes.Target;
		Engine.Scenes["GamePlay"] = Scenes.GamePlay;
		Application.LoadLevel("Logo");
		Engine.Frame();
	}

	public static void Run(TextReader input)
	{
		for (string line; !Engine.quit && (line = input.ReadLine()) != null;)
		{
			var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (word.FirstOrDefault())
			{
				case null:
					break;
				case "wait":
					// Seconds become 50 frames each, rounded: "wait 1.5" runs 75 frames. The loop
					// stops early if a script sets Engine.quit.
					for (var frames = Math.Round(float.Parse(word[1]) * 50); frames > 0 && !Engine.quit; frames--)
						Engine.Frame();
					break;
				case "click":
					// Without both X and Y, the click lands at the centre of the screen. "click
					// 100" alone also goes to the centre.
					Engine.Click(word.Length > 2 ? new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0) : new Vector3(Screen.width / 2, Screen.height / 2, 0));
					break;
				case "press":
					// The first active object with this name that carries a Button wins. Its
					// handler runs inside one frame, after FixedUpdate and trigger checks and
					// before Update.
					var button = Engine.Objects.Where(g => g.name == word.ElementAtOrDefault(1) && g.activeInHierarchy).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null);
					if (button == null)
						Console.WriteLine("no button " + word.ElementAtOrDefault(1));
					else
						Engine.Frame(button.onClick);
					break;
				case "show":
					Show();
					break;
				case "quit":
					return;
				default:
					Console.WriteLine("commands: wait SECONDS, click [X Y], press BUTTON, show, quit");
					break;
			}
		}
	}

	static void Show()
	{
		// Only objects that are active in the hierarchy are listed. Anything whose own state or a
		// parent's state is inactive stays out of every line below.
		var shown = Engine.Objects.Where(g => g.activeInHierarchy).ToList();
		Console.WriteLine("scene: " + Application.loadedLevelName);
		Console.WriteLine("buttons: " + string.Join(", ", shown.Where(g => g.GetComponent<Button>() != null).Select(g => g.name)));
		Console.WriteLine("texts: " + string.Join(" | ", shown.Select(g => g.GetComponent<Text>()?.text).Where(t => !string.IsNullOrEmpty(t))));
		// An Image's sprite takes precedence over a SpriteRenderer's sprite on the same object,
		// and objects with neither are left out.
		Console.WriteLine("images: " + string.Join(", ", shown.Select(g => (g.name, sprite: g.GetComponent<Image>()?.sprite ?? g.GetComponent<SpriteRenderer>()?.sprite))
			.Where(p => p.sprite != null).Select(p => p.name + " " + p.sprite.name)));
		var field = shown.Where(g => g.GetComponent<Collider>() != null).Select(g => g.transform);
		// The field line is printed only when some active object has a Collider. It gives name, x,
		// y and the z rotation in whole degrees.
		if (field.Any())
			Console.WriteLine("field: " + string.Join(", ", field.Select(t => $"{t.name} ({t.position.x:0.0}, {t.position.y:0.0}) {t.eulerAngles.z:0}°")));
	}
}
