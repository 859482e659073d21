using UnityEngine;
using System.Timers;
public class Funciones: MonoBehaviour
{
	public GameObject Volantin_Prefab;
	public GameObject Volantin;
	public Funcion_Volantin VolantinF;
	// Use this for initialization
	void Start () {
	
	}

	//Update is called once per frame.
	void Update () {
		if(GetComponent<NetworkView>().isMine == true){
		// The first space press spawns one networked kite and ties it to this player; later
		// presses make it jump.
		if(Input.GetKeyDown("space") && !VolantinF){
			Volantin=Network.Instantiate( Volantin_Prefab, this.transform.position, Quaternion.identity,0)as GameObject;
			VolantinF=Volantin.GetComponent<Funcion_Volantin>();
			VolantinF.Elevando=true;
			VolantinF.Player=gameObject;
			}else if(Input.GetKeyDown("space")&& VolantinF){
			VolantinF.Saltar();
			}
		}
	}
	void OnGUI(){
		if(GUI.Button(new Rect(0f,Screen.height-50,100f,50f),"Alargar")){
			Debug.Log("Alargar");
		}
		if(GUI.Button(new Rect(Screen.width-100,Screen.height-50,100f,50f),"Elevar")){
			if(VolantinF)
				VolantinF.Saltar();
		}
	}
}
