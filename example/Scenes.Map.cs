using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The players' x along the field: the player in the middle, the rivals 6 apart on both sides.</summary>
	static readonly float[] PlayerX = { 0, -6, 6, -12, 12, -18, 18, -24, 24, -30 };

	/// <summary>
	/// A map scene; number 1 is "mapa", 2 to 4 are "mapa2" to "mapa4". Ten players stand along x,
	/// each with a camera 2 up and a kite just in front of it; kites fly towards +z. The kite's
	/// position marker and end object are its children, so the let-out, climb and low-height rules
	/// of Mov_volantin follow the kite. The rivals use the backup AI in "mapa2", and "mapa4" has the
	/// IMGUI controls in place of the NGUI play buttons and swipes.
	/// </summary>
	static void Map(int number)
	{
		bool imgui = number == 4, respaldo = number == 2;

		// The data roots first, so their Start runs before the scripts that read them.
		GameObject ui = Obj("UI Root");
		ui.Add<volantines>();
		ui.Add<hilos>();
		ui.Add<DatosVolantines>();
		Cameras_Disabled cameras = ui.Add<Cameras_Disabled>();
		GameObject logicObject = Obj("Logic");
		logic game = logicObject.Add<logic>();
		logicObject.Add<IAlist>();
		LineLineIntersection strings = logicObject.Add<LineLineIntersection>();

		// The NGUI camera and the pickers: line first, then kite.
		Camera uiCamera = Obj("UI Camera", ui).Add<Camera>(c => { c.orthographic = true; c.orthographicSize = 1; });
		GameObject tutorial = Obj("Tutorial", ui);
		GameObject tutoEN = Obj("Tutorial EN", tutorial);
		GameObject tutoES = Obj("Tutorial ES", tutorial);
		GameObject tutoPR = Obj("Tutorial PR", tutorial);
		tutoES.SetActive(false);
		tutoPR.SetActive(false);
		GameObject[] tips = { tutorial, Obj("Tuto Elevar", ui), Obj("Tuto Alargue", ui), Obj("Tuto Zoom", ui) };

		GameObject linePicker = Obj("Elegir Hilo", ui);
		UILabel lineLabel = Obj("Label Hilo", linePicker).Add<UILabel>(l => l.text = "Line");
		GameObject kitePicker = Obj("Elegir Volantin", ui);
		for (int i = 1; i <= 4; i++)
		{
			int v = i - 1;
			Obj("Hilo" + i, linePicker).Add<Button_Hilos>(b => { b.Valor = v; b.ChooseHilos = linePicker; b.ChooseVolantines = kitePicker; b.Tutorial = tutorial; });
		}
		var kiteButtons = new Botton_Volantines[8];
		for (int i = 0; i < 8; i++)
		{
			GameObject kite = Obj("volantin_" + (i + 1) + "c", kitePicker);
			kite.Add<UITexture>();
			kiteButtons[i] = kite.Add<Botton_Volantines>(b => { b.ChooseVolantines = kitePicker; b.Cameras = cameras; });
		}
		kitePicker.Add<ElegirVolantin>(e =>
		{
			e.Botton1 = kiteButtons[0]; e.Botton2 = kiteButtons[1]; e.Botton3 = kiteButtons[2]; e.Botton4 = kiteButtons[3];
			e.Botton5 = kiteButtons[4]; e.Botton6 = kiteButtons[5]; e.Botton7 = kiteButtons[6]; e.Botton8 = kiteButtons[7];
		});
		kitePicker.SetActive(false);
		GameObject waiting = Obj("Esperando", ui);
		waiting.Add<UILabel>(l => l.text = "...");
		waiting.SetActive(false);

		// The play view, the zoom view and the minimap, switched by Cameras_Disabled and the buttons.
		GameObject camVo = Obj("CamVo", null, 0, 5, -5);
		camVo.Add<Camera>();
		GameObject zoomCamera = Obj("Zoom", null, 0, 1.5f, 0);
		zoomCamera.Add<Camera>(c => c.fieldOfView = 46.2f);
		zoomCamera.Add<zoom>();
		cameras.Zoom = zoomCamera;
		cameras.CamVo = camVo;
		camVo.SetActive(false);

		// The players: a camera where the player stands, the kite in front of it with its string,
		// trail, body, sound and collider, its position marker and its end as children.
		AudioSource lost = Obj("Comision Perdida", logicObject).Add<AudioSource>(a => { a.enabled = false; a.clip = new AudioClip { name = "perdida" }; });
		var kites = new GameObject[10];
		var handlers = new GameObject[10];
		for (int n = 1; n <= 10; n++)
		{
			float x = PlayerX[n - 1];
			GameObject player = Obj("P" + n, null, x, 0, 0);
			GameObject camera = Obj("P" + n + "_camera", player, x, 2, 0);
			handlers[n - 1] = camera;
			if (n == 1)
			{
				camera.tag = "MainCamera";
				camera.Add<Camera>();
			}
			camera.Add<LineRenderer>(l => { l.enabled = false; l.SetWidth(0.02f, 0.02f); });
			if (n == 1) camera.Add<AudioSource>(a => { a.enabled = false; a.clip = new AudioClip { name = "corte" }; });

			GameObject kite = Obj("P" + n + "_volantin", player, x, 3, 1);
			kites[n - 1] = kite;
			kite.tag = "Volantin" + n;
			kite.layer = LayerMask.NameToLayer("Volantin");
			kite.Add<MeshRenderer>();
			Vector3 start = new Vector3(x, 0, 0);
			kite.Add<LineRenderer>(l => { l.enabled = n != 1; l.SetPosition(0, start); l.SetPosition(1, kite.transform.position); l.SetWidth(0.02f, 0.02f); });
			kite.Add<TrailRenderer>(t => t.enabled = false);
			// No gravity: the scripts hold the kite's height. The drag keeps the script's forces
			// to a few units a second (a force F settles near F/60 at 60 frames a second).
			kite.Add<Rigidbody>(r => { r.useGravity = false; r.drag = 30; r.freezeRotation = true; });
			kite.Add<AudioSource>(a => { a.enabled = false; a.clip = new AudioClip { name = "carrete" }; });
			kite.Add<Collider>(c => c.size = new Vector3(1, 1, 0.2f));
			GameObject marker = Obj("P" + n + "_volantin_pos", kite, x, 3, 1);
			GameObject tail = Obj("P" + n + "_fin", kite, x, 3, 1);
			int id = n;
			kite.Add<Mov_volantin>(m =>
			{
				m.id = id; m.quieto = true; m.maxhp = 100;
				m.P1_cam = camera; m.P1_fin = tail; m.P1_pos = marker;
				m.ElegirVolantin = kitePicker; m.WaitVolantin = waiting; m.Comi_Perdida = lost;
				// Per frame: pulling in brings the kite 0.1 closer, letting out sinks it 0.05.
				m.speed = 40; m.velocidad_recoger = 0.1f; m.gravity = 0.05f;
			});
			if (n > 1 && respaldo) kite.Add<Artificial_inteligence_respaldo>(a => a.id = id);
			else if (n > 1) kite.Add<Artificial_inteligence>(a => a.id = id);
		}
		GameObject model = Obj("Model", kites[0].transform.parent.gameObject, 0, 1.5f, 0);
		model.Add<Animator>();
		model.Add<AnimationC>();
		strings.A1 = handlers[0]; strings.A2 = kites[0]; strings.B1 = handlers[1]; strings.B2 = kites[1];
		strings.C1 = handlers[2]; strings.C2 = kites[2]; strings.D1 = handlers[3]; strings.D2 = kites[3];
		strings.E1 = handlers[4]; strings.E2 = kites[4]; strings.F1 = handlers[5]; strings.F2 = kites[5];
		strings.G1 = handlers[6]; strings.G2 = kites[6]; strings.H1 = handlers[7]; strings.H2 = kites[7];
		strings.I1 = handlers[8]; strings.I2 = kites[8]; strings.J1 = handlers[9]; strings.J2 = kites[9];
		Mov_volantin player1 = kites[0].GetComponent<Mov_volantin>();

		// The cameras' scripts: the play view follows the player and watches the kite, the zoom view
		// looks at the kite, the player's view turns with a mouse drag, the minimap follows the kite.
		camVo.Add<Seguir>(s => s.target = handlers[0].transform);
		camVo.Add<DungeonCamera>(d => { d.target = kites[0]; d.activex = true; d.volantin = true; });
		zoomCamera.Add<DungeonCamera>(d => { d.target = kites[0]; d.activex = true; });
		handlers[0].Add<MouseLook>();
		handlers[0].Add<RadarArrows>(r => { r.arrow = new Texture2D(8, 8) { name = "arrow" }; });
		GameObject miniMap = Obj("MiniMap Camera", null, 0, 10, -20);
		miniMap.Add<Camera>(c => c.orthographic = true);
		miniMap.Add<minimap>(m => m.target = kites[0].transform);
		miniMap.Add<UIViewport>(v =>
		{
			v.sourceCamera = uiCamera;
			v.topLeft = Obj("MiniMap TopLeft", ui, 0.8f, 0.9f, 0).transform;
			v.bottomRight = Obj("MiniMap BottomRight", ui, 1.3f, 0.3f, 0).transform;
			v.fullSize = 40;
		});

		// The map's art, by the map picked in the menu.
		GameObject maps = Obj("Mapas");
		maps.Add<Map_Detect>(m => { m.Map01 = Obj("Map01", maps); m.Map02 = Obj("Map02", maps); });

		// The in-game controls: start, climb and let out (or swipes), pause and zoom.
		GameObject controls = Obj("Controles", ui);
		GameObject options = Obj("Opciones", ui);
		UILabel returnLabel = Obj("Label Volver", options).Add<UILabel>(l => l.text = "Return");
		Obj("Pause", options).Add<Botones_Ingame>(b => { b.Accion = "Pause"; b.Fin3 = controls; b.Cameras = cameras; });
		Obj("+Zoom", options).Add<Botones_Ingame>(b => { b.Accion = "+Zoom"; b.Fin3 = zoomCamera; });
		if (imgui) Obj("Botones IMGUI").Add<button>();
		else
		{
			Obj("Jugar", ui).Add<Botones_Ingame>(b => { b.Accion = "Jugar"; b.Fin3 = controls; });
			GameObject climb = Obj("Botones Elevar", controls);
			Obj("Elevar", climb).Add<Botones_Ingame>(b => b.Accion = "Elevar");
			GameObject letOut = Obj("Botones Alargue", controls);
			Obj("Alargue", letOut).Add<Botones_Ingame>(b => b.Accion = "Alargue");
			GameObject swipe = Obj("Swipe", ui);
			SwipeScript swipes = swipe.Add<SwipeScript>(s => { s.Player = player1; s.enabled = false; });
			swipe.Add<Detect_swipe>(d =>
			{
				d.Swipe = swipes; d.GUI_Buttons = climb; d.GUI_Buttons2 = letOut;
				d.IMG1 = Obj("IMG Botones", controls); d.IMG2 = Obj("IMG Swipe", controls);
			});
		}
		controls.SetActive(false);

		// The HUD (mission, battles won, hp, time, score panel).
		GameObject intro = Obj("Intro", ui);
		Obj("cortados Cantidad", intro).Add<UILabel>();
		Obj("Tiempo Cantidad", intro).Add<UILabel>();
		intro.Add<InfoMision>(i => i.op = "Intro");
		GameObject top = Obj("Superior", ui);
		Obj("Superior Cortados Palabra", top).Add<UILabel>();
		top.Add<InfoMision>(i => i.op = "Superior");
		GameObject hp = Obj("HP", ui);
		Obj("HP Barra", hp).Add<UISlider>(s => s.value = 1);
		Obj("HP Palabra", hp).Add<UILabel>();
		hp.Add<InfoMision>(i => i.op = "HP");
		UILabel clock = Obj("Tiempo", top).Add<UILabel>();
		logicObject.Add<time>(t => { t.Text = clock; t.active = true; });
		Obj("Score", ui).Add<score>(s =>
		{
			s.PointSkin = new GUISkin { name = "Puntos" };
			s.PointSkinShadow = new GUISkin { name = "Puntos Sombra" };
		});

		// The end screen: its sound, the score, restart, the maps and the menu.
		GameObject end = Obj("Fin", ui);
		end.Add<AudioSource>(a => a.enabled = false);
		UILabel points = Obj("Puntaje", end).Add<UILabel>(l => l.text = "0");
		GameObject restart = Obj("Reiniciar", end);
		restart.Add<Botones_Ingame>(b => b.Accion_Ingame = "Map" + number);
		UILabel restartLabel = Obj("Label Reiniciar", restart).Add<UILabel>(l => l.text = "Restart");
		for (int i = 1; i <= 4; i++)
		{
			string map = "Map" + i;
			Obj(map, end).Add<Botones_Ingame>(b => b.Accion_Ingame = map);
		}
		GameObject menu = Obj("Menu", end);
		menu.Add<Botones_Ingame>(b => b.Accion_Ingame = "Menu");
		UILabel mainMenuLabel = Obj("Label MainMenu", menu).Add<UILabel>(l => l.text = "Main Menu");
		UILabel menuLabel = Obj("Label Menu", options).Add<UILabel>(l => l.text = "Menu");
		end.SetActive(false);
		GoogleMobileAdsDemoScript ads = Obj("Publicidad").Add<GoogleMobileAdsDemoScript>();

		game.Fin1 = end; game.Fin3 = controls; game.Fin8 = points.gameObject; game.Fin10 = restart;
		game.Tuto1 = tips[0]; game.Tuto2 = tips[1]; game.Tuto3 = tips[2]; game.Tuto4 = tips[3];
		game.Lose = new AudioClip { name = "lose" };
		game.Publicidad = ads;

		Obj("Idioma", ui).Add<Languaje_InGame>(l =>
		{
			l.Line = lineLabel; l.Return = returnLabel; l.MainMenu = mainMenuLabel; l.Restart = restartLabel; l.Menu = menuLabel;
			l.TutoEN = tutoEN; l.TutoES = tutoES; l.TutoPR = tutoPR;
		});

		// The Unity UI kite list: a template entry cloned a kite, and the calls its buttons make.
		GameObject canvas = Obj("Canvas");
		New_IngameFuncs funcs = Obj("IngameFuncs", canvas).Add<New_IngameFuncs>();
		GameObject list = Obj("Lista", canvas);
		GameObject content = Obj("Contenido", list);
		GameObject entry = Obj("LevelNew", list);
		Obj("Image", entry).Add<RawImage>();
		Obj("Lock", entry);
		Obj("Text", entry).Add<Text>();
		entry.Add<Button>(b => b.interactable = false);
		entry.Add<New_GetValidKites>(g => g.Funcs = funcs);
		entry.SetActive(false);
		list.Add<New_Volantines>(v => { v.Father = content.transform; v.LevelNew = entry.transform; });
	}
}
