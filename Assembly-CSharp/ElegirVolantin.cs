/*
 * Drives the kite-selection screen. On start it marks all eight kites as unlocked in PlayerPrefs;
 * then every frame it reads each VolantinN key and updates the matching on-screen button, found by
 * name. An unlocked kite gets its texture from the volantines component on the UI Root object and
 * a white tint, and its Botton_Volantines receives the kite index in Valor. A locked kite is
 * tinted black and receives 99 instead. The mapping is fixed: key VolantinN, object
 * volantin_(N+1)c, texture slot N, field Botton(N+1).
 */
using UnityEngine;

public class ElegirVolantin : MonoBehaviour {
	/// <summary>
	/// Botton1 to Botton8 must be assigned in the Inspector; each pairs with the kite at the same
	/// position, so Botton1 goes with Volantin0.
	/// </summary>
	public Botton_Volantines Botton1;
	public Botton_Volantines Botton2;
	public Botton_Volantines Botton3;
	public Botton_Volantines Botton4;
	public Botton_Volantines Botton5;
	public Botton_Volantines Botton6;
	public Botton_Volantines Botton7;
	public Botton_Volantines Botton8;
	// Use this for initialization
	void Start () {
		// These writes replace any stored unlock values, including the first-run defaults, so
		// every check in Update takes the unlocked branch after this runs.
		PlayerPrefs.SetInt ("Volantin0", 1);
		PlayerPrefs.SetInt ("Volantin1", 1);
		PlayerPrefs.SetInt ("Volantin2", 1);
		PlayerPrefs.SetInt ("Volantin3", 1);
		PlayerPrefs.SetInt ("Volantin4", 1);
		PlayerPrefs.SetInt ("Volantin5", 1);
		PlayerPrefs.SetInt ("Volantin6", 1);
		PlayerPrefs.SetInt ("Volantin7", 1);


	}
	
