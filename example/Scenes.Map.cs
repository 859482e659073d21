using UnityEngine;

public static partial class Scenes
{
	/// <summary>A map scene; number 1 is "mapa", 2 to 4 are "mapa2" to "mapa4".</summary>
	static void Map(int number)
	{
	}
}
