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
		hilos hilo_sc = null;
		volantines volantines_sc = null;
		
		// Hilo1 to Hilo4 must exist in the scene with a UILabel, or the chained lookups throw.
		GameObject hijo1 = GameObject.Find ("Hilo1");
		UILabel hijo1lbl = hijo1.GetComponent<UILabel>();
		
		if(valor == string.Empty)
		{
			GO1 = GameObject.Find ("UI Root (3D)");
			hilo_sc = GO1.GetComponent<hilos>();
			volantines_sc = GO1.GetComponent<volantines>();
		}
		else
		{
			GO1 = GameObject.Find ("UI Root");
			hilo_sc = GO1.GetComponent<hilos>();
			volantines_sc = GO1.GetComponent<volantines>();
		}
		
		
		
		
		
		string aux1 = string.Empty;
		
		// A hilo_tipo of 0 shows "Alargue" and any other value shows "Corte", placed on the line
		// after the name.
		if (hilo_sc.hilo_tipo[0] == 0){ aux1 = "Alargue"; } else {aux1 = "Corte"; }
		hijo1lbl.text = hilo_sc.hilo_nombre[0] +"\n"+ aux1; 

		                	
		GameObject hijo2 = GameObject.Find ("Hilo2");
		UILabel hijo2lbl = hijo2.GetComponent<UILabel>();	
		
		// The four label blocks read indices 0 to 3, so hilo_nombre and hilo_tipo need at least
		// four entries.
		string aux2 = string.Empty;
		
		if (hilo_sc.hilo_tipo[1] == 0){ aux2 = "Alargue"; } else {aux2 = "Corte"; }
		hijo2lbl.text = hilo_sc.hilo_nombre[1] +"\n"+ aux2;
		
		
		
		
		GameObject hijo3 = GameObject.Find ("Hilo3");
		UILabel hijo3lbl = hijo3.GetComponent<UILabel>();
		
		string aux3 = string.Empty;
		
		if (hilo_sc.hilo_tipo[2] == 0){ aux3 = "Alargue"; } else {aux3 = "Corte"; }
		hijo3lbl.text = hilo_sc.hilo_nombre[2] +"\n"+ aux3;
		
		
		GameObject hijo4 = GameObject.Find ("Hilo4");
		UILabel hijo4lbl = hijo4.GetComponent<UILabel>();
		
		string aux4 = string.Empty;
		
		if (hilo_sc.hilo_tipo[3] == 0){ aux4 = "Alargue"; } else {aux4 = "Corte"; }
		hijo4lbl.text = hilo_sc.hilo_nombre[3] +"\n"+ aux4;
		
		
		
		
		// volantin_1 to volantin_8 receive Volantin_texture[0] to [7], so that array needs at
		// least eight entries, and each object needs a UITexture.
		GameObject volantin1 = GameObject.Find ("volantin_1");
		UITexture UIvolantin1 = volantin1.GetComponent<UITexture>();
		
		UIvolantin1.mainTexture = volantines_sc.Volantin_texture [0];
		
		
		GameObject volantin2 = GameObject.Find ("volantin_2");
		UITexture UIvolantin2 = volantin2.GetComponent<UITexture>();
		
		UIvolantin2.mainTexture = volantines_sc.Volantin_texture [1];
		
		
		GameObject volantin3 = GameObject.Find ("volantin_3");
		UITexture UIvolantin3 = volantin3.GetComponent<UITexture>();
		
		UIvolantin3.mainTexture = volantines_sc.Volantin_texture [2];
		
		
		GameObject volantin4 = GameObject.Find ("volantin_4");
		UITexture UIvolantin4 = volantin4.GetComponent<UITexture>();
		
		UIvolantin4.mainTexture = volantines_sc.Volantin_texture [3];
		
		
		GameObject volantin5 = GameObject.Find ("volantin_5");
		UITexture UIvolantin5 = volantin5.GetComponent<UITexture>();
		
		UIvolantin5.mainTexture = volantines_sc.Volantin_texture [4];		
		
		
		
		GameObject volantin6 = GameObject.Find ("volantin_6");
		UITexture UIvolantin6 = volantin6.GetComponent<UITexture>();
		
		UIvolantin6.mainTexture = volantines_sc.Volantin_texture [5];
		
		
		GameObject volantin7 = GameObject.Find ("volantin_7");
		UITexture UIvolantin7 = volantin7.GetComponent<UITexture>();
		
		UIvolantin7.mainTexture = volantines_sc.Volantin_texture [6];		
		
		
		GameObject volantin8 = GameObject.Find ("volantin_8");
		UITexture UIvolantin8 = volantin8.GetComponent<UITexture>();

		UIvolantin8.mainTexture = volantines_sc.Volantin_texture [7];

	}
	
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {

	
	}
}
