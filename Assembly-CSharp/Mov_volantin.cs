using System;
using UnityEngine;
using UnityEngine.UI;

public class Mov_volantin : MonoBehaviour
{

	public int id;
	public bool quieto;
	public bool cortado;
	public GameObject ElegirVolantin;
    public int hilo;
	public int hp;
	public int maxhp;

	public float speed = 6;		// A velocidade de andar dele
	public float jumpSpeed= 8;	// A velocidade de pular dele
	public float gravity= 5;
	public int giro_idle=150;
	public int giro=60;
	public float velocidad_recoger=1;
	public float velocidad_idle=-0.2f;
	
	private Vector3 moveDirection = Vector3.zero;
	private float DisTEMP;
	private float distanceX;
	public float Cortado_distanciaHilo;
	public float Cortado_alturaHiloCam;
	private Vector3 Position;
	public Vector3 Comision_Pos= Vector3.zero;
	public Vector3 Original_pos= Vector3.zero;
	public Vector3 lastPosition;
	private string DistX;
	private float tempX;
	private float tempY;
	private  float tempZ;
	public	bool alargando=true;
	private int recogiendo;
	public  float radius = 20f;
	public bool BtnElevando=false;
	public bool BtnAlargando=false;
	public bool BtnComienzo;
	public bool mostrando=true;
	public AudioSource Comi_Perdida;
	private bool tiempo_bool;
	private float tiempo;
	public bool CortadoBajaAltura;

	//para drade las lineas por la pantalla (Calculos):
	public GameObject P1_cam;
	public GameObject P1_fin;
	public GameObject P1_pos;
	public bool Vol_in_ratio;
	public bool test;
	public GameObject WaitVolantin;
	
	void LoadVolantin(){
		GameObject gameag = GameObject.Find("Logic");
		logic logico = gameag.GetComponent<logic>();
		logico.LanzarVolantin(id);
	}
	void OnDrawGizmosSelected ()
	{
		//buscamos cámaras:
		P1_cam = GameObject.Find("P1_camera");

		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(P1_cam.transform.position, radius);

	}

	void Radio (Vector3 center, float radius)
	{
		if(BtnElevando && !BtnAlargando){
			// The mask keeps only colliders on the "Volantin" layer; if that layer is missing
			// NameToLayer gives -1 and the shift yields a mask that matches nothing useful.
			int layerMask = 1 << LayerMask.NameToLayer("Volantin");
			Collider[] hitColliders = Physics.OverlapSphere(center, radius,layerMask);
			foreach (var hitCollider in hitColliders)
			{
				// Only a collider tagged for this kite's own id counts, so kite 3 is found in the
				// sphere only by a "Volantin3" collider.
				if(id==1){
					if(hitCollider && hitCollider.tag=="Volantin1")
						Vol_in_ratio=true;

				}
				if(id==2){
					if(hitCollider && hitCollider.tag=="Volantin2")
						Vol_in_ratio=true;
						
				}
				if(id==3){
					if(hitCollider && hitCollider.tag=="Volantin3")
						Vol_in_ratio=true;
				}
				if(id==4){
					if(hitCollider && hitCollider.tag=="Volantin4")
						Vol_in_ratio=true;
						
				}
				if(id==5){
					if(hitCollider && hitCollider.tag=="Volantin5")
						Vol_in_ratio=true;
						
				}
				if(id==6){
					if(hitCollider && hitCollider.tag=="Volantin6")
						Vol_in_ratio=true;
						
				}
				if(id==7){
					if(hitCollider && hitCollider.tag=="Volantin7")
						Vol_in_ratio=true;
						
				}
				if(id==8){
					if(hitCollider && hitCollider.tag=="Volantin8")
						Vol_in_ratio=true;
						
				}
				if(id==9){
					if(hitCollider && hitCollider.tag=="Volantin9")
						Vol_in_ratio=true;
						
				}
				if(id==10){
					if(hitCollider && hitCollider.tag=="Volantin10")
						Vol_in_ratio=true;
				}
				
			}
			// While the line is being pulled in and the kite has left the sphere around its
			// camera, it pitches 0.4 degrees per call until it is back inside.
			if(!Vol_in_ratio)
			transform.Rotate(-0.4f,0f,0f);

	}
	}

