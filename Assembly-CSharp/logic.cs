using UnityEngine;


/// <summary>
/// Scene controller for ten kites named P1_volantin to P10_volantin, each paired with a P1_camera
/// to P10_camera object; every lookup here is by those exact names, so renaming one in the scene
/// makes Find return null and the next call throws.
/// </summary>
public class logic : MonoBehaviour {

	/// <summary>
	/// Counts launches that went through the full setup path; it is only incremented, never reset
	/// or read here.
	/// </summary>
	private int total;
	public GameObject Fin1;
	public GameObject Fin2;
	public GameObject Fin3;
	public GameObject Fin4;
	public GameObject Fin5;
	public GameObject Fin6;
	public GameObject Fin7;
	public GameObject Fin8;
	public GameObject Fin9;
	public GameObject Fin10;
	public GameObject Fin11;
	public GameObject Fin12;
	public GameObject Fin13;
	public GameObject Fin14;
	public GameObject Fin15;
	public GameObject Fin16;
	public GameObject Fin17;
	public GameObject Fin18;
	public GameObject Fin19;
	public GameObject Fin20;

	public int dato;
	public bool quetal;

	public GameObject Tuto1;
	public GameObject Tuto2;
	public GameObject Tuto3;
	public GameObject Tuto4;
	
	public AudioClip Lose;
	public GoogleMobileAdsDemoScript Publicidad;
	
	/// <summary>
	/// Resets the per-map cut counter and pause flag in PlayerPrefs before anything else reads
	/// them, so a score from a previous map never carries over.
	/// </summary>
	void Start () {
		

		PlayerPrefs.SetInt("Cortados",0);
		PlayerPrefs.SetInt("Pause",0);

		// Tutorial panels stay visible only when Practice is 1; any other stored value hides all
		// four.
		if(PlayerPrefs.GetInt("Practice")==0){
			Tuto1.SetActive (false);
			Tuto2.SetActive (false);
			Tuto3.SetActive (false);
			Tuto4.SetActive (false);
		}

		/*HACE QUE SE GUARDE EL ORIGEN DE LA POSICION EN EL SCRIPT DE MOVIMIENTO DE CADA VOLANTIN*/
		GameObject m1 = GameObject.Find("P1_volantin");
		Mov_volantin mov1 = m1.GetComponent<Mov_volantin>();
		mov1.Original_pos = m1.transform.position;
		
		GameObject m2 = GameObject.Find("P2_volantin");
		Mov_volantin mov2 = m2.GetComponent<Mov_volantin>();
		mov2.Original_pos = m2.transform.position;
		
		GameObject m3 = GameObject.Find("P3_volantin");
		Mov_volantin mov3 = m3.GetComponent<Mov_volantin>();
		mov3.Original_pos = m3.transform.position;
		
		GameObject m4 = GameObject.Find("P4_volantin");
		Mov_volantin mov4 = m4.GetComponent<Mov_volantin>();
		mov4.Original_pos = m4.transform.position;
		
		GameObject m5 = GameObject.Find("P5_volantin");
		Mov_volantin mov5 = m5.GetComponent<Mov_volantin>();
		mov5.Original_pos = m5.transform.position;
		
		GameObject m6 = GameObject.Find("P6_volantin");
		Mov_volantin mov6 = m6.GetComponent<Mov_volantin>();
		mov6.Original_pos = m6.transform.position;
		
		GameObject m7 = GameObject.Find("P7_volantin");
		Mov_volantin mov7 = m7.GetComponent<Mov_volantin>();
		mov7.Original_pos = m7.transform.position;
		
		GameObject m8 = GameObject.Find("P8_volantin");
		Mov_volantin mov8 = m8.GetComponent<Mov_volantin>();
		mov8.Original_pos = m8.transform.position;
		
		GameObject m9 = GameObject.Find("P9_volantin");
		Mov_volantin mov9 = m9.GetComponent<Mov_volantin>();
		mov9.Original_pos = m9.transform.position;
		
		GameObject m10 = GameObject.Find("P10_volantin");
		Mov_volantin mov10 = m10.GetComponent<Mov_volantin>();
		mov10.Original_pos = m10.transform.position;
	}
	
