/*
 * Runs the map_multiplayer scene, where each spawned kite appears twice as Volantin(Clone), and
 * tells the owner's copy from the other peer's by NetworkView.isMine. The tests press space and
 * click IMGUI buttons, then compare the poses of the two copies. They count RPC calls through
 * Heard and count log lines with Count, which matches whole lines that may end in a carriage
 * return.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MultiplayerTests
{
	static GameObject[] Kites() => Engine.AllObjects.Where(g => g.name == "Volantin(Clone)").ToArray();
	/// <summary>
	/// Single throws unless exactly one copy matches, so these helpers also check there is one kite
	/// on each side.
	/// </summary>
	static Transform Mine => Kites().Single(k => k.GetComponent<NetworkView>().isMine).transform;
	static Transform Theirs => Kites().Single(k => !k.GetComponent<NetworkView>().isMine).transform;
	static int Count(Game game, string line) => Regex.Matches(game.Printed, "^" + line + "\r?$", RegexOptions.Multiline).Count;

	[Fact]
	public void GameManagerSurvivesALoadAndTheNewScenesDuplicateIsDestroyed()
	{
		using var game = new Game("map_multiplayer");
		GameManager first = Game.Get<GameManager>("GameManager");
		game.Do("load map_multiplayer", "wait 0.1");

		// After the reload only the first GameManager remains, still alive under Unity's bool
		// check, and the removal of the duplicate is logged once.
		Assert.Same(first, Engine.AllObjects.SelectMany(g => g.GetComponents<GameManager>()).Single());
		Assert.True(first);
		Assert.Equal(1, Count(game, "DestroyedObjectPersist"));
	}

	[Fact]
	public void SpaceSpawnsOneKiteTiedToThePlayerThenSpaceAndElevarLiftIt()
	{
		using var game = new Game("map_multiplayer");
		GameObject player = GameObject.Find("Jugador");
		game.Do("key space", "wait 1");
		Funcion_Volantin kite = Mine.GetComponent<Funcion_Volantin>();
		Assert.Equal(2, Kites().Length);
		Assert.Same(player, kite.Player);
		Assert.Equal(player.transform.position, kite.transform.position);

		game.Do("key space");
		Assert.Equal(2, Kites().Length);
		// A second space lifts the kite by 0.99 instead of spawning another. The right-hand button
		// adds 0.98 more, and the left-hand one only logs Alargar.
		Assert.Equal(1.99f, kite.transform.position.y, 3);
		game.Do("mouse 750 25 down", "mouse 750 25 up");
		Assert.Equal(2.97f, kite.transform.position.y, 3);
		game.Do("mouse 50 25 down", "mouse 50 25 up");
		Assert.Equal(1, Count(game, "Alargar"));
	}

	[Fact]
	public void KiteSinksByGravityOnlyWhileAboveThePlayerAndJumpsOneUnit()
	{
		using var game = new Game("map_multiplayer");
		game.Do("key space", "wait 1");
		Assert.Equal(1f, Mine.position.y);

		game.Do("key space");
		// The kite sinks 0.3 over the next half second, then stops within 0.01 of the player's
		// height of 1 after two more seconds.
		Assert.Equal(1.99f, Mine.position.y, 4);
		game.Do("wait 0.5");
		Assert.Equal(1.69f, Mine.position.y, 3);
		game.Do("wait 2");
		Assert.InRange(Mine.position.y, 0.99f, 1f);
	}

	[Fact]
	public void OwnersMovesReachTheOtherPeersDisabledCopy()
	{
		using var game = new Game("map_multiplayer");
		game.Do("key space", "wait 0.1", "key space", "wait 0.5");

		Assert.True(Mine.GetComponent<Cube>().enabled);
		Assert.False(Theirs.GetComponent<Cube>().enabled);
		Assert.InRange(Mine.position.y, 1.6f, 1.8f);
		Assert.InRange(Theirs.position.y - Mine.position.y, 0f, 0.1f);
	}

	[Theory]
	[InlineData(0.05f, 0f, false)]
	[InlineData(0.15f, 0f, true)]
	[InlineData(0f, 3f, false)]
	[InlineData(0f, 6f, true)]
	public void OwnerSendsMovesFromATenthAndTurnsFromFiveDegrees(float move, float turn, bool sent)
	{
		using var game = new Game("map_multiplayer");
		game.Do("key space", "wait 0.1");
		// Moves of 0.05 and turns of 3 degrees stay local, while 0.15 and 6 reach the other copy
		// within 0.1 s.
		Mine.position += new Vector3(move, 0, 0);
		Mine.rotation = Quaternion.Euler(0, turn, 0);
		game.Do("wait 0.1");

		Assert.Equal(sent, Theirs.position == Mine.position && Quaternion.Angle(Theirs.rotation, Mine.rotation) == 0);
	}

	/// <summary>Counts the UpdateMovement calls a copy takes in.</summary>
	public class Heard : MonoBehaviour
	{
		public int calls;
		[RPC] void UpdateMovement(Vector3 position, Quaternion rotation) => calls++;
	}

	[Theory]
	[InlineData(true, 2)]
	[InlineData(false, 3)]
	public void AClientOwnerSendsItsPoseAtStartAServerOwnerOnlyFromItsChecks(bool server, int calls)
	{
		using var game = new Game("map_multiplayer", () => Network.isServer = server);
		// Heard is added to the prefab before spawning, so both copies carry it, and a client
		// owner is heard once more than a server owner.
		Game.Get<Funciones>("Jugador").Volantin_Prefab.AddComponent<Heard>();
		game.Do("key space", "wait 0.01");

		Assert.Equal(calls, Theirs.GetComponent<Heard>().calls);
	}

	[Fact]
	public void NameLabelShowsTheNameAndTheKiteSinkingOntoThePlayerIsLogged()
	{
		using var game = new Game("map_multiplayer");
		game.Do("key space", "wait 0.1");
		Assert.Equal("Jugador", Game.Get<TextMesh>("Nombre").text);
		Assert.Equal(1, Count(game, "lalal"));

		// lalal is logged when the kite is on the player: once at spawn, and again between 0.3 and
		// 0.8 s after the jump.
		game.Do("key space", "wait 0.3");
		Assert.Equal(1, Count(game, "lalal"));
		game.Do("wait 0.5");
		Assert.Equal(2, Count(game, "lalal"));
	}
}
