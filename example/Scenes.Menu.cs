/*
 * Builds the main menu and the game-over scene in code for Scenes.Build, each object made with Obj
 * and each component added and given its inspector values through Add. Menu makes the camera rig,
 * the intro, the main buttons, the language labels, the controller window, the play panel, the
 * missions and the shop, in that order. Objects that show only later (the play button, the
 * controller window, the no-kites message, the loading panel) are made inactive right after they
 * are built. Labels made along the way are kept in locals so that Languaje can be given them.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// The main menu: one 3D NGUI root whose panels the menu camera moves between. The root with the
	/// save data and the line and kite tables comes first, so their Start runs before the scripts
	/// that read them.
	/// </summary>
	static void Menu()
	{
		GameObject root = Obj("UI Root (3D)");
		root.Add<DatosVolantines>();
		root.Add<hilos>();
		root.Add<volantines>();

		GameObject rig = Obj("move_cam", root);
		// The camera is a child of move_cam, 10 units back on z, so moving the rig moves the view
		// with it.
		GameObject camera = Obj("Main Camera", rig, 0, 0, -10);
		// Tagged MainCamera, the tag Unity's Camera.main looks for.
		camera.tag = "MainCamera";
		camera.Add<Camera>();
		camera.Add<AudioSource>(a => a.clip = new AudioClip { name = "menu" });
		Obj("CamaraMenu", root).Add<move_camera_menu>();

		// Intro, language and main menu.
		GameObject intro = Obj("Intro", root);
		GameObject play = Obj("Boton", intro);
		UILabel playLabel = play.Add<UILabel>(l => l.text = "Play");
		play.SetActive(false);
		GameObject loading = Obj("Loading", intro);
		UILabel loadingLabel = loading.Add<UILabel>(l => l.text = "Loading...");
		// Intro_info gets the hidden play button and the loading object; what it does with them is
		// up to that script.
		intro.Add<Intro_info>(i => { i.Boton = play; i.Loading = loading; });

		GameObject salir = Obj("Salir", root);
		salir.Add<ButtonMenu>(b => b.Accion = "salir");
		UILabel exitLabel = salir.Add<UILabel>(l => l.text = "Exit");
		Obj("Multiplayer", root).Add<ButtonMenu>(b => b.Accion = "Multiplayer");
		GameObject webButton = Obj("Web", root);
		webButton.Add<web>();
		UILabel downloadLabel = webButton.Add<UILabel>(l => l.text = "Download Now");
		Obj("Reset", root).Add<reset>();

		GameObject best = Obj("HighScore", root);
		UILabel bestLabel = Obj("Best Score", best).Add<UILabel>(l => l.text = "High Score");
		best.Add<highScore>(h => h.ScoreNum = Obj("Score", best).Add<UILabel>());
		GameObject scoreText = Obj("ScoreText", root);
		scoreText.Add<New_GetScore>(s => s.Num = scoreText.Add<Text>());

		GameObject languages = Obj("PrincipalMenu", root);
		// Every label Languaje must translate is passed to it here, so a new translatable label
		// has to be added both above and in this list.
		Obj("Idioma", root).Add<Languaje>(l =>
		{
			l.PrincipalMenu = languages;
			l.PlayGame = playLabel; l.ExitGame = exitLabel; l.AD_Download = downloadLabel;
			l.HighScore = bestLabel; l.Loading = loadingLabel;
		});
		// One button a language, each given its own code: EN, ES or PR.
		foreach (string code in new[] { "EN", "ES", "PR" })
			Obj(code, root).Add<Change_Idioma>(c => c.ChangeTo = code);

		GameObject controller = Obj("Controller", root);
		GameObject window = Obj("ControllerW", controller);
		window.SetActive(false);
		controller.Add<MenuController>(m => m.ControllerW = window);
		Obj("Controles", root).Add<Menu_ChangeController>();

		GameObject jugar = Obj("Jugar", root);
		GameObject noKites = Obj("Mensaje_sinVolantines", jugar);
		noKites.Add<UILabel>(l => l.text = "No kites left");
		noKites.SetActive(false);
		GameObject loadingPanel = Obj("Panel_Loading", jugar);
		loadingPanel.SetActive(false);
		jugar.Add<jugar_boton>(j => { j.Mensaje_sinVolantines = noKites; j.Panel_Loading = loadingPanel; });
		Obj("Mapa1", root).Add<LoadingMap>();
		Obj("Mapa2", root).Add<LoadingMap2>();
		Obj("Mapas", root).Add<New_ButtonsFuncs>();

		GameObject volume = Obj("Volumen", root);
		volume.Add<UISlider>(s => s.value = 1);
		volume.Add<ControlVolume>();

		// Missions: a group a map, each mission a button with its sprite.
		GameObject missions = Obj("Panel - Misiones", root);
		// Each map's missions run from its entry up to the next one: map 1 gets 1 to 5, map 2 gets
		// 6 to 10, map 3 gets 11 to 15, map 4 gets 16 to 18. The last entry, 19, only closes map
		// 4.
		int[] firstOfMap = { 1, 6, 11, 16, 19 };
		for (int map = 1; map <= 4; map++)
		{
			int m = map;
			GameObject group = Obj("Misiones Mapa" + map, missions);
			group.Add<Botones_Mision>(b => b.mapa = m);
			for (int n = firstOfMap[map - 1]; n < firstOfMap[map]; n++)
			{
				GameObject button = Obj("Mision" + n, group);
				// The action is the button's own name, for example "Mision7", read when Add runs
				// the setter.
				button.Add<Botones_Ingame>(b => b.Accion = button.name);
				// Every mission sprite starts as "Locked".
				Obj("UISlicedSprite" + n, button).Add<UISprite>(s => s.spriteName = "Locked");
			}
		}
		GameObject briefing = Obj("Mision Datos", missions);
		Obj("Texture_map", briefing).Add<UITexture>();
		foreach (string label in new[] { "dinero cantidad", "Hilo tipo", "volantines tipo", "mision cantidad", "Time cantidad" })
			Obj("UILabel - " + label, briefing).Add<UILabel>();
		briefing.Add<Mision_datos>(d =>
		{
			d.Map1 = new Texture2D(8, 8) { name = "map1" };
			d.Map2 = new Texture2D(8, 8) { name = "map2" };
			d.Map3 = new Texture2D(8, 8) { name = "map3" };
			d.Map4 = new Texture2D(8, 8) { name = "map4" };
		});

		// The shop: lines and kites to pick, their details, the buy button.
		GameObject shop = Obj("Panel - Shop", root);
		shop.Add<shop_datos>();
		Obj("Shop", shop).Add<Shop>();
		for (int i = 0; i < 4; i++)
		{
			GameObject line = Obj("Hilo" + (i + 1), shop);
			line.Add<UILabel>();
			int v = i;
			// Valor counts from 0 while the object names count from 1: "Hilo1" has Valor 0.
			line.Add<Shop_Articulo>(a => { a.Tipo = "hilo"; a.Valor = v; });
		}
		for (int i = 0; i < 8; i++)
		{
			GameObject kite = Obj("volantin_" + (i + 1), shop);
			kite.Add<UITexture>();
			int v = i;
			kite.Add<Shop_Articulo>(a => { a.Tipo = "volantin"; a.Valor = v; });
		}
		foreach (string label in new[] { "nhombre hilo", "nombre data", "tipo data", "hp data", "valor data",
			"dinero cantidad shop", "Hilo tipo shop", "volantines tipo shop" })
			Obj("UILabel - " + label, shop).Add<UILabel>();
		Obj("Mensaje_final", shop).Add<UILabel>();
		Obj("Button comprar ar", shop).Add<Shop_comprar>();
	}

	/// <summary>The game-over screen: IMGUI buttons to play the map again or go back to the menu.</summary>
	static void GameOver()
	{
		// Add returns the Camera, so its gameObject is the object that gets the tag.
		Obj("Main Camera").Add<Camera>().gameObject.tag = "MainCamera";
		Obj("GameOver").Add<gameover>();
	}
}
