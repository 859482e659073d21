using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The multiplayer scene: the game manager, the player that spawns its networked kite, and
	/// the player's name label. The kite prefab is a template under an inactive holder, as a prefab
	/// is not in the scene: it neither runs nor collides, and as it is active itself its copies are.</summary>
	static void Multiplayer()
	{
		GameObject manager = Obj("GameManager");
		manager.Add<NetworkView>();
		manager.Add<GameManager>();

		GameObject prefabs = Obj("Prefabs");
		prefabs.SetActive(false);
		GameObject kite = Obj("Volantin", prefabs);
		kite.Add<Funcion_Volantin>();
		kite.Add<Cube>();
		kite.Add<NetworkView>();
		kite.Add<Rigidbody>(r => r.useGravity = false);
		kite.Add<Collider>(c => c.size = new Vector3(1, 0.2f, 1));

		GameObject player = Obj("Jugador", null, 0, 1, 0);
		player.Add<NetworkView>();
		player.Add<Funciones>(f => f.Volantin_Prefab = kite);
		player.Add<detect>();
		player.Add<Collider>();
		GameObject label = Obj("Nombre", player, 0, 2, 0);
		label.Add<TextMesh>();
		// The loader fills the private serialized field as the inspector set it.
		typeof(DisplayNames).GetField("nameDisplayObject", BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue(player.Add<DisplayNames>(), label);
	}
}
