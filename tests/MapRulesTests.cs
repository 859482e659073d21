using System.Linq;
using UnityEngine;
using Xunit;
using static MapTests;

/// <summary>The rules the map jobs rest on: the kite's branches, the pickers, practice, pause and swipes.</summary>
public class MapRulesTests
{
	[Fact]
	public void LaunchCarriesTheKiteOutAndUpThenItDriftsAtItsDepth()
	{
		using var game = new Game("mapa");
		// The launch is still running at 0.6 s, with BtnComienzo set, and the kite is already more
		// than 8 units out.
		game.Do("send Hilo1 OnClick", "send volantin_1c OnClick", "wait 0.6");
		Mov_volantin kite = Kite(1);
		Assert.True(kite.BtnComienzo);
		Assert.True(At("P1_volantin").z > 8);

		// One more second passes the end of the launch, and the kite then rests at the kite's
		// radius from P1_camera, measured to lastPosition.
		game.Do("wait 1");
		Vector3 launched = At("P1_volantin");
		Assert.False(kite.BtnComienzo);
		Assert.InRange(launched.y, 10, 11);
		Assert.Equal(Vector3.Distance(At("P1_camera"), kite.lastPosition), kite.radius, 3);

		game.Do("wait 1");
		// While it drifts over the next second, z holds to two decimals but the position still
		// changes.
		Assert.Equal(launched.z, At("P1_volantin").z, 2);
		Assert.NotEqual(launched, At("P1_volantin"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PullingStopsOnceTheKiteIsBehindItsCamera()
	{
		using var game = Flying(practice: 1);
		game.Do("send Jugar OnClick");
		// The kite is placed at z -1, behind P1_camera as the test name has it, so holding Elevar
		// for half a second must neither start a pull nor move the kite by 0.05.
		GameObject.Find("P1_volantin").transform.position = new Vector3(0, 10, -1);
		game.Do("send Elevar OnPress true", "wait 0.5");
		Assert.False(Kite(1).BtnElevando);
		Assert.True(Vector3.Distance(new Vector3(0, 10, -1), At("P1_volantin")) < 0.05f);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(10, true)]
	[InlineData(40, false)]
	public void PullingTiltsTheKiteOnlyWhileItsOwnColliderIsOutsideTheRadius(float ahead, bool inside)
	{
		using var game = Flying(practice: 1);
		game.Do("send Jugar OnClick");
		// With the radius between 20 and 30, ahead 10 puts the kite inside it and ahead 40 puts it
		// outside.
		Assert.InRange(Kite(1).radius, 20, 30);
		GameObject.Find("P1_volantin").transform.position = new Vector3(0, 12, ahead);
		GameObject.Find("P2_volantin").transform.position = new Vector3(0, 3, 2);
		Quaternion before = Kite(1).transform.rotation;

		game.Do("send Elevar OnPress true");
		Assert.Equal(inside, Kite(1).Vol_in_ratio);
		// Inside the radius one press leaves the rotation alone, and outside it tilts the kite by
		// 0.4 degrees.
		Assert.Equal(inside ? 0 : 0.4f, Quaternion.Angle(before, Kite(1).transform.rotation), 2);
	}

	[Fact]
	public void KitePickerLightsUnlockedKitesAndDarkOnesDoNothing()
	{
		using var game = new Game("mapa");
		game.Do("send Hilo1 OnClick", "wait 0.02");
		PlayerPrefs.SetInt("Volantin3", 0);
		game.Do("wait 0.02");
		UITexture lit = Game.Get<UITexture>("volantin_3c"), dark = Game.Get<UITexture>("volantin_4c");
		Assert.Equal(("avispas", Color.white, 2), (lit.mainTexture.name, lit.color, Game.Get<Botton_Volantines>("volantin_3c").Valor));
		Assert.Equal(("escorpiones", Color.black, 99), (dark.mainTexture.name, dark.color, Game.Get<Botton_Volantines>("volantin_4c").Valor));

		// The 5 acts as a marker: clicking the dark kite must leave it unchanged, keep the picker
		// open and leave kite 1 unlaunched.
		PlayerPrefs.SetInt("Volantin_Jugando", 5);
		game.Do("send volantin_4c OnClick", "wait 0.2");
		Assert.Equal(5, PlayerPrefs.GetInt("Volantin_Jugando"));
		Assert.True(Active("Elegir Volantin"));
		Assert.True(Kite(1).quieto);
	}

	[Fact]
	public void InPracticeRivalsAreMovedOntoTheirCamerasInsteadOfLaunched()
	{
		using var game = Flying(practice: 1);
		game.Do("send Jugar OnClick", "wait 1");
		// Range(2, 9) yields players 2 to 10, and each of these rivals sits still, exactly on its
		// own camera.
		Assert.All(Enumerable.Range(2, 9), n =>
		{
			Assert.True(Kite(n).quieto);
			Assert.Equal(At("P" + n + "_camera"), At("P" + n + "_volantin"));
		});
		Assert.False(Kite(1).quieto);
	}

	[Theory]
	[InlineData(0, "Tutorial EN", "Line")]
	[InlineData(1, "Tutorial ES", "Hilo")]
	[InlineData(2, "Tutorial PR", "Linha")]
	public void InPracticeTheTutorialShowsInTheSavedLanguage(int language, string tutorial, string line)
	{
		using var game = new Game("mapa", () => { PlayerPrefs.SetInt("Practice", 1); PlayerPrefs.SetInt("Languaje", language); });
		game.Do("wait 0.1");
		// Exactly one of the three tutorials is active, the one matching Languaje 0, 1 or 2 in
		// that order.
		Assert.Equal(new[] { tutorial }, new[] { "Tutorial EN", "Tutorial ES", "Tutorial PR" }.Where(Active));
		Assert.True(Active("Tuto Elevar") && Active("Tuto Zoom"));
		Assert.Equal(line, Game.Get<UILabel>("Label Hilo").text);
	}

	[Fact]
	public void PauseStopsTheKitesAndHidesTheViewsASecondPressResumes()
	{
		using var game = Flying(practice: 1);
		// Zoom and Elevar are both on before the pause, so the asserts show that pausing hides an
		// open zoom view and cancels a held pull.
		game.Do("send Jugar OnClick", "send +Zoom OnClick", "send Elevar OnPress true", "wait 0.2", "send Pause OnClick", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		Assert.False(Active("CamVo") || Active("Zoom") || Active("Controles"));
		Vector3 paused = At("P1_volantin");
		game.Do("wait 1");
		Assert.True(Vector3.Distance(paused, At("P1_volantin")) < 0.01f);
		Assert.False(Kite(1).BtnElevando);

		// Resuming restores CamVo and Controles but not Zoom, and the earlier press is gone, so a
		// fresh Elevar press is needed to move the kite.
		game.Do("send Pause OnClick");
		Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
		Assert.True(Active("CamVo") && Active("Controles") && !Active("Zoom"));
		game.Do("send Elevar OnPress true", "wait 0.5");
		Assert.True(Vector3.Distance(paused, At("P1_volantin")) > 1);
	}

	[Theory]
	[InlineData("100", "300", 0, true, false)]
	[InlineData("300", "100", 0, false, true)]
	[InlineData("100", "300", 0.6f, false, false)]
	public void QuickSwipesUpLetOutAndDownPullForHalfASecond(string from, string to, float pause, bool alargue, bool elevar)
	{
		using var game = new Game("mapa", () => PlayerPrefs.SetInt("SwipeController", 1));
		// Y rises from 100 to 300 for an up swipe and falls for a down one, and a 0.6 s hold
		// between the touches is too slow to start either. The Elevar button stays hidden under
		// the swipe scheme.
		game.Do("wait 0.1", $"touch Began 400 {from}", $"wait {pause}", $"touch Ended 400 {to}");
		Assert.False(Active("Elevar"));
		Assert.Equal((alargue, elevar), (Kite(1).BtnAlargando, Kite(1).BtnElevando));
		game.Do("wait 0.5");
		Assert.Equal((false, false), (Kite(1).BtnAlargando, Kite(1).BtnElevando));
	}
}
