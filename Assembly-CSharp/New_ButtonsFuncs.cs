/*
 * Menu handlers that quit the app or save the chosen map and load the map scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class New_ButtonsFuncs : MonoBehaviour {

	public void Click_Quit(){
		Application.Quit ();
	}

	public void Click_Map(int num){
		PlayerPrefs.SetInt ("Practice", 0);
		PlayerPrefs.SetInt ("nMap", num);
		Application.LoadLevel("mapa");
	}
}
