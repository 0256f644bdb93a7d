// The start: does the engine's part and no more. It loads scene 0 of the scene table, takes a
// player's taps from standard input one line at a time, runs frames, and prints the screen after
// each line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Tap(line);
		}
	}

	public static void Start()
	{
		Engine.Scenes = Scenes.Table;
		Time.timeScale = 1;
		Engine.Load(0);
		Screen();
	}

	/// <summary>
	/// One line: "wait seconds", "key Escape", "destroy object", or a button's
	/// "object method [true|false]".
	/// </summary>
	public static void Tap(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (!(words.Length == 2 && Command(words[0], words[1])) && !Click(words))
		{
			Console.WriteLine("unknown: " + line);
		}
		Screen();
	}

	static bool Command(string command, string word)
	{
		double seconds;
		KeyCode key;
		GameObject target;
		if (command == "wait" && double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			for (long frame = (long)Math.Round(seconds * 60); frame > 0; frame--)
			{
				Engine.Frame();
			}
		}
		else if (command == "key" && Enum.TryParse(word, out key))
		{
			Engine.held = key;
			Engine.Frame();
		}
		else if (command == "destroy" && (target = Find(word)) != null)
		{
			UnityEngine.Object.Destroy(target);
		}
		else
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Calls the public method on the script of the named object, or on the object itself.
	/// </summary>
	static bool Click(string[] words)
	{
		GameObject target = words.Length > 1 ? Find(words[0]) : null;
		bool value;
		if (target == null || words.Length > 3 || words.Length == 3 && !bool.TryParse(words[2], out value))
		{
			return false;
		}
		object[] args = words.Skip(2).Select(word => (object)bool.Parse(word)).ToArray();
		foreach (object receiver in new object[] { target.GetComponent<MonoBehaviour>(), target })
		{
			MethodInfo method = receiver == null ? null : receiver.GetType().GetMethods().FirstOrDefault(m =>
				m.Name == words[1] && m.DeclaringType == receiver.GetType() && !m.IsGenericMethod
				&& m.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select(arg => arg.GetType())));
			if (method != null)
			{
				Engine.Invoke(receiver, method, args);
				return true;
			}
		}
		return false;
	}

	/// <summary>The shown object of that name, else a hidden one.</summary>
	public static GameObject Find(string name)
	{
		return Engine.objects.OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == name);
	}

	static void Screen()
	{
		var shown = Engine.objects.Where(o => o.activeInHierarchy).ToList();
		Console.WriteLine("scene: " + Engine.Scenes[Application.loadedLevel].name);
		Console.WriteLine("shown: " + string.Join(", ", shown.Select(o => o.name)));
		foreach (Text text in shown.Select(o => o.GetComponent<Text>()).Where(text => text != null))
		{
			Console.WriteLine(text.gameObject.name + ": " + text.text);
		}
	}
}
