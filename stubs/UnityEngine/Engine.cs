// Stand-in for the Unity runtime: the scene's objects, the frame loop (Awake, OnEnable, Start,
// Update, LateUpdate, OnGUI, Invoke and coroutines on game time), scene loading, and the static
// services the scripts call (Time, Application, Debug, Input, Screen, PlayerPrefs, Resources).
// Engine itself is not Unity API: it is how the host program (the player, or a test) drives the
// stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static bool Running;
		/// <summary>Every object of the scene, active or not.</summary>
		public static IEnumerable<GameObject> AllObjects => Objects.ToList();
		static string pendingLoad;

		/// <summary>Builds the named scene's objects; false when there is no such scene. Set by the host.</summary>
		public static Func<string, bool> SceneBuilder = name => false;
		/// <summary>Where the stand-in prints what the device would show or do.</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>Exceptions thrown by scripts, printed and kept as Unity's console keeps them.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool QuitRequested { get; internal set; }
		public static string LoadedScene { get; private set; }

		internal sealed class Routine
		{
			public string method;
			public IEnumerator body;
			public float resumeAt;
			public bool nextFrame;
		}

		/// <summary>Forgets every object and all input, and starts time again from zero.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToList()) DestroyObject(go);
			Errors.Clear();
			pendingLoad = null;
			QuitRequested = false;
			LoadedScene = null;
			Time.time = 0; Time.frameCount = 0; Time.deltaTime = 0;
			Input.Clear(); Input.mousePosition = Vector3.zero; Input.mouseHeld = false;
			GUI.Reset();
			Network.Reset();
			Physics.touching.Clear();
		}

		/// <summary>Destroys the scene's objects but those kept on load, builds the named scene and wakes it.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in Objects.Where(g => !g.transform.root.gameObject.keepOnLoad).ToList()) DestroyObject(go);
			Running = false;
			bool built;
			try { built = SceneBuilder(name); }
			finally { Running = true; }
			if (!built) { Out.WriteLine($"Scene '{name}' is not built by this player."); return; }
			LoadedScene = name;
			Out.WriteLine($"Loaded scene '{name}'");
			foreach (GameObject go in Objects.Where(g => g.transform.parent == null && g.activeInHierarchy).ToList()) Activate(go);
		}

		internal static void RequestLoad(string name) => pendingLoad = name;

		/// <summary>Runs one frame of 1/60 s; input events, if given, are delivered after Start and before Update.</summary>
		public static void Frame(Action events = null)
		{
			Time.deltaTime = 1f / 60f;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			Physics.Step(Time.deltaTime);

			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && IsLive(mb)) { mb.started = true; Call(mb, "Start"); }
			events?.Invoke();
			foreach (MonoBehaviour mb in live) if (mb.started && IsLive(mb)) Call(mb, "Update");
			RunRoutines();
			foreach (MonoBehaviour mb in Live()) if (mb.started) Call(mb, "LateUpdate");

			GUI.BeginFrame();
			// Each script's OnGUI starts with the default skin, as in Unity.
			foreach (MonoBehaviour mb in Live()) if (mb.started) { GUI.skin = null; Call(mb, "OnGUI"); }
			Input.Clear();

			if (pendingLoad != null) { string name = pendingLoad; pendingLoad = null; LoadScene(name); }
		}

		/// <summary>Runs frames until that much game time has passed, or the application quits.</summary>
		public static void Run(float seconds)
		{
			float end = Time.time + seconds - 1e-4f;
			while (Time.time < end && !QuitRequested) Frame();
		}

		static bool IsLive(MonoBehaviour mb) => mb && mb.enabled && mb.gameObject.activeInHierarchy;
		static List<MonoBehaviour> Live() =>
			Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(IsLive).ToList();

		static void RunRoutines()
		{
			foreach (MonoBehaviour mb in Objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				foreach (Routine r in mb.routines.ToList())
				{
					if (!mb || !mb.routines.Contains(r)) continue;
					if (r.method != null)
					{
						if (Time.time + 1e-4f < r.resumeAt) continue;
						mb.routines.Remove(r);
						Call(mb, r.method);
					}
					else if (mb.gameObject.activeInHierarchy && (r.nextFrame || Time.time + 1e-4f >= r.resumeAt))
					{
						r.nextFrame = false;
						Step(mb, r);
					}
				}
		}

		/// <summary>Runs a coroutine to its next yield.</summary>
		internal static void Step(MonoBehaviour mb, Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { mb.routines.Remove(r); return; }
			if (r.body.Current is WaitForSeconds w) r.resumeAt = Time.time + w.seconds;
			else r.nextFrame = true;
		}

		internal static void Activate(GameObject go)
		{
			foreach (Component c in go.components.ToList()) Wake(c);
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				mb.routines.RemoveAll(r => r.body != null);
				if (mb.enabled && mb.awoken) Call(mb, "OnDisable");
			}
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Deactivate(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour mb) || !mb.gameObject.activeInHierarchy) return;
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
			if (mb.enabled && mb) Call(mb, "OnEnable");
		}

		internal static void DestroyObject(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList()) DestroyObject(child.gameObject);
			go.transform.parent?.children.Remove(go.transform);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			Objects.Remove(go);
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
			return methods[(type, name, args)] = found;
		}

		/// <summary>Calls a script's method by name if it has one; an IEnumerator result runs as a coroutine.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object arg = null, bool withArg = false) =>
			Invoke(mb, name, withArg ? new[] { arg } : new object[0]);

		internal static bool Invoke(MonoBehaviour mb, string name, object[] args)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, args.Length);
			if (m == null) return false;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] values = args.Select((a, i) => Convert(a, ps[i].ParameterType)).ToArray();
				if (m.Invoke(mb, values) is IEnumerator routine) mb.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return true;
		}

		static object Convert(object arg, Type to) =>
			arg == null || to.IsInstanceOfType(arg) ? arg : System.Convert.ChangeType(arg, to, System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>SendMessage: every script on the object with that method gets the call.</summary>
		public static void Send(GameObject go, string name, object arg, bool enabledOnly, bool requireReceiver = true)
		{
			if (!go.activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (!mb || enabledOnly && !mb.enabled) continue;
				received |= arg != null && Call(mb, name, arg, true) || Call(mb, name);
			}
			if (!received && requireReceiver) Out.WriteLine($"SendMessage {name} has no receiver!");
		}

		internal static void Report(Exception e)
		{
			Errors.Add(e);
			Out.WriteLine($"{e.GetType().Name}: {e.Message}");
			string frame = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
			if (frame != null) Out.WriteLine("  " + frame);
		}

		internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			bool wasRunning = Running;
			Running = false;
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Running = wasRunning;
			if (copy.activeInHierarchy) Activate(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			if (!source.activeSelf) go.SetActive(false);
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = go;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
					else if (v is Array a)
					{
						var copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) copy.SetValue(me, i);
						v = copy;
					}
					f.SetValue(to, v);
				}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Application
	{
		/// <summary>The scene is built at the end of this frame.</summary>
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		public static void Quit() { Engine.Out.WriteLine("Application.Quit()"); Engine.QuitRequested = true; }
		public static void OpenURL(string url) => Engine.Out.WriteLine("Application.OpenURL: " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Out.WriteLine(message);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Input as the host sets it: keys down for one frame, the mouse, and this frame's touches.</summary>
	public static class Input
	{
		static readonly HashSet<string> keysDown = new HashSet<string>();
		static readonly Dictionary<int, Vector2> lastTouch = new Dictionary<int, Vector2>();
		internal static bool mouseHeld, mouseDown, mouseUp;
		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount => touches.Length;

		public static bool GetKeyDown(string name) => keysDown.Contains(name);
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static Touch GetTouch(int index) => touches[index];

		public static void PressKey(string name) => keysDown.Add(name);

		/// <summary>Moves the mouse (origin at the bottom left) and, with a button value, presses or lets go.</summary>
		public static void SetMouse(float x, float y, bool? button)
		{
			mousePosition = new Vector3(x, y, 0);
			if (button == true && !mouseHeld) mouseDown = true;
			if (button == false && mouseHeld) mouseUp = true;
			if (button.HasValue) mouseHeld = button.Value;
		}

		/// <summary>This frame's fingers; deltaPosition is measured from the finger's last place.</summary>
		public static void SetTouches(params (TouchPhase phase, Vector2 position)[] fingers)
		{
			touches = fingers.Select((f, i) => new Touch
			{
				fingerId = i, phase = f.phase, position = f.position,
				deltaPosition = f.phase != TouchPhase.Began && lastTouch.TryGetValue(i, out Vector2 last) ? f.position - last : Vector2.zero,
			}).ToArray();
			foreach (Touch t in touches) lastTouch[t.fingerId] = t.position;
		}

		internal static void Clear()
		{
			keysDown.Clear();
			mouseDown = mouseUp = false;
			touches = new Touch[0];
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	/// <summary>Saved values, kept in one text file: a line a key, "key TAB i|s TAB value".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string FilePath { get; private set; }

		/// <summary>Reads the saved values from this file, which later saves write.</summary>
		public static void Open(string path)
		{
			FilePath = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length == 3) values[p[0]] = p[1] == "i" ? (object)int.Parse(p[2]) : p[2].Replace("\\n", "\n");
			}
		}

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value ?? "";

		public static void Save()
		{
			if (FilePath == null) return;
			File.WriteAllLines(FilePath, values.Select(p =>
				p.Key + "\t" + (p.Value is int ? "i\t" + p.Value : "s\t" + ((string)p.Value).Replace("\n", "\\n"))));
		}
	}

	/// <summary>Assets by name from a folder: an image file named after the asset loads as a texture of its size.</summary>
	public static class Resources
	{
		public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string name)
		{
			string file = Directory.Exists(Folder) ? Directory.GetFiles(Folder, name + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			byte[] png = File.ReadAllBytes(file);
			int w = 1, h = 1;
			if (png.Length >= 24 && png[1] == 'P' && png[2] == 'N' && png[3] == 'G')
			{
				w = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
				h = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
			}
			return new Texture2D(w, h) { name = name };
		}
	}
}
