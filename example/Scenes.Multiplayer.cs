using UnityEngine;

public static partial class Scenes
{
	/// <summary>The multiplayer scene.</summary>
	static void Multiplayer()
	{
	}
}