	/// <summary>
	/// Ends the map: shows the end screen, pauses, shows a full-screen ad, and on a failed mission
	/// plays the losing clip and updates the best score.
	/// </summary>
	public void fin_mapa(bool mision1, bool mision2){
		Fin1.SetActive(true);
		// Fin1 is switched on and Fin3 off in that order; the end screen and the hidden object
		// must be different objects for this to show anything.
		Fin3.SetActive(false);
		
		AudioSource audio1 = Fin1.GetComponent<AudioSource>();
		// Pause is stored as 1 so other scripts reading the PlayerPrefs key stop gameplay; nothing
		// here sets it back to 0 except the next Start.
		PlayerPrefs.SetInt("Pause", 1);
		
		Publicidad.FullScreenShow();
		
		// Losing means either mission flag is false; only both true skips the sound and score
		// update.
		if(mision1 == false || mision2 == false){
		
			audio1.clip=Lose;
			audio1.enabled = true;
			
			Botones_Ingame funcion = Fin10.GetComponent<Botones_Ingame>();
			
			UILabel valor_texto = Fin8.GetComponent<UILabel>();
			int puntos = PlayerPrefs.GetInt("Cortados");
			int highScore = PlayerPrefs.GetInt("highscore");
				// Strictly greater, so a score equal to the best keeps the old record and is shown
				// in red; for example best 5 and score 5 stays red, score 6 turns green and
				// becomes the new best.
				if (puntos > highScore ) 
				{	
					valor_texto.color = Color.green;
					PlayerPrefs.SetInt("highscore", puntos);
					
					// Saved right away so a new record survives even if the scene is closed before
					// the final save.
					PlayerPrefs.Save();
				}
				else
				{  
					valor_texto.color = Color.red;
					
				}
				
			valor_texto.text = puntos.ToString();
						
			// Points the in-game button on Fin10 at Map1, so the end-screen button restarts that
			// map after a loss.
			funcion.Accion_Ingame = "Map1";
		}

		// Also persists the Pause flag written above, on win or loss.
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Moves both string ends of a cut kite: the kite's own line start trails back along z, and the
	/// camera line's far end sinks toward the ground.
	/// </summary>
	void Hilo_cortado(GameObject P1_v, GameObject P1_c, LineRenderer Line_re){
		LineRenderer lineRenderer_Cam = P1_c.GetComponent<LineRenderer>();
		Mov_volantin m1 = P1_v.GetComponent<Mov_volantin>();
		
		Vector3 posi_with = m1.Comision_Pos;
		Vector3 posi_height = m1.Comision_Pos;
		// The dropped string keeps the cut point's x and y but sits Cortado_distanciaHilo behind
		// the kite in z.
		posi_with.z = P1_v.transform.position.z - m1.Cortado_distanciaHilo;
		posi_height.y = m1.Cortado_alturaHiloCam; 
		// Lowers the camera-side string end by 0.5 each frame until it reaches or passes zero;
		// from 3 it takes 6 frames to reach 0, from 1.2 it stops at -0.3.
		if(m1.Cortado_alturaHiloCam > 0){
			m1.Cortado_alturaHiloCam = m1.Cortado_alturaHiloCam - 0.5f;
		}
				
		// Index 0 is the start of the kite's line, index 1 the far end of the camera's line, so
		// the two strings move apart rather than together.
		Line_re.SetPosition(0, posi_with);
		lineRenderer_Cam.SetPosition(1, posi_height);
		
		}
	
	
	// Update is called once per frame
	void Update () {
		
		/*VOLANTIN 1*/
		GameObject P1_volantin = GameObject.Find("P1_volantin");
		GameObject P1_camera = GameObject.Find("P1_camera");
		
		Mov_volantin m1 = P1_volantin.GetComponent<Mov_volantin>();
		
		// A kite that is quieto keeps its string frozen; otherwise the line end follows the kite
		// every frame.
		if(m1.quieto == false){
			LineRenderer lineRenderer = P1_volantin.GetComponent<LineRenderer>();
			if(m1.cortado == true){
				
				Hilo_cortado(P1_volantin, P1_camera, lineRenderer);
			}
			// Runs after Hilo_cortado so a cut kite still drags the end of its string with it.
			lineRenderer.SetPosition(1, P1_volantin.transform.position);
			// Width is set every frame, so changes to the width in the inspector are overwritten
			// while the kite flies.
			lineRenderer.SetWidth(0.02f,0.02f);
		}
		
		/*VOLANTIN 2*/
		GameObject P2_volantin = GameObject.Find("P2_volantin");
		GameObject P2_camera = GameObject.Find("P2_camera");
		
		LineRenderer lineRenderer2 = P2_volantin.GetComponent<LineRenderer>();
		Mov_volantin m2 = P2_volantin.GetComponent<Mov_volantin>();
		
		if(m2.quieto == false){
			if(m2.cortado == true){
				Hilo_cortado(P2_volantin, P2_camera, lineRenderer2);
			}
			lineRenderer2.SetPosition(1, P2_volantin.transform.position);
			lineRenderer2.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 3*/
		GameObject P3_volantin = GameObject.Find("P3_volantin");
		GameObject P3_camera = GameObject.Find("P3_camera");
		
		LineRenderer lineRenderer3 = P3_volantin.GetComponent<LineRenderer>();
		Mov_volantin m3 = P3_volantin.GetComponent<Mov_volantin>();
		
		if(m3.quieto == false){
			if(m3.cortado == true){
				Hilo_cortado(P3_volantin, P3_camera, lineRenderer3);
			}
			lineRenderer3.SetPosition(1, P3_volantin.transform.position);
			lineRenderer3.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 4*/
		GameObject P4_volantin = GameObject.Find("P4_volantin");
		GameObject P4_camera = GameObject.Find("P4_camera");
		
		LineRenderer lineRenderer4 = P4_volantin.GetComponent<LineRenderer>();
		Mov_volantin m4 = P4_volantin.GetComponent<Mov_volantin>();
		
		if(m4.quieto == false){
			if(m4.cortado == true){
				Hilo_cortado(P4_volantin, P4_camera, lineRenderer4);
			}
			lineRenderer4.SetPosition(1, P4_volantin.transform.position);
			lineRenderer4.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 5*/
		GameObject P5_volantin = GameObject.Find("P5_volantin");
		GameObject P5_camera = GameObject.Find("P5_camera");
		
		LineRenderer lineRenderer5 = P5_volantin.GetComponent<LineRenderer>();
		Mov_volantin m5 = P5_volantin.GetComponent<Mov_volantin>();
		
		if(m5.quieto == false){
			if(m5.cortado == true){
				Hilo_cortado(P5_volantin, P5_camera, lineRenderer5);
			}
			lineRenderer5.SetPosition(1, P5_volantin.transform.position);
			lineRenderer5.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 6*/
		GameObject P6_volantin = GameObject.Find("P6_volantin");
		GameObject P6_camera = GameObject.Find("P6_camera");
		
		LineRenderer lineRenderer6 = P6_volantin.GetComponent<LineRenderer>();
		Mov_volantin m6 = P6_volantin.GetComponent<Mov_volantin>();
		
		if(m6.quieto == false){
			if(m6.cortado == true){
				Hilo_cortado(P6_volantin, P6_camera, lineRenderer6);
			}
			lineRenderer6.SetPosition(1, P6_volantin.transform.position);
			lineRenderer6.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 7*/
		GameObject P7_volantin = GameObject.Find("P7_volantin");
		GameObject P7_camera = GameObject.Find("P7_camera");
		
		LineRenderer lineRenderer7 = P7_volantin.GetComponent<LineRenderer>();
		
		Mov_volantin m7 = P7_volantin.GetComponent<Mov_volantin>();
		
		if(m7.quieto == false){
			if(m7.cortado == true){
				Hilo_cortado(P7_volantin, P7_camera, lineRenderer7);
			}
			lineRenderer7.SetPosition(1, P7_volantin.transform.position);
			lineRenderer7.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 8*/
		GameObject P8_volantin = GameObject.Find("P8_volantin");
		GameObject P8_camera = GameObject.Find("P8_camera");
		
		LineRenderer lineRenderer8 = P8_volantin.GetComponent<LineRenderer>();
		Mov_volantin m8 = P8_volantin.GetComponent<Mov_volantin>();
		
		if(m8.quieto == false){
			if(m8.cortado == true){
				Hilo_cortado(P8_volantin, P8_camera, lineRenderer8);
			}
			lineRenderer8.SetPosition(1, P8_volantin.transform.position);
			lineRenderer8.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 9*/
		GameObject P9_volantin = GameObject.Find("P9_volantin");
		GameObject P9_camera = GameObject.Find("P9_camera");
		
		LineRenderer lineRenderer9 = P9_volantin.GetComponent<LineRenderer>();
		Mov_volantin m9 = P9_volantin.GetComponent<Mov_volantin>();
		
		if(m9.quieto == false){
			if(m9.cortado == true){
				Hilo_cortado(P9_volantin, P9_camera, lineRenderer9);
			}
			lineRenderer9.SetPosition(1, P9_volantin.transform.position);
			lineRenderer9.SetWidth(0.02f,0.02f);
			}
		
		/*VOLANTIN 10*/
		GameObject P10_volantin = GameObject.Find("P10_volantin");
		GameObject P10_camera = GameObject.Find("P10_camera");
		
		LineRenderer lineRenderer10 = P10_volantin.GetComponent<LineRenderer>();
		Mov_volantin m10 = P10_volantin.GetComponent<Mov_volantin>();
		
		if(m10.quieto == false){
			if(m10.cortado == true){
				Hilo_cortado(P10_volantin, P10_camera, lineRenderer10);
			}
			lineRenderer10.SetPosition(1, P10_volantin.transform.position);
			lineRenderer10.SetWidth(0.02f,0.02f);
			}
		
		
	}
						
	/*LANZAMIENTO DE VOLANTIN*/
	public void LanzarVolantin(int num){
		if(num==1){
			
			GameObject P1_volantin = GameObject.Find("P1_volantin");
			GameObject P1_camera = GameObject.Find("P1_camera");
		
			Mov_volantin m1 = P1_volantin.GetComponent<Mov_volantin>();
			LineRenderer linecam = P1_camera.GetComponent<LineRenderer>();
			// Hides the camera's string, which Hilo_cortado only repositions, so a relaunched kite
			// does not show the string left from its last cut.
			linecam.enabled = false;
		
			m1.id = 1;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			m1.maxhp = 100;
			m1.hp = 100;
			m1.hilo = PlayerPrefs.GetInt("Hilo");
			// The player's kite starts rising with argument 0, the others with 1.
			m1.StartElevar(0);
		
			Vector3 position = Vector3.zero;
		
			// This camera position is overwritten right away; the string is anchored to the Model
			// object instead.
			position = P1_camera.transform.position;
			
			GameObject model = GameObject.Find("Model");
			position = model.transform.position;
			// Anchors the string 1 below, 1.4 right of and 1 in front of Model, so for Model at
			// (0,2,0) it starts at (1.4,1,1).
			position.y = position.y - 1;
			position.x = position.x + 1.4f;
			position.z = position.z + 1;
							
			P1_volantin.GetComponent<LineRenderer>().enabled = true;
			
			LineRenderer lineRenderer = P1_volantin.GetComponent<LineRenderer>();
			
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P1_volantin.transform.position);
			
			GameObject Vol = GameObject.Find("UI Root");
			volantines arrays = Vol.GetComponent<volantines>();
		
			// Volantin_Jugando indexes the Volantin_Rabiola, Volantin_velocidad and
			// Volantin_texture arrays, so it must stay within their length or these lines throw.
			if(arrays.Volantin_Rabiola[PlayerPrefs.GetInt("Volantin_Jugando")] == 1){
				TrailRenderer trail = P1_volantin.GetComponent<TrailRenderer>();
				trail.enabled=true;
			}
			else{
				TrailRenderer trail =  P1_volantin.GetComponent<TrailRenderer>();
				trail.enabled=false;
			}
			
			
			m1.speed = arrays.Volantin_velocidad[PlayerPrefs.GetInt("Volantin_Jugando")];
			// Reading material creates a per-kite material copy, so the texture change affects
			// only this kite.
			P1_volantin.transform.GetComponent<Renderer>().material.SetTexture("_MainTex",arrays.Volantin_texture[PlayerPrefs.GetInt("Volantin_Jugando")]);
			
			total += 1;
		}
		
		if(num==2){
			
			// In practice mode the other kites are only moved onto their camera and never
			// launched, so they stay quieto and their strings are not updated, and total is not
			// incremented.
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P2_volantin = GameObject.Find("P2_volantin");
				GameObject P2_camera = GameObject.Find("P2_camera");
				P2_volantin.transform.position = P2_camera.transform.position;
			}
			else{
			
			GameObject P2_volantin = GameObject.Find("P2_volantin");
			GameObject P2_camera = GameObject.Find("P2_camera");
		
			Mov_volantin m1 = P2_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam2 = P2_camera.GetComponent<LineRenderer>();
			linecam2.enabled = false;
		
			m1.id = 2;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P2_camera.transform.position;
			// Rival strings start 2 below their camera.
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P2_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P2_volantin.transform.position);
			
			total += 1;
			}
		}
		
		if(num==3){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P3_volantin = GameObject.Find("P3_volantin");
				GameObject P3_camera = GameObject.Find("P3_camera");
				P3_volantin.transform.position = P3_camera.transform.position;
			}
			else{
			
			GameObject P3_volantin = GameObject.Find("P3_volantin");
			GameObject P3_camera = GameObject.Find("P3_camera");
		
			Mov_volantin m1 = P3_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam3 = P3_camera.GetComponent<LineRenderer>();
			linecam3.enabled = false;
		
			m1.id = 3;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			m1.maxhp  = 100;
			m1.hp  = 100;
			m1.StartElevar(1);
			Vector3 position = Vector3.zero;
		
			position = P3_camera.transform.position;
				position.y = position.y - 2;
			
			LineRenderer lineRenderer = P3_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P3_volantin.transform.position);
			
			total += 1;
			}
		}
		
		if(num==4){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P4_volantin = GameObject.Find("P4_volantin");
				GameObject P4_camera = GameObject.Find("P4_camera");
				P4_volantin.transform.position = P4_camera.transform.position;
			}
			else{
			
			GameObject P4_volantin = GameObject.Find("P4_volantin");
			GameObject P4_camera = GameObject.Find("P4_camera");
		
			Mov_volantin m1 = P4_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam4 = P4_camera.GetComponent<LineRenderer>();
			linecam4.enabled = false;
		
			m1.id = 4;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P4_camera.transform.position;
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P4_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P4_volantin.transform.position);
			
			total += 1;
			}
		}
		
		if(num==5){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P5_volantin = GameObject.Find("P5_volantin");
				GameObject P5_camera = GameObject.Find("P5_camera");
				P5_volantin.transform.position = P5_camera.transform.position;
			}
			else{
			
			GameObject P5_volantin = GameObject.Find("P5_volantin");
			GameObject P5_camera = GameObject.Find("P5_camera");
		
			Mov_volantin m1 = P5_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam5 = P5_camera.GetComponent<LineRenderer>();
			linecam5.enabled = false;
		
			m1.id = 5;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P5_camera.transform.position;
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P5_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P5_volantin.transform.position);
			
			total += 1;
			}
		}
		
