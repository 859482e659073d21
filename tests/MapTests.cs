/*
 * Drives the kite map scenes through a scripted Game harness. Each test builds a Game for a scene,
 * optionally seeding PlayerPrefs in the setup callback, then feeds input and waits through Do. It
 * then checks PlayerPrefs, scene objects and component fields. The helpers look kites up by player
 * number, read positions and test whether an object is found. Flying brings a map to the state
 * after a line and the first kite are picked and the launch has settled, and several tests start
 * from there. Every test but the scene-loading theory ends by asserting the engine logged no
 * errors.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The map scenes: one test a job.</summary>
public class MapTests
{
	/// <summary>
	/// Kite objects are named P&lt;n&gt;_volantin: Kite(1) is the player's own kite, and 2 to 10
	/// are the rivals that Jugar launches.
	/// </summary>
	internal static Mov_volantin Kite(int n) => Game.Get<Mov_volantin>("P" + n + "_volantin");
	internal static Vector3 At(string name) => GameObject.Find(name).transform.position;
	/// <summary>
	/// GameObject.Find returns only active objects, so this is true only while the object is
	/// active; inactive ones must be reached through Engine.AllObjects.
	/// </summary>
	internal static bool Active(string name) => GameObject.Find(name) != null;

	/// <summary>A map whose player has picked a line and the first kite, and whose launch is over.</summary>
	internal static Game Flying(string scene = "mapa", int practice = 0)
	{
		var game = new Game(scene, () => PlayerPrefs.SetInt("Practice", practice));
		// The launch test shows the kite still quieto right after the kite click, so the 1.5 s
		// wait lets the launch finish before the caller acts.
		game.Do("send Hilo1 OnClick", "send volantin_1c OnClick", "wait 1.5");
		return game;
	}

	[Fact]
	public void MapStartResetsCountsKeepsStartsAndFollowsTheSavedMapAndLanguage()
	{
		// The seeded values are ones the scene start should clear (Cortados, Pause) or follow
		// (nMap 2 selects Map02, and Languaje).
		using var game = new Game("mapa", () =>
		{
			PlayerPrefs.SetInt("Cortados", 4); PlayerPrefs.SetInt("Pause", 1);
			PlayerPrefs.SetInt("nMap", 2); PlayerPrefs.SetInt("Languaje", 1);
		});
		game.Do("wait 0.1");

		Assert.Equal((0, 0), (PlayerPrefs.GetInt("Cortados"), PlayerPrefs.GetInt("Pause")));
		Assert.False(Active("Tutorial") || Active("Tuto Elevar") || Active("Zoom"));
		Assert.Equal(new Vector3(6, 3, 1), Kite(3).Original_pos);
		Assert.Equal(GameObject.Find("P10_volantin_pos"), Game.Get<IAlist>("Logic").P10_P);
		Assert.True(Active("Map02") && !Active("Map01"));
		// Engine.AllObjects also reaches objects that are not active, which GameObject.Find skips.
		Assert.Equal(("Hilo", "Reiniciar"), (Game.Get<UILabel>("Label Hilo").text, Engine.AllObjects.Single(g => g.name == "Label Reiniciar").GetComponent<UILabel>().text));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PickingALineThenAKiteLaunchesThePlayersKite()
	{
		using var game = new Game("mapa");
		game.Do("send Hilo3 OnClick", "wait 0.02");
		// The Hilo3 button stores 2, while Click_Hilo 3 in the kite-list test stores 3, so button
		// names and stored values are offset by one here.
		Assert.Equal(2, PlayerPrefs.GetInt("Hilo"));
		Assert.True(Active("Elegir Volantin") && !Active("Elegir Hilo"));
		Assert.Equal(("rabiola", Color.white), (Game.Get<UITexture>("volantin_7c").mainTexture.name, Game.Get<UITexture>("volantin_7c").color));

		game.Do("send volantin_7c OnClick");
		Assert.Equal(6, PlayerPrefs.GetInt("Volantin_Jugando"));
		Assert.False(Active("Elegir Volantin"));
		// The kite is still quieto immediately after the pick and is expected to start moving
		// within the next 0.2 s.
		Assert.True(Kite(1).quieto);
		game.Do("wait 0.2");
		Mov_volantin kite = Kite(1);
		Assert.False(kite.quieto);
		Assert.True(kite.GetComponent<LineRenderer>().enabled && kite.GetComponent<TrailRenderer>().enabled);
		Assert.Equal((65f, 2, 100), (kite.speed, kite.hilo, kite.hp));
		Assert.Equal("rabiola", kite.GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(Active("CamVo"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void KiteListIsLockedByBestScoreAndAnEntryLaunchesAllTen()
	{
		using var game = new Game("mapa", () => PlayerPrefs.SetInt("highscore", 5));
		game.Do("send IngameFuncs Click_Hilo 3", "send Lista UpdateList");
		Assert.Equal(3, PlayerPrefs.GetInt("Hilo"));
		// The entries are the direct children of Contenido, and 18 are expected.
		Transform[] entries = Engine.AllObjects.Where(g => g.transform.parent == GameObject.Find("Contenido").transform).Select(g => g.transform).ToArray();
		Assert.Equal(18, entries.Length);
		// With highscore 5, ids 0 to 4 are the interactable entries, entry 4 shows no Lock and
		// entry 5 does.
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, entries.Where(e => e.GetComponent<Button>().interactable).Select(e => e.GetComponent<New_GetValidKites>().id));
		Assert.Equal("delfines", entries[5].FindChild("Image").GetComponent<RawImage>().texture.name);
		Assert.Equal("5/8", entries[5].FindChild("Text").GetComponent<Text>().text);
		Assert.True(entries[5].FindChild("Lock").gameObject.activeSelf);
		Assert.False(entries[4].FindChild("Lock").gameObject.activeSelf);

		// Clicking entry 3 launches every kite, stores 3 as Volantin_Jugando and gives the player
		// speed 60.
		Engine.Send(entries[3].gameObject, "click", null, true);
		game.Do("wait 0.2");
		Assert.All(Enumerable.Range(1, 10), n => Assert.False(Kite(n).quieto));
		Assert.Equal((3, 60f), (PlayerPrefs.GetInt("Volantin_Jugando"), Kite(1).speed));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void JugarLaunchesTheNineRivalsResetsTheCountAndTheView()
	{
		using var game = Flying();
		PlayerPrefs.SetInt("Cortados", 3);
		Game.Get<Camera>("P1_camera").fieldOfView = 30;
		game.Do("send Jugar OnClick");

		// Rivals 2 to 10 each launch with an id equal to their number and hp 100.
		Assert.All(Enumerable.Range(2, 9), n => Assert.Equal((false, n, 100), (Kite(n).quieto, Kite(n).id, Kite(n).hp)));
		Assert.Equal(0, PlayerPrefs.GetInt("Cortados"));
		Assert.Equal(60, Game.Get<Camera>("P1_camera").fieldOfView);
		Assert.True(Active("Controles"));
		game.Do("wait 1");
		// After a second of flight the second kite must have left its start point (-6, 3, 1), the
		// mirror of the third kite's (6, 3, 1).
		Assert.NotEqual(new Vector3(-6, 3, 1), At("P2_volantin"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ImguiLaunchButtonLaunchesAllTenAndHoveringElevarClimbs()
	{
		using var game = new Game("mapa4");
		game.Do("wait 0.1");
		// IMGUI rects use a top-left origin, and mouse input a bottom-left one on the
		// 600-pixel-high screen the game-over test assumes. Mouse (400, 225) becomes GUI (400,
		// 375), inside x 340–460, y 350–400.
		Assert.Contains("Button \"Lanzar Volantin\" at (340, 350, 120x50)", GUI.Drawn);
		game.Do("mouse 400 225 down", "mouse 400 225 up");
		Assert.All(Enumerable.Range(1, 10), n => Assert.False(Kite(n).quieto));

		game.Do("wait 1.5");
		Vector3 before = At("P1_volantin");
		// Hover only, with no press: mouse (600, 25) maps to GUI y 575, inside the Elevar rect (x
		// 400–800, y 550–600), which sets BtnElevando; moving to (100, 300) leaves it and clears
		// the flag.
		game.Do("mouse 600 25", "wait 0.5");
		Assert.Contains("Button \"Elevar\" at (400, 550, 400x50)", GUI.Drawn);
		Assert.True(Kite(1).BtnElevando);
		Assert.True(At("P1_volantin").y > before.y + 0.5);
		game.Do("mouse 100 300", "wait 0.1");
		Assert.False(Kite(1).BtnElevando);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ElevarPullsInAndClimbsAlargueLetsOutAndTheStringFollows()
	{
		using var game = Flying(practice: 1);
		game.Do("send Jugar OnClick");
		Vector3 start = At("P1_volantin");
		game.Do("send Elevar OnPress true", "wait 1");
		Vector3 pulled = At("P1_volantin");
		// One second of Elevar must bring the kite in by more than 5.9 on z while it rises.
		Assert.True(pulled.z < start.z - 5.9f && pulled.y > start.y);
		Assert.True(Game.Get<AudioSource>("P1_volantin").enabled);
		Assert.Equal(1, Game.Get<Animator>("Model").GetFloat("Speed"));

		game.Do("send Elevar OnPress false", "send Alargue OnPress true", "wait 1");
		Vector3 out_ = At("P1_volantin");
		// Alargue reverses this: over one second z grows by more than 11 and y falls by more than
		// 2, and the audio and animator Speed switch off.
		Assert.True(out_.z > pulled.z + 11 && out_.y < pulled.y - 2);
		Assert.False(Game.Get<AudioSource>("P1_volantin").enabled);
		Assert.Equal(0, Game.Get<Animator>("Model").GetFloat("Speed"));
		// The string's second point tracks the kite within 0.3, while its first point stays fixed
		// at (1.4, 0.5, 1).
		Assert.True(Vector3.Distance(out_, Game.Get<LineRenderer>("P1_volantin").positions[1]) < 0.3f);
		Assert.Equal(new Vector3(1.4f, 0.5f, 1), Game.Get<LineRenderer>("P1_volantin").positions[0]);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ZoomButtonStepsTheZoomViewWrapsAndAPinchZooms()
	{
		using var game = Flying();
		// Select is lazy, so the five clicks run only when Assert.Equal enumerates steps.
		var steps = Enumerable.Range(0, 5).Select(_ =>
		{
			game.Do("send +Zoom OnClick");
			return Active("Zoom") ? Game.Get<Camera>("Zoom").fieldOfView : 0;
		});
		// Each click lowers fieldOfView by 10 from 46.2. The fifth click hides Zoom, recorded as
		// 0, and a sixth wraps back to 46.2.
		Assert.Equal(new[] { 46.2f, 36.2f, 26.2f, 16.2f, 0 }, steps);
		game.Do("send +Zoom OnClick");
		Assert.Equal(46.2f, Game.Get<Camera>("Zoom").fieldOfView);

		// The fingers start 200 px apart and end 240 apart; the 40 px spread lowers fieldOfView by
		// 20, half the change.
		game.Do("touch Began 300 300 Began 500 300", "touch Moved 280 300 Moved 520 300");
		Assert.Equal(46.2f - 20, Game.Get<Camera>("Zoom").fieldOfView, 3);
		// Spreading from 240 to 600 apart would lower it by another 180, so it stops at the 0.1
		// floor.
		game.Do("touch Moved 100 300 Moved 700 300");
		Assert.Equal(0.1f, Game.Get<Camera>("Zoom").fieldOfView, 3);
		// Closing from 600 to 2 px apart would add 299, so it stops at the 46.2 ceiling.
		game.Do("touch Moved 399 300 Moved 401 300");
		Assert.Equal(46.2f, Game.Get<Camera>("Zoom").fieldOfView, 3);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData("Map2", "mapa2")]
	[InlineData("Menu", "menu")]
	public void EndScreenButtonsLoadAMapOrTheMenu(string button, string scene)
	{
		using var game = Flying();
		// Setting the player's hp to 0 brings up the Fin screen within 0.1 s, and each of its
		// buttons loads a scene.
		Kite(1).hp = 0;
		game.Do("wait 0.1");
		Assert.True(Active("Fin"));
		game.Do($"send {button} OnClick");
		Assert.Equal(scene, Engine.LoadedScene);
	}

	[Fact]
	public void CamerasFollowLookAtTheKiteTrackItOnTheMinimapAndTurnWithADrag()
	{
		using var game = Flying();
		Vector3 kite = At("P1_volantin");
		// CamVo sits 0.5 below P1_camera and points at the kite's x and y at depth 90.
		Assert.Equal(At("P1_camera") - new Vector3(0, 0.5f, 0), At("CamVo"));
		Vector3 look = (new Vector3(kite.x, kite.y, 90) - At("CamVo")).normalized;
		Assert.True(Vector3.Dot(GameObject.Find("CamVo").transform.forward, look) > 0.9999f);

		Vector3 map = At("MiniMap Camera");
		// The minimap camera follows the kite in x and y from a fixed z of -20.
		Assert.Equal((kite.x, kite.y, -20f), (map.x, map.y, map.z));
		Assert.Equal(new Rect(0.8f, 0.65f, 0.1875f, 0.3f).ToString(), Game.Get<Camera>("MiniMap Camera").rect.ToString());
		// Moving the BottomRight marker resizes the minimap viewport one frame later: y drops to
		// 0.45 and height grows to 0.5.
		GameObject.Find("MiniMap BottomRight").transform.position = new Vector3(1.3f, -0.1f, 0);
		game.Do("wait 0.02");
		Assert.Equal(new Rect(0.8f, 0.45f, 0.1875f, 0.5f).ToString(), Game.Get<Camera>("MiniMap Camera").rect.ToString());
		Assert.Equal(20f, Game.Get<Camera>("MiniMap Camera").orthographicSize, 3);

		// A drag of 20 px right and 10 px down turns the camera 0.3 degrees per pixel, giving 6
		// about y and 3 about x.
		game.Do("mouse 400 300 down", "mouse 420 290");
		Assert.Equal(new Vector3(3, 6, 0).ToString(), GameObject.Find("P1_camera").transform.eulerAngles.ToString());
		Assert.Empty(Engine.Errors);
	}
}
