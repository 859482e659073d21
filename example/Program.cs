using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The player: builds the scene named on the command line (default "logo"), runs frames and reads
/// commands from standard input until it ends or the game quits.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Start(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt");
		Engine.LoadScene(args.Length > 0 ? args[0] : "logo");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Command(line);
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>Readies the engine stand-in: saved values from this file, scenes from this player.</summary>
	public static void Start(string prefsFile)
	{
		Engine.Reset();
		PlayerPrefs.Open(prefsFile);
		Engine.SceneBuilder = Scenes.Build;
	}

	/// <summary>Carries out one line of input, as the device would.</summary>
	public static void Command(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		try
		{
			switch (w[0])
			{
				case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
				case "send":
					// A name may hold spaces: the longest run of words that names an active object.
					int m = w.Length - 1;
					while (m > 2 && GameObject.Find(string.Join(" ", w, 1, m - 1)) == null) m--;
					GameObject target = GameObject.Find(string.Join(" ", w, 1, m - 1));
					if (target == null) { Engine.Out.WriteLine($"No active object named '{w[1]}'"); break; }
					// Unity UI calls a button's callbacks only while it is interactable.
					if (target.GetComponent<UnityEngine.UI.Button>() is UnityEngine.UI.Button b && !b.interactable) { Engine.Out.WriteLine($"'{target.name}' is not interactable"); break; }
					Engine.Frame(() => Engine.Send(target, w[m], w.Length > m + 1 ? Value(string.Join(" ", w.Skip(m + 1))) : null, true));
					break;
				case "key": Input.PressKey(w[1]); Engine.Frame(); break;
				case "mouse":
					Input.SetMouse(Float(w[1]), Float(w[2]), w.Length > 3 ? w[3] == "down" : (bool?)null);
					Engine.Frame();
					break;
				case "touch":
					Input.SetTouches(Enumerable.Range(0, (w.Length - 1) / 3)
						.Select(i => ((TouchPhase)Enum.Parse(typeof(TouchPhase), w[1 + 3 * i], true), new Vector2(Float(w[2 + 3 * i]), Float(w[3 + 3 * i])))).ToArray());
					Engine.Frame();
					break;
				case "set": Set(string.Join(" ", w, 1, w.Length - 4), w[w.Length - 3], w[w.Length - 2], w[w.Length - 1]); break;
				case "show": Show(string.Join(" ", w.Skip(1))); break;
				case "gui": foreach (string d in GUI.Drawn) Engine.Out.WriteLine(d); break;
				case "load": Engine.LoadScene(w[1]); break;
				default: Engine.Out.WriteLine("Unknown command: " + w[0]); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is InvalidCastException)
		{
			Engine.Out.WriteLine($"Cannot read '{line}': {e.Message}");
		}
	}

	static float Float(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>Sets a public field of a component, as the inspector does while the game runs.</summary>
	static void Set(string name, string component, string field, string value)
	{
		Component c = Engine.AllObjects.FirstOrDefault(g => g.name == name)?.GetComponent(component);
		FieldInfo f = c?.GetType().GetField(field);
		if (f == null) { Engine.Out.WriteLine($"No field {component}.{field} on an object named '{name}'"); return; }
		f.SetValue(c, Convert.ChangeType(Value(value), f.FieldType, CultureInfo.InvariantCulture));
	}

	static object Value(string s) =>
		int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i
		: float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f
		: bool.TryParse(s, out bool b) ? b : (object)s;

	/// <summary>Prints the state of each object of that name and each component's public fields and visible state.</summary>
	public static void Show(string name)
	{
		if (!Engine.AllObjects.Any(g => g.name == name)) Engine.Out.WriteLine($"No object named '{name}'");
		foreach (GameObject go in Engine.AllObjects.Where(g => g.name == name)) Show(go);
	}

	static void Show(GameObject go)
	{
		Engine.Out.WriteLine($"{go.name}: active {go.activeInHierarchy}, position {go.transform.position}, rotation {go.transform.eulerAngles}, tag {go.tag}");
		foreach (Component c in go.GetComponents<Component>().Skip(1))
		{
			var parts = c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(MonoBehaviour))
				.Select(m => m is FieldInfo f ? (m.Name, f.GetValue(c))
					: m is PropertyInfo p && p.CanRead && p.GetIndexParameters().Length == 0 ? (m.Name, p.GetValue(c)) : (null, null))
				.Where(p => p.Item1 != null)
				.Select(p => p.Item1 + " " + Format(p.Item2));
			Engine.Out.WriteLine($"  {c.GetType().Name}: {string.Join(", ", parts)}");
		}
	}

	static string Format(object v) =>
		v is UnityEngine.Object o ? (o ? (o is Material ? o.ToString() : o.name) : "null")
		: v is string s ? "\"" + s.Replace("\n", "\\n") + "\""
		: v is float f ? f.ToString("0.###", CultureInfo.InvariantCulture)
		: v is IDictionary d ? "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => k + ": " + Format(d[k]))) + "}"
		: v is IEnumerable e ? "[" + string.Join(", ", e.Cast<object>().Take(20).Select(Format)) + "]"
		: v == null ? "null" : Convert.ToString(v, CultureInfo.InvariantCulture);
}
