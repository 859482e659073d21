using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The scenes the game loads by name, built in code: the objects and components the scripts look
/// up or are wired to, with the values Unity's inspector would hold.
/// </summary>
public static partial class Scenes
{
	public static bool Build(string name)
	{
		switch (name)
		{
			case "logo": Logo(); return true;
			case "menu": Menu(); return true;
			case "gameover": GameOver(); return true;
			case "mapa": Map(1); return true;
			case "mapa2": Map(2); return true;
			case "mapa3": Map(3); return true;
			case "mapa4": Map(4); return true;
			case "map_multiplayer": Multiplayer(); return true;
			default: return false;
		}
	}

	/// <summary>A new object, under a parent if one is given.</summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>Adds a component and sets its inspector values.</summary>
	static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	static string Resource(string file) => Path.Combine(Resources.Folder, file);

	/// <summary>The splash: the logo fills, its sound starts, and the loading GIF turns.</summary>
	static void Logo()
	{
		Obj("Main Camera").Add<Camera>().gameObject.tag = "MainCamera";
		GameObject logo = Obj("Logo");
		logo.Add<logo_loading>(l =>
		{
			l.Logo = logo.Add<UITexture>(t => t.fillAmount = 0);
			l.Audio = logo.Add<AudioSource>(a => { a.enabled = false; a.clip = new AudioClip { name = "logo" }; });
		});
		Obj("Loading").Add<AnimatedGifDrawer>(g => { g.loadingGifPath = Resource("loading.gif"); g.speed = 0.5f; });
	}
}
