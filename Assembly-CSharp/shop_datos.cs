using UnityEngine;

/// <summary>
/// Shop version of the money, string and health labels, refreshed every frame.
/// </summary>
public class shop_datos : MonoBehaviour
{
	public int Hilo;
	public string valor = string.Empty;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		GameObject gameObject = null;
		// An empty valor selects the 3D UI root; any other value selects the 2D "UI Root",
		// whichever carries the hilos data in that scene.
		if (valor == string.Empty) {
			gameObject = GameObject.Find ("UI Root (3D)");
		}
		else
		{
			gameObject = GameObject.Find ("UI Root");
		}

		hilos hilo_sc = gameObject.GetComponent<hilos>();

		GameObject gameObject2 = GameObject.Find ("UILabel - dinero cantidad shop");
		UILabel textmoney = gameObject2.GetComponent<UILabel>();
		textmoney.text = "$" + PlayerPrefs.GetInt("Money").ToString ();
		GameObject gameObject3 = GameObject.Find ("UILabel - Hilo tipo shop");
		UILabel hilotexto = gameObject3.GetComponent<UILabel>();
		string hiloT;
		// Same "Hilo" indexing as the mission screen: a type of 0 is lengthen, anything else is
		// cut.
		if (hilo_sc.hilo_tipo[PlayerPrefs.GetInt ("Hilo")] == 0)
		{
			hiloT = "Alargue";
		}
		else
		{
			hiloT = "Corte";
		}
		hilotexto.text = hilo_sc.hilo_nombre[PlayerPrefs.GetInt ("Hilo")] + " " + hiloT;
		
		GameObject gameObject4 = GameObject.Find ("UILabel - volantines tipo shop");
		UILabel hp = gameObject4.GetComponent<UILabel>();
		hp.text = PlayerPrefs.GetInt("Vida").ToString ();
	}
}
