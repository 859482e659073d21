using UnityEngine;

public class Artificial_inteligence : MonoBehaviour {

	
	private float distance; 
	private bool arriba;
	private bool arriba_derecha;
	private bool derecha;
	private bool derecha_abajo;
	private bool abajo;
	private bool abajo_izquierda;
	private bool izquierda;
	private bool izquierda_arriba;
	private bool ABajando;
	private bool AmuyLejos;
	/// <summary>
	/// Base distance for giving up the chase. DistanciaMax adds 20 to it each frame.
	/// </summary>
	public float Distancia = 150;
	private bool tiempo_bool;
	private float tempY;





	private float tiempo;



	public int id;
	
	public string Enemy_Detect = string.Empty;


	private bool Goderecha;
	private bool Godizquierda;
	private bool Goarriba;
	public bool test;


	private float DistanciaMax;


	IAlist list;

	/// <summary>
	/// Needs a scene object named "Logic" carrying IAlist; every later lookup goes through it.
	/// </summary>
	void Start()
	{
		list = GameObject.Find ("Logic").GetComponent<IAlist> ();
	}

	void Update()
	{
		detect ();
	}

	/// <summary>
	/// Only a target of "P1" is handled. id selects which of slots 2 to 10 is this opponent, and
	/// any other combination does nothing.
	/// </summary>
	public void Buscar()
	{
		GameObject playerBuscar_V = null;
		GameObject playerBuscar_C = null;
		GameObject player_V = null;
		GameObject player_C = null;
		GameObject playerBuscar_P = null;
		GameObject player_P = null;
		if(Enemy_Detect == "P1" && id == 2)
			{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P2_V;
			player_C = list.P2_C;
			player_P = list.P2_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}

		else if(Enemy_Detect == "P1" && id == 3)
		{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P3_V;
			player_C = list.P3_C;
			player_P = list.P3_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}

		
		
		else if(Enemy_Detect == "P1" && id == 4)
		{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P4_V;
			player_C = list.P4_C;
			player_P = list.P4_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}
		else if(Enemy_Detect == "P1" && id == 5)
		{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P5_V;
			player_C = list.P5_C;
			player_P = list.P5_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}
		else if(Enemy_Detect == "P1" && id == 6)
		{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P6_V;
			player_C = list.P6_C;
			player_P = list.P6_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}
		else if(Enemy_Detect == "P1" && id == 7)
		{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P7_V;
			player_C = list.P7_C;
			player_P = list.P7_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}
		else if(Enemy_Detect == "P1" && id == 8)
		{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P8_V;
			player_C = list.P8_C;
			player_P = list.P8_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}
		else if(Enemy_Detect == "P1" && id == 9)
		{
			playerBuscar_V = list.P1_V;
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P9_V;
			player_C = list.P9_C;
			player_P = list.P9_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}
		else if(Enemy_Detect == "P1" && id == 10)
		{
			playerBuscar_V = list.P1_V; 
			playerBuscar_C = list.P1_C;
			playerBuscar_P = list.P1_P;
			player_V = list.P10_V;
			player_C = list.P10_C;
			player_P = list.P10_P;
			Comision_enemy(playerBuscar_V,player_V,playerBuscar_P,player_P,playerBuscar_C,player_C);
		}
		
		
	}
	
