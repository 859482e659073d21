using UnityEngine;

public static partial class Scenes
{
	/// <summary>The main menu.</summary>
	static void Menu()
	{
	}

	/// <summary>The game-over screen.</summary>
	static void GameOver()
	{
	}
}