	// Update is called once per frame
	void Update () {

		// The object is looked up by name on every frame; without an object named UI Root in the
		// scene, Find returns null and the next line throws.
		GameObject UIROOT = GameObject.Find ("UI Root");

		volantines Vx = UIROOT.GetComponent<volantines>();


		// Any value above 0 counts as unlocked, so the first-run value 3 for kite 0 qualifies; 0
		// or a missing key falls to the locked branch.
		if(PlayerPrefs.GetInt ("Volantin0") > 0){



			GameObject BottonVolantin1 = GameObject.Find ("volantin_1c"); 

			UITexture VolantinTexture1 = BottonVolantin1.GetComponent <UITexture>();
			// Volantin_texture must hold at least eight entries, since slots 0 to 7 are indexed
			// directly.
			VolantinTexture1.mainTexture = Vx.Volantin_texture[0];
			VolantinTexture1.color = Color.white;
			// Valor carries the kite index, 0 here, for the lit button.
			Botton1.Valor = 0;

		}
		else
		{
			GameObject BottonVolantin1 = GameObject.Find ("volantin_1c"); 
			
			UITexture VolantinTexture1 = BottonVolantin1.GetComponent <UITexture>();

			// Only the tint changes here; mainTexture keeps whatever was last assigned and is
			// shown darkened.
			VolantinTexture1.color = Color.black;
			// 99 is written in place of an index for any locked kite.
			Botton1.Valor = 99;
		}

		
		if(PlayerPrefs.GetInt ("Volantin1") > 0){
			
			
			
			GameObject BottonVolantin2 = GameObject.Find ("volantin_2c"); 
			
			UITexture VolantinTexture2 = BottonVolantin2.GetComponent <UITexture>();

            VolantinTexture2.mainTexture = Vx.Volantin_texture[1];
			VolantinTexture2.color = Color.white;
			Botton2.Valor = 1;
			
		}
		else
		{
			GameObject BottonVolantin2 = GameObject.Find ("volantin_2c"); 
			
			UITexture VolantinTexture2 = BottonVolantin2.GetComponent <UITexture>();
			
			VolantinTexture2.color = Color.black;
			Botton2.Valor = 99;
		}

		
		if(PlayerPrefs.GetInt ("Volantin2") > 0){
			
			
			
			GameObject BottonVolantin3 = GameObject.Find ("volantin_3c"); 
			
			UITexture VolantinTexture3 = BottonVolantin3.GetComponent <UITexture>();

			VolantinTexture3.mainTexture = Vx.Volantin_texture[2];
			VolantinTexture3.color = Color.white;
			Botton3.Valor = 2;
			
		}
		else
		{
			GameObject BottonVolantin3 = GameObject.Find ("volantin_3c"); 
			
			UITexture VolantinTexture3 = BottonVolantin3.GetComponent <UITexture>();
			
			VolantinTexture3.color = Color.black;
			Botton3.Valor = 99;
		}

		
		if(PlayerPrefs.GetInt ("Volantin3") > 0){
			
			
			
			GameObject BottonVolantin4 = GameObject.Find ("volantin_4c"); 
			
			UITexture VolantinTexture4 = BottonVolantin4.GetComponent <UITexture>();

			VolantinTexture4.mainTexture = Vx.Volantin_texture[3];
			VolantinTexture4.color = Color.white;
			Botton4.Valor = 3;
			
		}
		else
		{
			GameObject BottonVolantin4 = GameObject.Find ("volantin_4c"); 
			
			UITexture VolantinTexture4 = BottonVolantin4.GetComponent <UITexture>();
			
			VolantinTexture4.color = Color.black;
			Botton4.Valor = 99;
		}

		
		if(PlayerPrefs.GetInt ("Volantin4") > 0){
			
			
			
			GameObject BottonVolantin5 = GameObject.Find ("volantin_5c"); 
			
			UITexture VolantinTexture5 = BottonVolantin5.GetComponent <UITexture>();

			VolantinTexture5.mainTexture = Vx.Volantin_texture[4];
			VolantinTexture5.color = Color.white;
			Botton5.Valor = 4;
			
		}
		else
		{
			GameObject BottonVolantin5 = GameObject.Find ("volantin_5c"); 
			
			UITexture VolantinTexture5 = BottonVolantin5.GetComponent <UITexture>();
			
			VolantinTexture5.color = Color.black;
			Botton5.Valor = 99;
		}

		
		if(PlayerPrefs.GetInt ("Volantin5") > 0){
			
			
			
			GameObject BottonVolantin6 = GameObject.Find ("volantin_6c"); 
			
			UITexture VolantinTexture6 = BottonVolantin6.GetComponent <UITexture>();

			VolantinTexture6.mainTexture = Vx.Volantin_texture[5];
			VolantinTexture6.color = Color.white;
			Botton6.Valor = 5;
			
		}
		else
		{
			GameObject BottonVolantin6 = GameObject.Find ("volantin_6c"); 
			
			UITexture VolantinTexture6 = BottonVolantin6.GetComponent <UITexture>();
			
			VolantinTexture6.color = Color.black;
			Botton6.Valor = 99;
		}

		
		if(PlayerPrefs.GetInt ("Volantin6") > 0){
			
			
			
			GameObject BottonVolantin7 = GameObject.Find ("volantin_7c"); 
			
			UITexture VolantinTexture7 = BottonVolantin7.GetComponent <UITexture>();

			VolantinTexture7.mainTexture = Vx.Volantin_texture[6];
			VolantinTexture7.color = Color.white;
			Botton7.Valor = 6;
			
		}
		else
		{
			GameObject BottonVolantin7 = GameObject.Find ("volantin_7c"); 
			
			UITexture VolantinTexture7 = BottonVolantin7.GetComponent <UITexture>();
			
			VolantinTexture7.color = Color.black;
			Botton7.Valor = 99;
		}

		
		if(PlayerPrefs.GetInt ("Volantin7") > 0){
			
			
			
			GameObject BottonVolantin8 = GameObject.Find ("volantin_8c"); 
			
			UITexture VolantinTexture8 = BottonVolantin8.GetComponent <UITexture>();

			// This is the last slot, index 7. Adding a kite means adding another key, object name,
			// texture slot and Botton field that follow the same pattern.
			VolantinTexture8.mainTexture = Vx.Volantin_texture[7];
			VolantinTexture8.color = Color.white;
			Botton8.Valor = 7;
			
		}
		else
		{
			GameObject BottonVolantin8 = GameObject.Find ("volantin_8c"); 
			
			UITexture VolantinTexture8 = BottonVolantin8.GetComponent <UITexture>();
			
			// The locked case is handled the same way as the others, so the eighth button turns
			// dark and its Valor is 99.
			VolantinTexture8.color = Color.black;
			Botton8.Valor = 99;
		}
	}
}