	/// <summary>
	/// Arguments come in player/opponent pairs for the V, P and C objects. Only BtnElevando and
	/// BtnAlargando on the opponent's Mov_volantin are written.
	/// </summary>
	public void Comision_enemy(GameObject P1_v, GameObject P2_v, GameObject P1_p, GameObject P2_p, GameObject P1_c, GameObject P2_c)
	{
		Mov_volantin hilo_P1= P1_v.GetComponent<Mov_volantin>();
		Mov_volantin hilo_P2 = P2_v.GetComponent<Mov_volantin>();
		GameObject menu = GameObject.Find ("UI Root");
		hilos hilo_sc = menu.GetComponent<hilos>();
		// The player's line type is looked up by its hilo index in the table on "UI Root"; the
		// index must lie within that table.
		int hilo_tipo_p1 = hilo_sc.hilo_tipo[hilo_P1.hilo];
		string posicion = string.Empty;
		// posicion stays empty when both handlers share the same x. Every "izquierda" test then
		// fails, and the else paths are taken.
		if(P1_c.transform.position.x > P2_c.transform.position.x)
		{
			posicion = "izquierda";
		}
		else if(P1_c.transform.position.x < P2_c.transform.position.x)
		{
			posicion = "derecha";
		}

		float distancia_comision = Vector3.Distance(hilo_P1.Comision_Pos,hilo_P2.Comision_Pos);

		float distancia;
		distancia = Vector3.Distance(P1_v.transform.position,P1_c.transform.position);
		// When the player's kite is within 10 units of its handler, this opponent lets out line
		// and skips all steering for the frame.
		if(distancia < 10)
		{
			hilo_P2.BtnElevando=false;
			hilo_P2.BtnAlargando=true;
		}
		else
		{
		// While no timed manoeuvre runs, a player kite more than 20 units ahead in z makes this
		// opponent let out line to follow.
		if(P1_v.transform.position.z > P2_v.transform.position.z + 20 && !tiempo_bool)
		{
			hilo_P2.BtnElevando=false;
			hilo_P2.BtnAlargando=true;
			
			}
		else
		{
			// The player kite is more than 20 units behind in z but still ahead of this opponent's
			// handler. If this kite points up, it climbs.
			if(P1_v.transform.position.z < P2_v.transform.position.z - 20 && P1_v.transform.position.z > P2_c.transform.position.z && !tiempo_bool && arriba)
			{
				hilo_P2.BtnElevando=true;
				hilo_P2.BtnAlargando=false;
			}
		else if(distancia_comision > 0 && distancia_comision < 3.2 && hilo_tipo_p1 == 0)
		{
			hilo_P2.BtnElevando=false;
			hilo_P2.BtnAlargando=true;
			Goderecha = false;
			Goarriba = false;
			Godizquierda = false;
			tiempo_bool = false;
		}
		else
		{
			if (P1_v.transform.position.y + 50 < P2_v.transform.position.y && !tiempo_bool && abajo)
			{
				//esta abajo
				hilo_P2.BtnElevando=true;
				hilo_P2.BtnAlargando=false;
			}
			else if (hilo_P2.Comision_Pos.y < hilo_P1.Comision_Pos.y && P2_p.transform.position.x < P1_p.transform.position.x) 
			{
				
				if(posicion == "izquierda")
				{
					
					if(hilo_tipo_p1 == 0)
					{
						Goarriba = true;
					}
					else
					{
						Goderecha = true;
					}
				}
				else
				{
					if(hilo_tipo_p1 == 0)
					{
						Goderecha = true;
					}
					else
					{
						Goarriba = true;
					}
				}
			}
			else if (hilo_P2.Comision_Pos.y < hilo_P1.Comision_Pos.y && P2_p.transform.position.x > P1_p.transform.position.x) 
			{
				if(posicion == "izquierda")
				{
					if(hilo_tipo_p1 == 0)
					{
						Godizquierda = true;
					}
					else
					{
						Goarriba = true;
					}
				}
				else
				{
					if(hilo_tipo_p1 == 0)
					{
						Goarriba = true;
					}
					else
					{
						Godizquierda = true;
					}
				}
			}
			else if (hilo_P2.Comision_Pos.y > hilo_P1.Comision_Pos.y && P2_p.transform.position.x < P1_p.transform.position.x) 
			{
				if(posicion == "izquierda")
				{
					if(hilo_tipo_p1 == 0)
					{
						Goderecha = true;
					}
					else
					{
						Goarriba = true;
					}
				}
				else
				{
					if(hilo_tipo_p1 != 0)
					{
						Goarriba = true;
					}

					
					
				}
			}
			else if (hilo_P2.Comision_Pos.y > hilo_P1.Comision_Pos.y && P2_p.transform.position.x > P1_p.transform.position.x) 
			{
				
				if(posicion == "izquierda")
				{
					
					if(hilo_tipo_p1 != 0)
					{
						Goarriba = true;
					}
				}
				else
				{
					Godizquierda = true;
				}
			}
			
		}
	}
	}
		// An intention acts only once the kite's current heading matches it. The kite then climbs
		// and tiempo_bool holds the manoeuvre across frames.
		if(Goderecha && derecha)
		{
			hilo_P2.BtnElevando = true;
			hilo_P2.BtnAlargando = false;
			tiempo_bool = true;
			tiempo = 0;
		}
		else if(tiempo_bool && Goderecha)
		{
			if(P2_v.transform.position.x > P1_v.transform.position.x + 25)
			{
				hilo_P2.BtnElevando = false;
				hilo_P2.BtnAlargando = true;
				tiempo_bool = false;
				Goderecha = false;
				
			}
		}
		else if(Goarriba && arriba)
		{
			hilo_P2.BtnElevando = true;
			hilo_P2.BtnAlargando = false;
			tiempo_bool = true;
			tiempo = 0;
		}
		else if(tiempo_bool && Goarriba)
		{
			if(P2_v.transform.position.y > P1_v.transform.position.y + 25)
			{
				hilo_P2.BtnElevando = false;
				hilo_P2.BtnAlargando = true;
				tiempo_bool = false;
				Goarriba = false;
				
			}
		}
		else if(Godizquierda && izquierda)
		{
			hilo_P2.BtnElevando = true;
			hilo_P2.BtnAlargando = false;
			tiempo_bool = true;
			tiempo = 0;
		}
		else if(tiempo_bool && Godizquierda)
		{
			if(P2_v.transform.position.x < P1_v.transform.position.x - 25)
			{
				hilo_P2.BtnElevando = false;
				hilo_P2.BtnAlargando = true;
				tiempo_bool = false;
				Godizquierda = false;
			}
		}
		
	}
	
