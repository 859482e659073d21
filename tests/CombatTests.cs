/*
 * Drives the kite game's map scenes through a Game harness and checks the results. Each test
 * builds a scene, optionally seeds PlayerPrefs in the callback given to the constructor, then
 * sends UI events and waits through scripted steps. It then reads kite fields, PlayerPrefs, labels
 * and the printed output. Kites are found by the same P<n>_volantin names logic looks up, and a
 * round counts as ended once an active object named Fin can be found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Rivals, string fights, cuts and the end of a round, the mission timer, the HUD and the ad.</summary>
public class CombatTests
{
	/// <summary>
	/// Counted only as a whole printed line; the text in parentheses is the default adUnitId of the
	/// ad script.
	/// </summary>
	const string Ad = "Interstitial ad shown (interstitial)";
	static Mov_volantin Kite(int n) => Game.Get<Mov_volantin>("P" + n + "_volantin");
	static string Text(string name) => Game.Get<UILabel>(name).text;
	static bool Ended => GameObject.Find("Fin") != null;
	/// <summary>
	/// Anchoring both ends in multiline mode, with an optional \r, counts only exact lines,
	/// whatever the line ending; Regex.Escape keeps the parentheses literal, so two such lines give
	/// 2.
	/// </summary>
	static int Count(Game game, string line) => Regex.Matches(game.Printed, "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;

	/// <summary>A round as the player starts it: line 1, kite 1, then Jugar launches the rivals.</summary>
	static Game Round(Action saved = null)
	{
		var game = new Game("mapa", saved);
		// The line is chosen first, then kite 1, and only after half a second does Jugar launch
		// the rivals.
		game.Do("send Hilo1 OnClick", "wait 0.05", "send volantin_1c OnClick", "wait 0.5", "send Jugar OnClick");
		return game;
	}

	/// <summary>A map whose scripts have started.</summary>
	static Game Map(string scene = "mapa", Action saved = null)
	{
		var game = new Game(scene, saved);
		// PlayerPrefs written after this wait are kept, because logic.Start has already set
		// Cortados and Pause back to 0.
		game.Do("wait 0.05");
		return game;
	}

	/// <summary>Puts kite n in the air, at rest, with that line; state 1 lets out line, 0 pulls it in, -1 presses neither button.</summary>
	static Mov_volantin Fly(int n, float x, float y, float z, int hilo = 0, int state = 1)
	{
		Mov_volantin k = Kite(n);
		k.transform.position = new Vector3(x, y, z);
		// Clearing the velocity keeps the kite near the placed point until the next check.
		k.GetComponent<Rigidbody>().velocity = Vector3.zero;
		k.quieto = k.cortado = false;
		k.hp = 100;
		k.hilo = hilo;
		// State 1 sets both letting-out flags, 0 sets only BtnElevando, and -1 leaves all three
		// false.
		k.alargando = k.BtnAlargando = state == 1;
		k.BtnElevando = state == 0;
		return k;
	}

	[Fact]
	public void RivalsFlyAndSteerByThemselvesAfterThePlayer()
	{
		using Game game = Round();
		Mov_volantin rival = Kite(2);
		var buttons = new HashSet<(bool, bool)>();
		// Fifty waits of 0.1 cover five seconds, sampling the rival's two button flags each time.
		for (int i = 0; i < 50; i++)
		{
			game.Do("wait 0.1");
			buttons.Add((rival.BtnElevando, rival.BtnAlargando));
		}
		Assert.True(rival.transform.position.y > 8);
		// More than one distinct pair means the rival changed buttons on its own.
		Assert.True(buttons.Count > 1);
		Assert.Equal("P1", rival.GetComponent<Artificial_inteligence>().Enemy_Detect);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CrossingStringsCutTheRivalThatPullsAndRewardThePlayer()
	{
		using Game game = Round();
		game.Do("send Alargue OnPress true", "wait 1.5");
		Kite(1).transform.position = new Vector3(-6, 10, 20);
		Kite(1).GetComponent<Rigidbody>().velocity = Vector3.zero;
		Mov_volantin rival = Fly(2, 0, 10, 20, 0, 0);
		game.Do("wait 0.5");

		Assert.True(rival.cortado);
		// 880 matches the player's reward in the efecto theory below, where a rival's win leaves
		// Money at 800.
		Assert.Equal((880, 1, 100), (PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Cortados"), Kite(1).hp));
		Assert.Equal(1, Count(game, "Handheld.Vibrate()"));
		Assert.True(Game.Get<AudioSource>("P1_camera").enabled);
		Assert.Equal("Battles won: 1", Text("Superior Cortados Palabra"));
		Vector3 dropped = Game.Get<LineRenderer>("P2_camera").positions[1];
		// Hilo_cortado keeps the cut point's x and z for the camera string and lowers its y by 0.5
		// a frame, so after half a second it sits near (-3, 0 or less, 10).
		Assert.True(dropped.y <= 0 && Math.Round(dropped.x) == -3 && Math.Round(dropped.z) == 10);
		Assert.False(Ended);
	}

	[Fact]
	public void LettingOutTooLowCutsThePlayersKiteAndEndsTheRound()
	{
		using Game game = Round();
		// Letting out line for six seconds without climbing cuts the player's own kite.
		game.Do("send Alargue OnPress true", "wait 6");

		Assert.True(Kite(1).cortado && Ended);
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		Assert.Contains(Ad, game.Printed);
		AudioSource sound = Game.Get<AudioSource>("Fin");
		Assert.True(sound.enabled && sound.clip.name == "lose");
		UILabel points = Game.Get<UILabel>("Puntaje");
		// Zero cuts is not above the best of 0, so fin_mapa takes the red branch.
		Assert.Equal(("0", Color.red), (points.text, points.color));
		Assert.Equal(0, PlayerPrefs.GetInt("Volantin0"));
		Assert.False(GameObject.Find("CamVo"));
	}

	[Fact]
	public void TheMissionTimeRunsOutAndEndsTheMap()
	{
		// A 5 s mission shows 2 after 2.5 s and has ended, with a blank label and Pause at 1,
		// after 5.5 s.
		using var game = new Game("mapa", () => PlayerPrefs.SetInt("Mision Time", 5));
		game.Do("wait 2.5");
		Assert.Equal("2", Text("Tiempo"));
		Assert.False(Ended);
		game.Do("wait 3");
		Assert.True(Ended);
		Assert.Equal(("", 1), (Text("Tiempo"), PlayerPrefs.GetInt("Pause")));
	}

	[Fact]
	public void TheHudShowsMissionBattlesWonHpTheScorePanelAndEdgeArrows()
	{
		using Game game = Round(() => { PlayerPrefs.SetInt("Mision Meta", 25); PlayerPrefs.SetInt("Mision Time", 600); });
		game.Do("wait 0.5");
		Assert.Equal(("25", "600 S.", "Battles won: 0", "HP : 100"),
			(Text("cortados Cantidad"), Text("Tiempo Cantidad"), Text("Superior Cortados Palabra"), Text("HP Palabra")));
		// With maxhp 200 and hp 100 the HUD shows 50 and the slider 0.5, so both are scaled to
		// maxhp.
		Kite(1).maxhp = 200;
		Kite(1).hp = 100;
		game.Do("wait 0.05", "gui");
		Assert.Equal(("HP : 50", 0.5f), (Text("HP Palabra"), Game.Get<UISlider>("HP Barra").value));
		Assert.Contains("Label \"Puntaje: 0\" at (5, 40, 100x50) skin Puntos\n", game.Printed.Replace("\r", ""));
		// Edge arrows are drawn at x 0 or 778.
		Assert.Matches("Texture \"arrow\" at \\((0|778), .* turned", game.Printed);
	}

	[Fact]
	public void TheEndOfARoundShowsTheFullScreenAdOnce()
	{
		using var game = new Game("mapa", () => PlayerPrefs.SetInt("Mision Time", 1));
		// The clock runs two seconds past the end, yet the ad line appears once.
		game.Do("wait 3");
		Assert.Equal(1, Count(game, Ad));
	}

	/// <summary>P1's string (from (0, 0, 0)) and P2's (from (-6, 0, 0)) cross at (-3, 5, 10); each kite has a line and a state.</summary>
	[Theory]
	[InlineData(0, 1, 0, 0, 100, 0)]     // 0/0: the kite letting out cuts the one pulling
	[InlineData(0, 0, 0, 1, 0, 100)]
	[InlineData(2, 1, 0, 1, 97, 92)]     // 0/0 both letting out: each loses the other's string hp
	[InlineData(0, 1, 1, 1, 100, 0)]     // 0/1 both letting out: type 1 is cut
	[InlineData(0, 0, 1, 0, 0, 100)]     // 0/1 both pulling: type 0 is cut
	[InlineData(0, 1, 1, 0, 97, 97)]     // 0/1 otherwise: hp traded
	[InlineData(1, 1, 0, 1, 0, 100)]     // 1/0 both letting out: type 1 is cut
	[InlineData(1, 0, 0, 0, 100, 0)]     // 1/0 both pulling: type 0 is cut
	[InlineData(1, 1, 1, 0, 0, 100)]     // 1/1: the kite pulling cuts the one letting out
	[InlineData(1, 0, 1, 1, 100, 0)]
	[InlineData(3, 0, 1, 0, 97, 92)]     // 1/1 both pulling: hp traded
	[InlineData(0, 1, 0, -1, 100, 0)]    // a kite pressing neither button is cut outright
	[InlineData(0, -1, 0, -1, 0, 0)]     // both pressing neither: both are cut, neither healed by the other's reward
	public void ComisionDecidesByStringTypesAndPulling(int hilo1, int state1, int hilo2, int state2, int hp1, int hp2)
	{
		using Game game = Map();
		Fly(1, -6, 10, 20, hilo1, state1);
		Fly(2, 0, 10, 20, hilo2, state2);
		game.Do("wait 0.01");
		Assert.Equal((hp1, hp2), (Kite(1).hp, Kite(2).hp));
		// The round ends exactly when the player's hp reaches 0.
		Assert.Equal(hp1 == 0, Ended);
	}

	[Theory]
	[InlineData(1, 75, 100, 880, 1)]
	[InlineData(2, 50, 90, 800, 0)]
	public void EfectoHealsTheWinnerBy40UpTo100AndPaysOnlyThePlayer(int id, int hp, int healed, int money, int won)
	{
		using Game game = Map();
		// Id 1 at 75 heals to 100, capped, while id 2 at 50 heals to 90 and leaves Money and
		// Cortados untouched.
		Kite(id).hp = hp;
		Game.Get<LineLineIntersection>("Logic").efecto(id);
		Assert.Equal((healed, money, won), (Kite(id).hp, PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Cortados")));
	}

	[Theory]
	[InlineData(-6, 0, 0.2f, true)]      // 0.09 apart
	[InlineData(-6, 0, 1f, false)]       // 0.45 apart
	[InlineData(-2, -4, 0f, false)]      // the lines meet beyond the kites
	public void StringsFightOnlyWhereTheyPassWithinAFifthInsideBothSpans(float x1, float x2, float rise, bool fight)
	{
		using Game game = Map();
		Fly(1, x1, 10, 20);
		// A rise of 0.2 brings the strings 0.09 apart, inside the fifth; a rise of 1 leaves them
		// 0.45 apart.
		Fly(2, x2, 10 + rise, 20, 0, 0);
		game.Do("wait 0.01");
		Assert.Equal(fight, Kite(2).cortado);
		// A vibration is printed only when a fight happens.
		Assert.Equal(fight ? 1 : 0, Count(game, "Handheld.Vibrate()"));
	}

	[Theory]
	[InlineData(6, 5, "green", 6)]
	[InlineData(5, 5, "red", 5)]
	public void OnlyAStrictlyBetterScoreIsSavedAsTheNewBest(int cut, int best, string colour, int saved)
	{
		using Game game = Map("mapa", () => PlayerPrefs.SetInt("highscore", best));
		// Set after the Map wait, since Start would otherwise reset it to 0.
		PlayerPrefs.SetInt("Cortados", cut);
		// Passing false for the first mission takes the losing branch that updates the best score.
		Game.Get<logic>("Logic").fin_mapa(false, true);
		UILabel points = Game.Get<UILabel>("Puntaje");
		Assert.Equal((cut.ToString(), colour), (points.text, points.color.ToString()));
		// The saved prefs store each key as name, type letter and value separated by tabs, so a
		// new best of 6 appears as highscore, i, 6.
		Assert.Contains("highscore\ti\t" + saved, File.ReadAllLines(game.PrefsFile));
	}

	[Theory]
	[InlineData(0, 0, true)]
	[InlineData(1, 1, false)]
	public void ThePlayersCutTakesOneFromItsKiteAndEndsTheRoundOutsidePractice(int practice, int left, bool ended)
	{
		using var game = new Game("mapa", () => PlayerPrefs.SetInt("Practice", practice));
		// Button volantin_4c uses the count stored under Volantin3.
		game.Do("send Hilo1 OnClick", "wait 0.05", "send volantin_4c OnClick", "wait 1.5");
		Kite(1).hp = 0;
		game.Do("wait 0.1");
		Assert.True(Kite(1).cortado);
		// Outside practice the count falls from 1 to 0 and the round ends; in practice it stays at
		// 1.
		Assert.Equal((left, ended), (PlayerPrefs.GetInt("Volantin3"), Ended));
		game.Do("wait 4");
		// Four seconds later the kite chooser is shown only in practice, where the round went on.
		Assert.Equal(!ended, GameObject.Find("Elegir Volantin") != null);
	}

	[Theory]
	[InlineData("1.5")]
	[InlineData("0.5")]    // cut while still being launched
	public void ACutRivalFallsThenIsLaunchedAgain(string flying)
	{
		using Game game = Round();
		Mov_volantin rival = Kite(2);
		game.Do("wait " + flying);
		// Zero hp is enough to trigger the cut; the test does not set cortado itself.
		rival.hp = 0;
		game.Do("wait 1");
		Vector3 falling = rival.transform.position;
		Assert.True(rival.cortado);
		game.Do("wait 1");
		// While falling, the rival drifts more than 10 further along z within one second.
		Assert.True(rival.transform.position.z > falling.z + 10);
		game.Do("wait 2");
		Assert.False(rival.cortado || rival.quieto);
		// Relaunching sets hp back to 100 and clears cortado and quieto, as LanzarVolantin does.
		Assert.Equal(100, rival.hp);
	}

	[Theory]
	[InlineData(5, true, "5", false)]
	[InlineData(0, false, "", false)]
	public void TheTimerStopsWhilePausedAndNeverEndsAnUnlimitedMission(int seconds, bool pause, string shown, bool ended)
	{
		using var game = new Game("mapa", () => PlayerPrefs.SetInt("Mision Time", seconds));
		// Pausing before any time passes keeps the 5 s label at 5 and the map open.
		if (pause) game.Do("send Pause OnClick");
		// A Mision Time of 0 never ends the map and leaves the label blank.
		game.Do("wait 6");
		Assert.Equal((shown, ended), (Text("Tiempo"), Ended));
	}

	[Theory]
	[InlineData(1, 1, 600, "-", "-", "Cortados: 0")]
	[InlineData(0, 2, 0, "25", "0", "Batalhas vencidas: 0")]
	public void InfoMisionShowsDashesInPracticeAndBattlesWonInTheSavedLanguage(int practice, int language, int seconds, string goal, string time, string won)
	{
		using Game game = Map("mapa", () =>
		{
			// The key is spelled Languaje, as the game stores it; value 2 gives the Portuguese
			// battles-won text.
			PlayerPrefs.SetInt("Practice", practice); PlayerPrefs.SetInt("Languaje", language);
			PlayerPrefs.SetInt("Mision Meta", 25); PlayerPrefs.SetInt("Mision Time", seconds);
		});
		Assert.Equal((goal, time, won), (Text("cortados Cantidad"), Text("Tiempo Cantidad"), Text("Superior Cortados Palabra")));
	}

	[Theory]
	[InlineData(500, -100, 472.19f, 11.24f, -75.96f)]    // top
	[InlineData(500, 900, 448.13f, 588.77f, 80.54f)]     // bottom
	[InlineData(-400, 400, 11.24f, 348.6f, 172.87f)]     // left
	[InlineData(1200, 200, 788.77f, 251.4f, -7.13f)]     // right
	public void RadarArrowsTurnFromTheCentreAndSitOnTheScreensEdge(float x, float y, float edgeX, float edgeY, float angle)
	{
		using Game game = Map();
		RadarArrows radar = Game.Get<RadarArrows>("P1_camera");
		// The edge point lies 11.24 inside the 800 by 600 screen along the line from its centre;
		// for (500, -100) the step (100, -400) is scaled by 288.76/400, giving x 472.19.
		Vector2 edge = radar.ProjectToEdge(x, y);
		Assert.Equal(edgeX, edge.x, 0.01f);
		Assert.Equal(edgeY, edge.y, 0.01f);
		// The angle is atan2 of the offset from (400, 300) in degrees; (100, -400) gives -75.96.
		Assert.Equal(angle, radar.CalculateAngle(400, 300, x, y), 0.01f);
	}

	/// <summary>
	/// Names of private flags on Artificial_inteligence, read by reflection below.
	/// </summary>
	static readonly string[] Headings = { "arriba", "arriba_derecha", "derecha", "derecha_abajo", "abajo", "abajo_izquierda", "izquierda", "izquierda_arriba" };

	/// <summary>A rival letting out line turns about its own y axis from (90, 0, 0); Unity's Euler angles of the turn name its heading.</summary>
	[Theory]
	[InlineData(0, "arriba")]
	[InlineData(46, "izquierda_arriba")]
	[InlineData(89, "izquierda")]
	[InlineData(128, "abajo_izquierda")]
	[InlineData(176, "abajo")]
	[InlineData(232, "derecha_abajo")]
	[InlineData(269, "derecha")]
	[InlineData(320, "arriba_derecha")]
	public void TheRivalReadsItsHeadingFromItsTurn(float turn, string heading)
	{
		using Game game = Map();
		Mov_volantin kite = Fly(2, -6, 30, 20);
		kite.transform.eulerAngles = new Vector3(90, 0, 0);
		// The turn is about the kite's own y axis, applied after the 90 degree tilt.
		kite.transform.Rotate(0, turn, 0);
		var ai = kite.GetComponent<Artificial_inteligence>();
		ai.detect();
		// Exactly one heading flag may be true after detect.
		Assert.Equal(new[] { heading }, Headings.Where(h => (bool)typeof(Artificial_inteligence).GetField(h, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ai)));
	}

	[Theory]
	[InlineData(10, 0.5f, "out")]     // behind its handler: lets out line
	[InlineData(10, 5, "up")]         // low and heading up: climbs
	[InlineData(30, 800, "cut")]      // too far from its handler: its string is cut
	public void TheRivalsOwnRulesComeBeforeTheChase(float y, float z, string outcome)
	{
		using Game game = Map();
		// Only the up case flies letting out line; the others pull.
		Mov_volantin kite = Fly(2, -6, y, z, 0, outcome == "up" ? 1 : 0);
		kite.transform.eulerAngles = new Vector3(90, 0, 0);
		kite.GetComponent<Artificial_inteligence>().detect();
		// A cut is checked first, so a cut kite reports cut whatever its buttons.
		Assert.Equal(outcome, kite.cortado ? "cut" : kite.BtnElevando ? "up" : kite.BtnAlargando ? "out" : "none");
	}

	[Theory]
	[InlineData(5, "P1")]       // P1 is nearest and flies
	[InlineData(6, "null")]     // P1 and P5 are as near: no rival
	[InlineData(7, "null")]     // P5 is nearest but still: no rival
	public void TheBackupRivalGoesAfterTheStrictlyNearestFlyingKite(float x, string rival)
	{
		using Game game = Map("mapa2");
		Fly(1, 0, 3, 1);
		Fly(3, x, 3, 10);
		var ai = Game.Get<Artificial_inteligence_respaldo>("P3_volantin");
		ai.detect();
		// With x at 6 the player and kite 5 are equally near, so no rival is picked.
		Assert.Equal(rival, ai.Enemy_Detect);
	}
}
