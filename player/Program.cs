// The start: does the engine's part and no more. It lays out each level (Levels.cs), runs frames
// and takes one command a line: tap NAME, drag NAME X Y, back, wait SECONDS, show NAME.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Run(Console.In, Console.Out);
	}

	/// <summary>Starts level 0 and plays the commands until the input ends or the game quits.</summary>
	public static void Run(TextReader input, TextWriter output)
	{
		Start(output);
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			string said = Do(line);
			if (said != null) output.WriteLine(said);
		}
	}

	/// <summary>Lays out level 0; each level loaded is written to the output.</summary>
	public static void Start(TextWriter output)
	{
		Engine.Begin(level =>
		{
			output.WriteLine("level " + level);
			Levels.Lay(level);
		});
	}

	/// <summary>Runs one command; gives what it has to say, or null.</summary>
	public static string Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return null;
		if (words[0] == "back")
		{
			Input.held.Add(KeyCode.Escape);
			Engine.Frame();
			Input.held.Remove(KeyCode.Escape);
			return null;
		}
		if (words[0] == "wait")
		{
			for (float t = Number(words[1]); t > 0.001f; t -= Time.deltaTime) Engine.Frame();
			return null;
		}
		bool drag = words[0] == "drag";
		if (!drag && words[0] != "tap" && words[0] != "show") return "unknown command " + words[0];
		string name = string.Join(" ", words.Skip(1).Take(words.Length - (drag ? 3 : 1)));
		GameObject target = Engine.objects.Find(o => o.name == name);
		if (target == null) return "no " + name;
		if (words[0] == "show") return Show(target);
		Vector3 from = target.transform.position;
		Point(from);
		Engine.Mouse(target, "OnMouseDown");
		Engine.Frame();
		if (drag)
		{
			Vector3 to = new Vector3(Number(words[words.Length - 2]), Number(words[words.Length - 1]));
			for (int i = 1; i <= 30; i++)
			{
				Point(Vector3.Lerp(from, to, i / 30f));
				Engine.Mouse(target, "OnMouseDrag");
				Engine.Frame();
			}
		}
		Engine.Mouse(target, "OnMouseUp");
		Engine.Frame();
		return null;
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static void Point(Vector3 world) { Input.mousePosition = Camera.main.WorldToScreenPoint(world); }

	static string Show(GameObject o)
	{
		Transform t = o.transform;
		var parts = o.GetComponents<Component>().Where(c => !(c is Transform) && !(c is Behaviour b && !b.enabled) && !(c is Collider k && !k.enabled));
		return o.name + " position " + t.position + " scale " + t.localScale + " rotation " + t.eulerAngles + " active " + o.activeSelf + " " + string.Join(" ", parts);
	}
}
