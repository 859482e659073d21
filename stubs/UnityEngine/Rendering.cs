// Stand-in for what Unity draws or plays: cameras with a real projection, renderers, materials,
// textures, text meshes, the animator, audio, vibration, gizmos and IMGUI. Nothing reaches a
// screen: IMGUI keeps a list of what each frame drew, which the host can print.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main =>
			GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

		public int pixelWidth => (int)(rect.width * Screen.width);
		public int pixelHeight => (int)(rect.height * Screen.height);

		/// <summary>x and y from 0 to 1 across the view, z the distance in front of the camera.</summary>
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Quaternion r = transform.rotation;
			Vector3 v = new Quaternion(-r.x, -r.y, -r.z, r.w) * (p - transform.position);
			float aspect = (float)pixelWidth / pixelHeight;
			float halfH = orthographic ? orthographicSize : v.z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector3(0.5f + v.x / (halfH * aspect) / 2, 0.5f + v.y / halfH / 2, v.z);
		}

		/// <summary>Pixels from the screen's bottom left.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(rect.x * Screen.width + v.x * pixelWidth, rect.y * Screen.height + v.y * pixelHeight, v.z);
		}
	}

	public class Material : Object
	{
		public readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string property, Texture texture) => textures[property] = texture;
		public Texture GetTexture(string property) => textures.TryGetValue(property, out Texture t) ? t : null;
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public override string ToString() => string.Join(", ", textures.Select(p => p.Key + "=" + (p.Value ? p.Value.name : "none")));
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material own;
		/// <summary>This renderer's own material.</summary>
		public Material material { get => own ?? (own = new Material { name = name + " material" }); set => own = value; }
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public float startWidth = 1f, endWidth = 1f;
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
	}

	public class TrailRenderer : Renderer { }

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		readonly Color[] pixels;
		public Texture2D(int width, int height)
		{
			this.width = width; this.height = height;
			pixels = new Color[width * height];
		}
		public void SetPixel(int x, int y, Color c) => pixels[y * width + x] = c;
		/// <summary>Unity uploads the pixels to the graphics card here; there is none to upload to.</summary>
		public void Apply() { }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) => floats[name] = value;
		public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
	}

	public static class Handheld
	{
		public static void Vibrate() => Engine.Out.WriteLine("Handheld.Vibrate()");
	}

	/// <summary>Gizmos draw only in the editor's scene view, so at run time they do nothing.</summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public class GUISkin : Object { }

	public class GUIContent
	{
		public string text, tooltip;
		public GUIContent(string text, string tooltip = "") { this.text = text; this.tooltip = tooltip; }
	}

	public enum EventType { MouseDown, MouseUp, Repaint, Layout }

	public class Event
	{
		public EventType type = EventType.Repaint;
		public static Event current { get; internal set; } = new Event();
	}

	/// <summary>IMGUI: what each OnGUI pass draws is kept in Drawn; buttons answer the mouse.</summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static string tooltip = "";
		/// <summary>What the last frame drew, in GUI coordinates (origin at the top left).</summary>
		public static List<string> Drawn { get; private set; } = new List<string>();
		internal static float angle;
		internal static Vector2 pivot;

		internal static void Reset() => BeginFrame();

		internal static void BeginFrame()
		{
			Drawn = new List<string>();
			tooltip = "";
			angle = 0;
			Event.current = new Event();
		}

		internal static void Record(string what, Rect r, string text)
		{
			string turn = Math.Abs(angle) > 1e-3f ? $" turned {angle:F1} deg about ({pivot.x:F0}, {pivot.y:F0})" : "";
			Drawn.Add($"{what} \"{text}\" at ({r.x:F0}, {r.y:F0}, {r.width:F0}x{r.height:F0}){turn}" + (skin ? " skin " + skin.name : ""));
		}

		static Vector2 Mouse => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

		public static void Label(Rect r, string text) => Record("Label", r, text);
		public static void Box(Rect r, string text) => Record("Box", r, text);
		public static void DrawTexture(Rect r, Texture t) => Record("Texture", r, !t ? "none" : t.name ?? $"{t.width}x{t.height} #{t.GetInstanceID()}");
		public static bool Button(Rect r, string text) => Button(r, new GUIContent(text));

		/// <summary>True in the frame the mouse button is let go over it; the tooltip shows while the mouse is over it.</summary>
		public static bool Button(Rect r, GUIContent content)
		{
			Record("Button", r, content.text);
			bool over = r.Contains(Mouse);
			if (over && !string.IsNullOrEmpty(content.tooltip)) tooltip = content.tooltip;
			return over && Input.mouseUp;
		}
	}

	public static class GUIUtility
	{
		/// <summary>Turns what is drawn next about a point; calls add up.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.angle += angle;
			GUI.pivot = pivotPoint;
		}
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect r, Texture t) => GUI.DrawTexture(r, t);
	}
}
