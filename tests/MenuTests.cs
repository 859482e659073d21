/*
 * Runs the menu and game-over scenes through the same Game harness. Tests seed PlayerPrefs before
 * start and check what the menu writes back: first-run seeding, missions, shop purchases, language
 * and scene loads. Buttons are driven with send commands and the game-over screen with mouse
 * clicks. Text reads NGUI labels from all objects, active or not. Several actions take effect only
 * about a second after the click, so those tests check both before and after that point.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu scene and the game-over screen.</summary>
public class MenuTests
{
	/// <summary>
	/// First throws if no object has the name.
	/// </summary>
	static string Text(string name) => Engine.AllObjects.First(g => g.name == name).GetComponent<UILabel>().text;
	static bool Active(string name) => GameObject.Find(name) != null;

	[Fact]
	public void IntroShowsPlayButtonAndHidesLoadingAfterFourSeconds()
	{
		using var game = new Game("menu");
		// The play button replaces the loading indicator between 3.9 and 4.1 s after the scene
		// starts.
		game.Do("wait 3.9");
		Assert.False(Active("Boton"));
		Assert.True(Active("Loading"));
		game.Do("wait 0.2");
		Assert.True(Active("Boton"));
		Assert.False(Active("Loading"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SaveDataIsSeededOnFirstRunAndKeptOnDiskForTheNext()
	{
		using var game = new Game("menu");
		game.Do("wait 0.1");
		// A fresh prefs store gets Money 800, Vida 3, Volantin0 3 and Total_Mission 1 on the first
		// start.
		Assert.Equal((800, 3, 3, 1),
			(PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Vida"), PlayerPrefs.GetInt("Volantin0"), PlayerPrefs.GetInt("Total_Mission")));
		// Buying volantin_4 costs 3 and adds one Vida and one Volantin3.
		game.Do("send volantin_4 OnClick", "send Button comprar ar OnClick");
		PlayerPrefs.Save();

		// Saving, restarting on the same prefs file and reloading the menu checks that the
		// purchase survives and that seeding does not run again, since Money stays 797.
		Program.Start(game.PrefsFile);
		Engine.LoadScene("menu");
		game.Do("wait 0.1");
		Assert.Equal((797, 4, 1), (PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Vida"), PlayerPrefs.GetInt("Volantin3")));
	}

	[Theory]
	[InlineData(0, 7, 800, 3, 1)]
	[InlineData(1, 7, 50, 0, 7)]
	[InlineData(1, 0, 50, 0, 1)]
	public void FirstRunSeedsOnceLaterStartsOnlyResetMissionData(int firstOpen, int total, int money, int lives, int totalAfter)
	{
		using var game = new Game("menu", () =>
		{
			PlayerPrefs.SetInt("FirstOpen", firstOpen);
			PlayerPrefs.SetInt("Total_Mission", total);
			PlayerPrefs.SetInt("Money", 50);
			PlayerPrefs.SetInt("Mision3_meta", 1);
			PlayerPrefs.SetInt("Pause", 1);
		});
		game.Do("wait 0.1");
		Assert.Equal((money, lives, totalAfter),
			(PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Vida"), PlayerPrefs.GetInt("Total_Mission")));
		// In every row Mision3_meta is reset to 25, Pause to 0, and FirstOpen ends at 1.
		Assert.Equal((25, 0, 1), (PlayerPrefs.GetInt("Mision3_meta"), PlayerPrefs.GetInt("Pause"), PlayerPrefs.GetInt("FirstOpen")));
	}

	[Fact]
	public void LanguageButtonsRelabelTheMenuAndSaveBothLanguageKeys()
	{
		using var game = new Game("menu");
		// Mision1 opens its briefing, which hides PrincipalMenu; its goal label also follows the
		// chosen language.
		game.Do("wait 0.1", "send Idioma ChangeEsp", "send ES OnClick", "send Mision1 OnClick");
		Assert.Equal(new[] { "Jugar", "Salir", "Descargar Ahora", "Mejor Puntuacion", "Cargando..." },
			new[] { Text("Boton"), Text("Salir"), Text("Web"), Text("Best Score"), Text("Loading") });
		Assert.False(Active("PrincipalMenu"));
		// Both the Languaje int and the Languages string are expected to be saved.
		Assert.Equal((1, "ES"), (PlayerPrefs.GetInt("Languaje"), PlayerPrefs.GetString("Languages")));
		Assert.Equal("Cortar 5 Volantines.", Text("UILabel - mision cantidad"));
	}

	[Fact]
	public void ControllerWindowShowsOnFirstRunOnlyAndSchemeIsSaved()
	{
		using var game = new Game("menu");
		game.Do("wait 0.1");
		Assert.True(Active("ControllerW"));
		// On the second load in the same run the window stays hidden.
		Engine.LoadScene("menu");
		game.Do("wait 0.1", "send Controles ChangeSwiped 1");
		Assert.False(Active("ControllerW"));
		Assert.Equal(1, PlayerPrefs.GetInt("SwipeController"));
	}

	[Fact]
	public void BestScoreIsShownInBothLabels()
	{
		using var game = new Game("menu", () => PlayerPrefs.SetInt("highscore", 42));
		game.Do("wait 0.1");
		Assert.Equal("42", Text("Score"));
		Assert.Equal("42", Game.Get<Text>("ScoreText").text);
	}

	[Theory]
	[InlineData("send Salir OnClick", 0, "Application.Quit()", "FirstOpen", 1)]
	[InlineData("send Reset OnClick", 0, "Application.Quit()", "FirstOpen", 0)]
	[InlineData("send Multiplayer OnClick", 0, "Loaded scene 'map_multiplayer'", "Practice", 1)]
	[InlineData("send Web OnClick", 0, "Application.OpenURL: http://www.google.cl", "Practice", 1)]
	[InlineData("send Mapa1 OnClick", 1, "Loaded scene 'mapa'", "Practice", 0)]
	[InlineData("send Mapa2 OnClick", 1, "Loaded scene 'mapa2'", "Practice", 0)]
	[InlineData("send Mapas Click_Map 2", 0, "Loaded scene 'mapa'", "nMap", 2)]
	public void MenuButtons(string click, int delay, string printed, string key, int saved)
	{
		using var game = new Game("menu", () => PlayerPrefs.SetInt("Practice", 1));
		game.Do("wait 0.1", click, "wait 0.9");
		// delay 0 means the output appears within the 0.9 s wait. delay 1 means it appears only in
		// the next 0.1 s, so those actions fire about a second after the click.
		Assert.Equal(delay == 0, game.Printed.Contains(printed));
		game.Do("wait 0.1");
		Assert.Contains(printed, game.Printed);
		Assert.Equal(saved, PlayerPrefs.GetInt(key));
	}

	[Theory]
	[InlineData(0, true, false)]
	[InlineData(1, false, true)]
	public void PlayNeedsALife(int lives, bool message, bool loads)
	{
		using var game = new Game("menu", () => { PlayerPrefs.SetInt("FirstOpen", 1); PlayerPrefs.SetInt("Vida", lives); });
		// With 0 lives the no-kites message shows and no map loads. With 1 life the map loads
		// after the same one-second delay.
		game.Do("wait 0.1", "send Jugar LoadMap", "wait 0.9");
		Assert.Equal(message, Active("Mensaje_sinVolantines"));
		Assert.DoesNotContain("'mapa'", game.Printed);
		game.Do("wait 0.1");
		Assert.Equal(loads, game.Printed.Contains("Loaded scene 'mapa'"));
	}

	[Theory]
	[InlineData(200, "'mapa'")]
	[InlineData(400, "'menu'")]
	public void GameOverButtonsLoadMapOrMenu(int y, string scene)
	{
		using var game = new Game("gameover");
		// The GUI y is turned into mouse y as 600 - y: y 200 clicks at 400 and loads mapa, y 400
		// clicks at 200 and loads menu.
		game.Do("wait 0.1", $"mouse 400 {600 - y} down", $"mouse 400 {600 - y} up");
		Assert.Contains("Loaded scene " + scene, game.Printed);
	}

	[Fact]
	public void VolumeSliderSetsTheMainCameraVolume()
	{
		using var game = new Game("menu");
		game.Do("wait 0.1", "send Volumen OnSliderChange 0.3");
		Assert.Equal(0.3f, Camera.main.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void MenuCameraMovesUpBackAndRightStepByStep()
	{
		using var game = new Game("menu");
		// set writes Mover on move_camera_menu. Value 1 lifts the camera to y 30 within 0.5 s;
		// after 0 it is expected at 32, and 2 brings it to y 0 and x 80.
		game.Do("set CamaraMenu move_camera_menu Mover 1", "wait 0.5");
		Transform cam = GameObject.Find("move_cam").transform;
		Assert.Equal(30f, cam.position.y);
		game.Do("wait 1", "set CamaraMenu move_camera_menu Mover 0", "wait 0.1");
		Assert.Equal(32f, cam.position.y);
		game.Do("wait 1", "set CamaraMenu move_camera_menu Mover 2", "wait 1");
		Assert.Equal((0f, 80f), (cam.position.y, cam.position.x));
	}

	[Fact]
	public void MissionButtonStoresGoalAndTimeForTheBriefing()
	{
		using var game = new Game("menu", () => { PlayerPrefs.SetInt("FirstOpen", 1); PlayerPrefs.SetInt("Total_Mission", 3); });
		game.Do("wait 0.1", "send Mision3 OnClick");
		// Mission 3 stores its number, goal 25 and time 600, which the briefing labels then show.
		Assert.Equal((3, 25, 600),
			(PlayerPrefs.GetInt("Num Mision"), PlayerPrefs.GetInt("Mision Meta"), PlayerPrefs.GetInt("Mision Time")));
		Assert.Equal(("Cut 25 Kites.", "600 Seconds."), (Text("UILabel - mision cantidad"), Text("UILabel - Time cantidad")));
		Assert.Equal(("map1", "$0", "Alfiles Alargue", "0"), (Game.Get<UITexture>("Texture_map").mainTexture.name,
			Text("UILabel - dinero cantidad"), Text("UILabel - Hilo tipo"), Text("UILabel - volantines tipo")));
		// Raising Total_Mission to 18 and switching to PR opens mission 7, whose briefing uses
		// map2 and the PR texts.
		PlayerPrefs.SetInt("Total_Mission", 18);
		Engine.LoadScene("menu");
		game.Do("wait 0.1", "send PR OnClick", "send Mision7 OnClick");
		Assert.Equal(("map2", "Corte 60 Pipas.", "1000 Segundos."), (Game.Get<UITexture>("Texture_map").mainTexture.name,
			Text("UILabel - mision cantidad"), Text("UILabel - Time cantidad")));
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(5, 5)]
	[InlineData(17, 17)]
	[InlineData(18, 18)]
	public void MissionsAreOpenUpToTotalMission(int total, int lastOpen)
	{
		using var game = new Game("menu", () => { PlayerPrefs.SetInt("FirstOpen", 1); PlayerPrefs.SetInt("Total_Mission", total); });
		game.Do("wait 0.1");
		for (int n = 1; n <= 18; n++)
		{
			UISprite sprite = Game.Get<UISprite>("UISlicedSprite" + n);
			Assert.Equal(n <= lastOpen ? ("Button", Color.green) : ("Locked", Color.white), (sprite.spriteName, sprite.color));
			Assert.Equal(n <= lastOpen, Game.Get<Botones_Ingame>("Mision" + n).enabled);
		}
	}

	[Fact]
	public void ShopListsItemsShowsDetailsAndFollowsPurchases()
	{
		using var game = new Game("menu");
		game.Do("wait 0.1");
		// Shop labels join an item's two words with a newline.
		Assert.Equal(("Alfiles\nAlargue", "Delfines\nCorte"), (Text("Hilo1"), Text("Hilo4")));
		Assert.Equal(("alfiles", "rabiola_mix"),
			(Game.Get<UITexture>("volantin_1").mainTexture.name, Game.Get<UITexture>("volantin_8").mainTexture.name));
		game.Do("send Hilo3 OnClick");
		// Hilo3 shows hp 8 HP and price $1000; volantin_4 shows - for hp and price $3.
		Assert.Equal(new[] { "Delfines Alargue", "Delfines", "Alargue", "8 HP", "$1000" }, new[] { Text("UILabel - nhombre hilo"),
			Text("UILabel - nombre data"), Text("UILabel - tipo data"), Text("UILabel - hp data"), Text("UILabel - valor data") });
		game.Do("send volantin_4 OnClick");
		Assert.Equal(new[] { "Escorpiones", "-", "$3" },
			new[] { Text("UILabel - nhombre hilo"), Text("UILabel - hp data"), Text("UILabel - valor data") });
		game.Do("send Button comprar ar OnClick");
		Assert.Equal(new[] { "$797", "Alfiles Alargue", "4" }, new[] { Text("UILabel - dinero cantidad shop"),
			Text("UILabel - Hilo tipo shop"), Text("UILabel - volantines tipo shop") });
	}

	[Theory]
	[InlineData("Hilo3", 2, 1500, "ES", "Ya compraste\neste hilo!", 1500, 2, 1)]
	[InlineData("Hilo3", 0, 800, "EN", "Error, does not\nhave enough money!", 800, 0, 1)]
	[InlineData("Hilo3", 0, 1500, "PR", "Item comprado com\nsucesso", 500, 2, 1)]
	[InlineData("volantin_4", 0, 2, "PR", "Erro, não tem\ndinheiro suficiente!", 2, 0, 1)]
	[InlineData("volantin_4", 0, 10, "ES", "Articulo comprado\ncon éxito!", 7, 0, 2)]
	public void BuyingTakesThePriceOnlyWhenAffordableAndNotOwned(string item, int line, int money, string language, string message,
		int moneyAfter, int lineAfter, int lives)
	{
		using var game = new Game("menu", () =>
		{
			PlayerPrefs.SetInt("FirstOpen", 1);
			PlayerPrefs.SetInt("Vida", 1);
			PlayerPrefs.SetInt("Hilo", line);
			PlayerPrefs.SetInt("Money", money);
			PlayerPrefs.SetString("Languages", language);
		});
		game.Do("wait 0.1", $"send {item} OnClick", "send Button comprar ar OnClick");
		// The message is green only when money went down, so the owned-line row is red even with
		// enough money.
		Assert.Equal((message, moneyAfter < money ? Color.green : Color.red), (Text("Mensaje_final"), Game.Get<UILabel>("Mensaje_final").color));
		// A kite buy adds a Vida and a Volantin3, so Volantin3 stays at Vida minus one. A line buy
		// changes only Hilo and money.
		Assert.Equal((moneyAfter, lineAfter, lives, lives - 1),
			(PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Hilo"), PlayerPrefs.GetInt("Vida"), PlayerPrefs.GetInt("Volantin3")));
	}
}