	void Update ()
	{

		// Vol_in_ratio is cleared before every check so a kite that left the sphere on an earlier
		// frame does not stay marked as inside.
		if(cortado==false || quieto==false){
			Vol_in_ratio=false;
			Radio(P1_cam.transform.position, radius);
		}

		// Everything below runs only while the stored "Pause" value is 0; otherwise the climb
		// button is released and, for kite 1, the model animation is stopped.
		if(PlayerPrefs.GetInt("Pause")==0){
		GameObject gameag = GameObject.Find("Logic");
		logic logico = gameag.GetComponent<logic>();

		// The quieto and cortado checks make a kite with no health get cut only once, even though
		// hp stays at or below zero.
		if(hp<=0 && quieto==false && cortado==false)
		{
			Cortado( id);
			if(id==1){
				// Turning the sound off and on again in the same frame restarts its playback.
				Comi_Perdida.enabled=false;
				Comi_Perdida.enabled=true;
			}
		}
		if(tiempo_bool && BtnComienzo)
		{
			// The timer grows by 0.02 per frame rather than by frame time, so 1.5 means 75 frames
			// of launch and 4 means 200 frames after a cut.
			tiempo+=0.02f;
			if(tiempo>1.5f)
			{
				BtnComienzo=false;
				tiempo_bool=false;
				tiempo=0;
			}
		}
		else if(tiempo_bool && cortado)
		{
			tiempo+=0.02f;
			if(tiempo>4)
			{
				tiempo_bool=false;
				tiempo=0;
				// Other kites go back to their start and are launched again 0.2 seconds later;
				// kite 1 instead waits for the player to pick a new kite.
				if(id!=1)
				{
					quieto=true;
					CortadoBajaAltura=true;
    				gameObject.GetComponent<LineRenderer>().enabled=true;
					this.transform.position=Original_pos;
					Invoke("LoadVolantin", 0.2f);
				}

				else
				{
					quieto=true;
					CortadoBajaAltura=true;
					this.transform.position=Original_pos;
					WaitVolantin.SetActive(false);
					ElegirVolantin.SetActive(true);
				}
			}
		}
		
		
		
		// A kite that falls 4 or more units below its camera is cut; CortadoBajaAltura stops that
		// from firing again each frame.
		float posi_camara = P1_pos.transform.position.y - P1_cam.transform.position.y;
		if(posi_camara<=-4 && quieto==false && cortado==false && CortadoBajaAltura==false)
		{
			Cortado( id);
			CortadoBajaAltura=true;
		}


		if(quieto==false && cortado==false){

		
		CharacterController controller= GetComponent<CharacterController>();
		Position=this.transform.position;

		// tempZ is how far P1_fin lies ahead of the camera; once it turns negative, pulling in and
		// drifting stop moving the kite forward.
		tempX = this.transform.position.x - P1_cam.transform.position.x;
		tempY = this.transform.position.y - P1_cam.transform.position.y;
		tempZ = P1_fin.transform.position.z - P1_cam.transform.position.z;

			AudioSource fxRoda= GetComponent<AudioSource>();

			if(BtnElevando && !BtnAlargando)
			{
				if(id==1){
				GameObject anim =  GameObject.Find("Model");
				AnimationC animar =anim.GetComponent<AnimationC>();
				animar.USE=true;
				}
				alargando=false;
				fxRoda.enabled=true;
				// The radius is taken once, from the position held at the end of the last launch
				// or let-out, and kept until line is let out again.
				if(recogiendo==0)
				{
					radius = Vector3.Distance(P1_cam.transform.position, lastPosition);
					recogiendo=1;
				}
			if(tempZ<0){
				BtnElevando=false;
				BtnAlargando=false;
				Position.z=this.transform.position.z;
			}
			else{
				Position.z -= velocidad_recoger;
				Vector3 movimiento;
				movimiento = transform.forward*(speed*-300)*Time.deltaTime;
				GetComponent<Rigidbody>().AddForce(movimiento);
			}

			}else
			{
			if(BtnComienzo)
			{
				if(id==1){
					GameObject anim =  GameObject.Find("Model");
					AnimationC animar =anim.GetComponent<AnimationC>();
					animar.USE=false;
				}
				
					fxRoda.enabled=true;
					BtnElevando=false;
					// Subtracting negative steps moves the kite 0.3 forward and 0.1 up on each
					// launch frame.
					Position.z -= -0.3f;
					Position.y -= -0.1f;
					lastPosition= this.transform.position;
					Vector3 movimiento;
					movimiento = transform.up*(speed*100)*Time.deltaTime;
					GetComponent<Rigidbody>().AddForce(movimiento);
			}
				else if(BtnAlargando && !BtnElevando )
				{
					if(id==1){
						GameObject anim =  GameObject.Find("Model");
						AnimationC animar =anim.GetComponent<AnimationC>();
						animar.USE=false;
					}
					recogiendo=0;
					fxRoda.enabled=false;
					BtnElevando=false;

					distanceX = Vector3.Distance(this.transform.position, P1_cam.transform.position);
					// Ten units are taken off the distance between kite and camera.
					distanceX=distanceX-10;
					lastPosition= this.transform.position;
					// The first frame of letting out only turns the kite to 90 degrees pitch;
					// drift and spin start on the next frame.
					if(alargando==false)
						{
							Vector3 temp = transform.eulerAngles;
							temp.x=90;
							temp.y=0;
							temp.z=0;
							transform.eulerAngles=temp;
							alargando=true;
						}else{
							moveDirection = new Vector3(0, 0, -10);
							Vector3 movimiento;
							movimiento = transform.forward*(speed*-100)*Time.deltaTime;
							GetComponent<Rigidbody>().AddForce(movimiento);
							transform.Rotate( 0 , giro_idle*Time.deltaTime, 0);
						}

					Position.z=P1_pos.transform.position.z - velocidad_idle;
				}
				else if((BtnAlargando==false && BtnElevando==false) || (BtnAlargando==true && BtnElevando==true))
				{
					if(id==1){
						GameObject anim =  GameObject.Find("Model");
						AnimationC animar =anim.GetComponent<AnimationC>();
						animar.USE=false;
					}
					if(recogiendo==0)
					{
						radius = Vector3.Distance(P1_cam.transform.position, lastPosition);
						recogiendo=1;
					}
					alargando=false;
					fxRoda.enabled=false;
				if(tempZ<0){
					BtnAlargando=false;
					BtnElevando=false;
					transform.Rotate( 0 , UnityEngine.Random.Range(-10f,10f), 0);
				}
				else{
					transform.Rotate( 0 , UnityEngine.Random.Range(-5f,5f), 0);
					Vector3 movimiento;
					movimiento = transform.forward*(speed*-100)*Time.deltaTime;
					GetComponent<Rigidbody>().AddForce(movimiento);
				}

				}

			}

			if(BtnAlargando==false && BtnElevando==true){
				moveDirection *= speed;
			}
			
			else if(BtnAlargando==false && BtnElevando==false)
			{
					moveDirection *= 12;
			}
			

			
			
			// While line is let out outside a launch, the height follows P1_pos minus gravity
			// rather than the physics result.
			if(BtnAlargando && !BtnElevando && !BtnComienzo)
				Position.y =P1_pos.transform.position.y - gravity;
			// Writing the position directly replaces where the Rigidbody force would have taken
			// the kite this frame.
			this.transform.position = Position;
			
	}
	else{
		// A kite cut for dropping too low skips this tumbling fall and keeps its place.
		if(cortado==true && CortadoBajaAltura==false)
		{
					transform.Rotate( 1 , 1, 0);
			alargando=false;
			BtnElevando=false;
			Position.z -= -0.3f;

			moveDirection.y -= gravity * Time.deltaTime;
							Vector3 movimiento;
							movimiento = transform.forward*(speed*-100)*Time.deltaTime;
							GetComponent<Rigidbody>().AddForce(movimiento);
							this.transform.position = Position;
		}

	}
	}else{
		BtnElevando=false;
			if(id==1){
				GameObject anim =  GameObject.Find("Model");
				AnimationC animar =anim.GetComponent<AnimationC>();
				animar.USE=false;
			}
	}
		
	}
	/// <summary>
	/// num is not used; the launch timer starts and the kite is set to 90 degrees pitch.
	/// </summary>
	public void StartElevar(int num){
		BtnComienzo=true;
		tiempo_bool=true;
		Vector3 temp = transform.eulerAngles;
		temp.x=90;
		temp.y=0;
		temp.z=0;
		transform.eulerAngles=temp;
	}