		if(num==6){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P6_volantin = GameObject.Find("P6_volantin");
				GameObject P6_camera = GameObject.Find("P6_camera");
				P6_volantin.transform.position = P6_camera.transform.position;
			}
			else{
			
			GameObject P6_volantin = GameObject.Find("P6_volantin");
			GameObject P6_camera = GameObject.Find("P6_camera");
		
			Mov_volantin m1 = P6_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam6 = P6_camera.GetComponent<LineRenderer>();
			linecam6.enabled = false;
		
			m1.id = 6;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P6_camera.transform.position;
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P6_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P6_volantin.transform.position);
			
			total += 1;
			}
		}
		
		if(num==7){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P7_volantin = GameObject.Find("P7_volantin");
				GameObject P7_camera = GameObject.Find("P7_camera");
				P7_volantin.transform.position = P7_camera.transform.position;
			}
			else{
			
			GameObject P7_volantin = GameObject.Find("P7_volantin");
			GameObject P7_camera = GameObject.Find("P7_camera");
		
			Mov_volantin m1 = P7_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam7 = P7_camera.GetComponent<LineRenderer>();
			linecam7.enabled = false;
		
			m1.id = 7;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P7_camera.transform.position;
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P7_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P7_volantin.transform.position);
			
			total += 1;
			}
		}
		
		
		if(num==8){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P8_volantin = GameObject.Find("P8_volantin");
				GameObject P8_camera = GameObject.Find("P8_camera");
				P8_volantin.transform.position = P8_camera.transform.position;
			}
			else{
			
			GameObject P8_volantin = GameObject.Find("P8_volantin");
			GameObject P8_camera = GameObject.Find("P8_camera");
		
			Mov_volantin m1 = P8_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam8 = P8_camera.GetComponent<LineRenderer>();
			linecam8.enabled = false;
		
			m1.id = 8;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P8_camera.transform.position;
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P8_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P8_volantin.transform.position);
			
			total += 1;
			}
		}
		
		if(num==9){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P9_volantin = GameObject.Find("P9_volantin");
				GameObject P9_camera = GameObject.Find("P9_camera");
				P9_volantin.transform.position = P9_camera.transform.position;
			}
			else{
			
			GameObject P9_volantin = GameObject.Find("P9_volantin");
			GameObject P9_camera = GameObject.Find("P9_camera");
		
			Mov_volantin m1 = P9_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam9 = P9_camera.GetComponent<LineRenderer>();
			linecam9.enabled = false;
		
			m1.id = 9;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P9_camera.transform.position;
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P9_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P9_volantin.transform.position);
			
			total += 1;
			}
		}
		
		if(num==10){
			
			if(PlayerPrefs.GetInt("Practice")==1){
				GameObject P10_volantin = GameObject.Find("P10_volantin");
				GameObject P10_camera = GameObject.Find("P10_camera");
				P10_volantin.transform.position = P10_camera.transform.position;
			}
			else{
			
			GameObject P10_volantin = GameObject.Find("P10_volantin");
			GameObject P10_camera = GameObject.Find("P10_camera");
		
			Mov_volantin m1 = P10_volantin.GetComponent<Mov_volantin>();
		
			LineRenderer linecam10 = P10_camera.GetComponent<LineRenderer>();
			linecam10.enabled = false;
		
			m1.id = 10;
			m1.quieto = false;
			m1.cortado = false;
			m1.CortadoBajaAltura = false;
			
			m1.maxhp  = 100;
			m1.hp  = 100;
			
			m1.StartElevar(1);
		
			Vector3 position = Vector3.zero;
		
			position = P10_camera.transform.position;
			position.y = position.y - 2;
			
			LineRenderer lineRenderer = P10_volantin.GetComponent<LineRenderer>();
			
			lineRenderer.SetPosition(0, position);
			lineRenderer.SetPosition(1, P10_volantin.transform.position);
			
			total += 1;
			}
		}
	}
}