	/// <summary>
	/// Runs every frame from Update. id must be 2 to 10, otherwise personaje stays null when it is
	/// read below.
	/// </summary>
	public void detect()
	{
		GameObject dron_C = null;
		GameObject dron_V = null;
		GameObject dron_P = null;
		Mov_volantin personaje = null;
		if(id == 2)
		{
			dron_C = list.P2_C;
			dron_V = list.P2_V;
			dron_P = list.P2_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		else if(id == 3)
		{
			dron_C = list.P3_C;
			dron_V = list.P3_V;
			dron_P = list.P3_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		else if(id == 4)
		{
			dron_C = list.P4_C;
			dron_V = list.P4_V;
			dron_P = list.P4_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		else if(id == 5)
		{
			dron_C = list.P5_C;
			dron_V = list.P5_V;
			dron_P = list.P5_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		else if(id == 6)
		{
			dron_C = list.P6_C;
			dron_V = list.P6_V;
			dron_P = list.P6_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		else if(id == 7)
		{
			dron_C = list.P7_C;
			dron_V = list.P7_V;
			dron_P = list.P7_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		else if(id == 8)
		{
			dron_C = list.P8_C;
			dron_V = list.P8_V;
			dron_P = list.P8_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		else if(id == 9)
		{
			dron_C = list.P9_C;
			dron_V = list.P9_V;
			dron_P = list.P9_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		
		else if(id == 10)
		{
			dron_C = list.P10_C;
			dron_V = list.P10_V;
			dron_P = list.P10_P;
			personaje = dron_V.GetComponent<Mov_volantin>();
		}
		// A kite flagged quieto skips all decisions for the frame, including the timer.
		if(!personaje.quieto)
		{
			// Kite height above its own handler, used by the climb and descend thresholds below.
			tempY = dron_V.transform.position.y - dron_C.transform.position.y;
			DistanciaMax = Distancia + 20;
			distance = Vector3.Distance(dron_C.transform.position, dron_V.transform.position);
			// tiempo grows by a fixed 0.02 each frame, not by elapsed time. So "tiempo > 8" below
			// needs 400 frames with tiempo_bool set, and "tiempo > 5" needs 250, whatever the
			// frame rate.
			if(tiempo_bool){tiempo = tiempo + 0.02f;}
			// While AmuyLejos holds, tiempo_bool is forced on, so the timer runs from the moment
			// AmuyLejos was set until the recovery below fires.
			if(AmuyLejos){tiempo_bool = true;}
			
			// Unity reports eulerAngles in the 0 to 360 range, so headings near -90 are matched as
			// 269 to 271, and those near 0 as above 359 or below 1. Each window pairs a pitch band
			// with a yaw/roll band to recognise one of eight kite headings.
			if(dron_V.transform.eulerAngles.x > 89 && dron_V.transform.eulerAngles.x < 95 && (dron_V.transform.eulerAngles.y > 359 || dron_V.transform.eulerAngles.y < 1) && (dron_V.transform.eulerAngles.z > 359 || dron_V.transform.eulerAngles.z < 1) && !arriba)
			{
				arriba = true;
				arriba_derecha = false;
				derecha = false;
				derecha_abajo = false;
				abajo = false;
				abajo_izquierda = false;
				izquierda = false;
				izquierda_arriba = false;
			}
			else if (dron_V.transform.eulerAngles.x > 49 && dron_V.transform.eulerAngles.x < 52 && dron_V.transform.eulerAngles.y > 269 && dron_V.transform.eulerAngles.y < 271 && dron_V.transform.eulerAngles.z > 269 && dron_V.transform.eulerAngles.z < 271 && !arriba_derecha)
			{
				arriba_derecha = true;
				arriba = false;
				derecha = false;
				derecha_abajo = false;
				abajo = false;
				abajo_izquierda = false;
				izquierda = false;
				izquierda_arriba = false;
			}
			
			else if (dron_V.transform.eulerAngles.x > 358 && dron_V.transform.eulerAngles.x < 360 && dron_V.transform.eulerAngles.y > 269 && dron_V.transform.eulerAngles.y < 271 && dron_V.transform.eulerAngles.z > 269 && dron_V.transform.eulerAngles.z < 271 && !derecha)
			{
				derecha = true;
				arriba = false;
				arriba_derecha = false;
				derecha_abajo = false;
				abajo = false;
				abajo_izquierda = false;
				izquierda = false;
				izquierda_arriba = false;
				
			}
			else if (dron_V.transform.eulerAngles.x > 319 && dron_V.transform.eulerAngles.x < 325 && dron_V.transform.eulerAngles.y > 269 && dron_V.transform.eulerAngles.y < 271 && dron_V.transform.eulerAngles.z > 269 && dron_V.transform.eulerAngles.z < 271 && !derecha_abajo)
			{

				derecha_abajo = true;
				arriba = false;
				arriba_derecha = false;
				derecha = false;
				abajo = false;
				abajo_izquierda = false;
				izquierda = false;
				izquierda_arriba = false;
				
			}
			
			else if (dron_V.transform.eulerAngles.x > 273 && dron_V.transform.eulerAngles.x < 275 && dron_V.transform.eulerAngles.y > 89 && dron_V.transform.eulerAngles.y < 91  && dron_V.transform.eulerAngles.z > 89 && dron_V.transform.eulerAngles.z < 91 && !abajo)
			{

				abajo = true;
				arriba = false;
				arriba_derecha = false;
				derecha = false;
				derecha_abajo = false;
				abajo_izquierda = false;
				izquierda = false;
				izquierda_arriba = false;

			}
			else if (dron_V.transform.eulerAngles.x > 319 && dron_V.transform.eulerAngles.x < 325 && dron_V.transform.eulerAngles.y > 89 && dron_V.transform.eulerAngles.y < 91  && dron_V.transform.eulerAngles.z > 89 && dron_V.transform.eulerAngles.z < 91 && !abajo_izquierda)
			{
				abajo_izquierda = true;
				arriba = false;
				arriba_derecha = false;
				derecha = false;
				derecha_abajo = false;
				abajo = false;
				izquierda = false;
				izquierda_arriba = false;
			}
			else if (dron_V.transform.eulerAngles.x > 0 && dron_V.transform.eulerAngles.x < 2 && dron_V.transform.eulerAngles.y > 89 && dron_V.transform.eulerAngles.y < 91 && dron_V.transform.eulerAngles.z > 89 && dron_V.transform.eulerAngles.z < 91 && !izquierda)
			{
				izquierda = true;
				arriba = false;
				arriba_derecha = false;
				derecha = false;
				derecha_abajo = false;
				abajo = false;
				abajo_izquierda = false;
				izquierda_arriba = false;
				
			}
			else if (dron_V.transform.eulerAngles.x > 43 && dron_V.transform.eulerAngles.x < 45 && dron_V.transform.eulerAngles.y > 89 && dron_V.transform.eulerAngles.y < 91 && dron_V.transform.eulerAngles.z > 89 && dron_V.transform.eulerAngles.z < 91 && !izquierda_arriba)
			{
				izquierda_arriba = true;
				arriba = false;
				arriba_derecha = false;
				derecha = false;
				derecha_abajo = false;
				abajo = false;
				abajo_izquierda = false;
				izquierda = false;
			}
			else
			{
				arriba = false;
				arriba_derecha = false;
				derecha = false;
				derecha_abajo = false;
				abajo = false;
				abajo_izquierda = false;
				izquierda = false;
				izquierda_arriba = false;
			}
			
			// Depth of the kite relative to its handler. Below 1, the kite is at or behind the
			// handler, so line is let out and any timed climb is cancelled before other rules run.
			float distanceZ = dron_V.transform.position.z - dron_C.transform.position.z;
			if(distanceZ < 1)
			{
				personaje.BtnElevando=false;
				personaje.BtnAlargando=true;
				tiempo_bool=false;
				tiempo = 0;
			}
			else if(tempY < 20 && arriba) // menos de X distancia == separarse y derrepente elevarse
			{
				personaje.BtnElevando=true;
				personaje.BtnAlargando=false;
				tiempo_bool = true;
				tiempo=0;
			}
			else if(tiempo_bool && tiempo > 8 && tempY > 10)//empieza a bajar para atacar
			{
				personaje.BtnElevando=false;
				personaje.BtnAlargando=true;
				tiempo_bool = false;
			}
			else if(distance > 700 && id != 1)//rival lejos dejar de seguir y cortar el hilo 
			{
				personaje.Cortado(id);
			}
			else if(ABajando && tempY < 18)
			{
				personaje.BtnElevando = false;
				personaje.BtnAlargando = true;
				ABajando = false;
			}
			else if(AmuyLejos && tiempo > 5 && abajo)
			{
				personaje.BtnElevando = true;
				personaje.BtnAlargando = false;
				tiempo_bool = false;
				AmuyLejos = false;
				tiempo = 0;
				ABajando = true;
				
			}
			else
			{
				Enemy_Detect = "P1";
				if(Enemy_Detect == "null" && !AmuyLejos)// no he oido ninguno
				{
					// DistanciaMax is Distancia + 20, so with the default of 150 the threshold is
					// 170.
					if(distance > DistanciaMax && tempY > 10)
					{
						if(arriba || arriba_derecha|| izquierda_arriba)
						{
							personaje.BtnElevando=true;
							personaje.BtnAlargando=false;
							AmuyLejos = true;
							tiempo = 0;
						}
						
					}
				}
				// Buscar runs only when none of the own-kite safety rules above fired this frame.
				Buscar();
		}
		}
	}
}