	public void Cortado(int num)
	{
		// The line length at the cut is measured along z only, from Comision_Pos.
		Cortado_distanciaHilo= this.transform.position.z - Comision_Pos.z;
		cortado=true;
		tiempo_bool=true; // Para que espere unos segundos para mostrar la comision...
		// A cut ends the launch, so the launch branch in Update can't take over the timer.
		BtnComienzo=false;
		BtnElevando=false;
		mostrando=false;

		// Only kite 1 outside practice mode disables cameras, takes one from the stored count of
		// the kite in play and ends the map.
		if(num==1 && PlayerPrefs.GetInt("Practice")==0)
		{	
			GameObject CamP1= GameObject.Find("P1_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			// The cut line starts one unit below the owner's camera and ends at Comision_Pos.
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
			//Sacar Cuenta de esta cámara:
			GameObject gameag = GameObject.Find("UI Root");
			Cameras_Disabled script = gameag.GetComponent<Cameras_Disabled>();
			script.Disable();
			string vol_j =  "Volantin"+PlayerPrefs.GetInt("Volantin_Jugando");
			// The key is "Volantin" plus the number of the kite in play, so kite 2 uses
			// "Volantin2"; no lower bound stops the count going below zero.
			PlayerPrefs.SetInt(vol_j,PlayerPrefs.GetInt(vol_j)-1);
			
			
			GameObject gameag2 = GameObject.Find("Logic");
			logic script2 = gameag2.GetComponent<logic>();
			
			script2.fin_mapa(false,true);
		}
		
		// Kites 2 to 10 only draw their cut line from their own camera, named P2_camera to
		// P10_camera.
		if(num==2)
		{
			GameObject CamP1= GameObject.Find("P2_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
		}
		
		if(num==3)
		{
			GameObject CamP1= GameObject.Find("P3_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
		}
		if(num==4)
		{
			GameObject CamP1= GameObject.Find("P4_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
		}
		if(num==5)
		{
			GameObject CamP1= GameObject.Find("P5_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
		}
		if(num==6)
		{
			GameObject CamP1= GameObject.Find("P6_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
		}
		if(num==7)
		{
			GameObject CamP1= GameObject.Find("P7_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
		}
		if(num==8)
		{
			GameObject CamP1= GameObject.Find("P8_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
		}
		if(num==9)
		{
			GameObject CamP1= GameObject.Find("P9_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
			
		}
		if(num==10)
		{
			GameObject CamP1= GameObject.Find("P10_camera");
			LineRenderer MyLine = CamP1.GetComponent<LineRenderer>();
			MyLine.enabled=true;
			Vector3 posCam = CamP1.transform.position;
			posCam.y=posCam.y-1;
			MyLine.SetPosition(0, posCam);
			Cortado_alturaHiloCam= Comision_Pos.y;
			MyLine.SetPosition(1, Comision_Pos);
		}

	}

	/// <summary>
	/// Equal only when lengths match within float tolerance and directions differ by at most 1
	/// degree; two zero vectors fail the direction test since their normalized forms are zero.
	/// </summary>
	public bool CompareVectors(Vector3 a, Vector3 b) {
 
		if (!Mathf.Approximately(a.magnitude, b.magnitude)){
			return false;}
		
		float maxDegreeDelta = 1;
		
		float cosDelta = Mathf.Cos(maxDegreeDelta * Mathf.Deg2Rad);
		float dot = Vector3.Dot(a.normalized, b.normalized);
		if (dot >= cosDelta) {
		return true;
		}
	 
		return false;
}

	

}
