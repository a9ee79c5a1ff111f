// The start: it does the engine's part for the game's scripts. It registers the scene builders,
// loads "Home", then plays one command a line from standard input until its end.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public const string Commands = "commands: click NAME | wait SECONDS | show NAME | drag DX DY | pinch PIXELS";

	public static void Main()
	{
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try { Run(line); }
			catch (Exception e) { Console.WriteLine(e); }
		}
	}

	/// <summary>Starts the game as the engine would: PlayerPrefs from their file, then "Home".</summary>
	public static void Boot()
	{
		Engine.Boot();
		Scenes.Register();
		Application.LoadLevel("Home");
		Engine.Frame();
	}

	/// <summary>Plays one command.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// A NAME is the rest of the line, as in "show Main Camera".
		string name = string.Join(" ", words.Skip(1));
		switch (words[0] + "/" + (words[0] == "click" || words[0] == "show" ? Math.Min(words.Length, 2) : words.Length))
		{
			case "click/2":
				GameObject target = GameObject.Find(name);
				if (target == null) Console.WriteLine("no active object " + name);
				else Engine.Click(target);
				break;
			case "wait/2":
				Engine.Wait(Number(words[1]));
				break;
			case "show/2":
				Show(name);
				break;
			case "drag/3":
				Vector2 move = new Vector2(Number(words[1]), Number(words[2]));
				Engine.Hold(new Touch { position = move, deltaPosition = move, phase = TouchPhase.Moved });
				break;
			case "pinch/2":
				// Two fingers that spread by the given pixels in this frame, from 200 pixels apart
				// (or further, to come closer).
				float spread = Number(words[1]), apart = 200 + Math.Max(0, -spread);
				Engine.Hold(new Touch { phase = TouchPhase.Moved },
					new Touch { position = new Vector2(apart + spread, 0), deltaPosition = new Vector2(spread, 0), phase = TouchPhase.Moved });
				break;
			default:
				Console.WriteLine(Commands);
				break;
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>The object's state and each component's public fields.</summary>
	static void Show(string name)
	{
		GameObject g = GameObject.Find(name) ?? Engine.Scene.FirstOrDefault(o => o.name == name);
		if (g == null) { Console.WriteLine("no object " + name); return; }
		Transform t = g.transform;
		Console.WriteLine(name + " active=" + g.activeInHierarchy + " position=" + t.position + " rotation=" + t.eulerAngles + " scale=" + t.localScale);
		foreach (Component c in g.GetComponents(typeof(Component)))
		{
			Console.WriteLine("  " + c.GetType().Name);
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				Console.WriteLine("    " + f.Name + " = " + Text(f.GetValue(c)));
		}
	}

	static string Text(object value)
	{
		if (value == null) return "null";
		if (value is string || !(value is IEnumerable)) return value.ToString();
		return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>()) + "]";
	}
}
