/*
 * Saves the chosen string or kite to PlayerPrefs and starts the round by launching kites through
 * the Logic object's component.
 */
using UnityEngine;
using UnityEngine.UI;

public class New_IngameFuncs : MonoBehaviour {
	
	public void Click_Hilo(int num){
		PlayerPrefs.SetInt ("Hilo", num);

	}
	
	public void Click_Volantin(int num){
		PlayerPrefs.SetInt ("Volantin_Jugando", num);
		// Kite 1 is launched by LoadVolantin 0.1 seconds later, so kites 2 to 10 below are always
		// launched first.
		Invoke ("LoadVolantin", 0.1f);

		logic cs = GameObject.Find ("Logic").GetComponent<logic> ();

		cs.LanzarVolantin (2);
		cs.LanzarVolantin (3);
		cs.LanzarVolantin (4);
		cs.LanzarVolantin (5);
		cs.LanzarVolantin (6);
		cs.LanzarVolantin (7);
		cs.LanzarVolantin (8);
		cs.LanzarVolantin (9);
		cs.LanzarVolantin (10);
		
		PlayerPrefs.SetInt ("Cortados", 0);
		
		GameObject go = GameObject.Find ("P1_camera");
		Camera c = go.GetComponent<Camera>();
		
		c.fieldOfView = 60;
	}
	void LoadVolantin(){
		GameObject go = GameObject.Find ("Logic");
		logic cs = go.GetComponent<logic> ();

		cs.LanzarVolantin (1);
	}
}
