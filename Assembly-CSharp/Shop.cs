/*
 * Fills the shop screen once at start from the hilos and volantines components on a single root
 * object. Four string labels each get a name and a type word, and eight kite slots get textures.
 * Every target is found by name with GameObject.Find, so the names must match the scene.
 */
using UnityEngine;

public class Shop : MonoBehaviour {

/// <summary>
/// When empty, "UI Root (3D)" is used as the data source; any other value selects "UI Root".
/// </summary>
public string valor = string.Empty;

	// Use this for initialization
	void Start () {
		
		GameObject GO1 = null;
		hilos cs1 = null;
		volantines cs2 = null;
		
		// Hilo1 to Hilo4 must exist in the scene with a UILabel, or the chained lookups throw.
		GameObject hijo1 = GameObject.Find ("Hilo1");
		UILabel hijo1lbl = hijo1.GetComponent<UILabel>();
		
		if(valor == string.Empty)
		{
			GO1 = GameObject.Find ("UI Root (3D)");
			cs1 = GO1.GetComponent<hilos>();
			cs2 = GO1.GetComponent<volantines>();
		}
		else
		{
			GO1 = GameObject.Find ("UI Root");
			cs1 = GO1.GetComponent<hilos>();
			cs2 = GO1.GetComponent<volantines>();
		}
		
		
		
		
		
		string aux1 = string.Empty;
		
		// A hilo_tipo of 0 shows "Alargue" and any other value shows "Corte", placed on the line
		// after the name.
		if (cs1.hilo_tipo[0] == 0){ aux1 = "Alargue"; } else {aux1 = "Corte"; }
		hijo1lbl.text = cs1.hilo_nombre[0] +"\n"+ aux1; 

		                	
		GameObject hijo2 = GameObject.Find ("Hilo2");
		UILabel cs101 = hijo2.GetComponent<UILabel>();	
		
		// The four label blocks read indices 0 to 3, so hilo_nombre and hilo_tipo need at least
		// four entries.
		hilos cs3 = GO1.GetComponent<hilos>();
		string aux2 = string.Empty;
		
		if (cs3.hilo_tipo[1] == 0){ aux2 = "Alargue"; } else {aux2 = "Corte"; }
		cs101.text = cs3.hilo_nombre[1] +"\n"+ aux2;
		
		
		
		
		GameObject hijo3 = GameObject.Find ("Hilo3");
		UILabel cs11 = hijo3.GetComponent<UILabel>();
		
		hilos cs4 = GO1.GetComponent<hilos>();
		string aux3 = string.Empty;
		
		if (cs4.hilo_tipo[2] == 0){ aux3 = "Alargue"; } else {aux3 = "Corte"; }
		cs11.text = cs4.hilo_nombre[2] +"\n"+ aux3;
		
		
		GameObject hijo4 = GameObject.Find ("Hilo4");
		UILabel cs12 = hijo4.GetComponent<UILabel>();
		
		hilos cs5 = GO1.GetComponent<hilos>();
		string aux4 = string.Empty;
		
		if (cs5.hilo_tipo[3] == 0){ aux4 = "Alargue"; } else {aux4 = "Corte"; }
		cs12.text = cs5.hilo_nombre[3] +"\n"+ aux4;
		
		
		
		
		// volantin_1 to volantin_8 receive Volantin_texture[0] to [7], so that array needs at
		// least eight entries, and each object needs a UITexture.
		GameObject candy = GameObject.Find ("volantin_1");
		UITexture UIcandy = candy.GetComponent<UITexture>();
		
		volantines cs6 = GO1.GetComponent<volantines> ();
		UIcandy.mainTexture = cs6.Volantin_texture [0];
		
		
		GameObject candy1 = GameObject.Find ("volantin_2");
		UITexture UIcandy1 = candy1.GetComponent<UITexture>();
		
		volantines cs7 = GO1.GetComponent<volantines> ();
		UIcandy1.mainTexture = cs7.Volantin_texture [1];
		
		
		GameObject candy2 = GameObject.Find ("volantin_3");
		UITexture UIcandy2 = candy2.GetComponent<UITexture>();
		
		volantines cs8 = GO1.GetComponent<volantines> ();
		UIcandy2.mainTexture = cs8.Volantin_texture [2];
		
		
		GameObject candy3 = GameObject.Find ("volantin_4");
		UITexture UIcandy3 = candy3.GetComponent<UITexture>();
		
		volantines cs9 = GO1.GetComponent<volantines> ();
		UIcandy3.mainTexture = cs9.Volantin_texture [3];
		
		
		GameObject candy4 = GameObject.Find ("volantin_5");
		UITexture UIcandy4 = candy4.GetComponent<UITexture>();
		
		volantines cs10 = GO1.GetComponent<volantines> ();
		UIcandy4.mainTexture = cs10.Volantin_texture [4];		
		
		
		
		GameObject candy5 = GameObject.Find ("volantin_6");
		UITexture UIcandy5 = candy5.GetComponent<UITexture>();
		
		volantines cs13 = GO1.GetComponent<volantines> ();
		UIcandy5.mainTexture = cs13.Volantin_texture [5];
		
		
		GameObject candy6 = GameObject.Find ("volantin_7");
		UITexture UIcandy6 = candy6.GetComponent<UITexture>();
		
		volantines csa10 = GO1.GetComponent<volantines> ();
		UIcandy6.mainTexture = csa10.Volantin_texture [6];		
		
		
		GameObject candy7 = GameObject.Find ("volantin_8");
		UITexture UIcandy7 = candy7.GetComponent<UITexture>();

		volantines csa0 = GO1.GetComponent<volantines> ();
		UIcandy7.mainTexture = csa0.Volantin_texture [7];

	}
	
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {

	
	}
}
