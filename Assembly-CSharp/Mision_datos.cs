using UnityEngine;

/// <summary>
/// Rebuilds the mission briefing every frame from PlayerPrefs, so labels follow any change to the
/// saved mission, money, string or health without a refresh call.
/// </summary>
public class Mision_datos : MonoBehaviour
{

	public Texture Map1;
	public Texture Map2;
	public Texture Map3;
	public Texture Map4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameObject gameObject = GameObject.Find ("UI Root (3D)");
		
		GameObject gameObject1 = GameObject.Find ("Texture_map");
		UITexture tex = gameObject1.GetComponent<UITexture> ();
		
		// Missions above 15 use Map4; the chain below sets the same texture again, so this check
		// changes nothing on its own.
		if (PlayerPrefs.GetInt ("Num Mision") > 15) {
			tex.mainTexture = Map4;
		}
		
		if (PlayerPrefs.GetInt ("Num Mision") > 15) {
			tex.mainTexture = Map4;
		} else {
			// Buckets by mission number: 1-5 Map1, 6-10 Map2, 11-15 Map3, 16 and up Map4. Zero and
			// negatives also fall to Map1.
			if (PlayerPrefs.GetInt ("Num Mision") > 10) {
				tex.mainTexture = Map3;
			} else {
				if (PlayerPrefs.GetInt ("Num Mision") > 5) {
					tex.mainTexture = Map2;
				} else {
					if (PlayerPrefs.GetInt ("Num Mision") < 6) {
						tex.mainTexture = Map1;
					}
				}
			}
		}
		
		GameObject gameObject2 = GameObject.Find ("UILabel - dinero cantidad");
		UILabel textmoney = gameObject2.GetComponent<UILabel>();
		textmoney.text = "$" + PlayerPrefs.GetInt("Money").ToString ();
		GameObject gameObject3 = GameObject.Find ("UILabel - Hilo tipo");
		UILabel hilotexto = gameObject3.GetComponent<UILabel>();
		hilos hilo_sc = gameObject.GetComponent<hilos>();
		string hiloT;
		// "Hilo" indexes both hilo_tipo and hilo_nombre, so a saved value outside their length
		// throws here every frame.
		if (hilo_sc.hilo_tipo[PlayerPrefs.GetInt ("Hilo")] == 0)
		{
			hiloT = "Alargue";
		}
		else
		{
			hiloT = "Corte";
		}
		hilotexto.text = hilo_sc.hilo_nombre[PlayerPrefs.GetInt ("Hilo")] + " " + hiloT;
		
		GameObject gameObject4 = GameObject.Find ("UILabel - volantines tipo");
		UILabel hp = gameObject4.GetComponent<UILabel>();
		hp.text = PlayerPrefs.GetInt("Vida").ToString ();
		GameObject gameObject5 = GameObject.Find ("UILabel - mision cantidad");
		UILabel mision = gameObject5.GetComponent<UILabel>();
		// An unset language key reads as an empty string, which is treated as English.
		if (PlayerPrefs.GetString("Languages") == "EN" || PlayerPrefs.GetString("Languages") == string.Empty)
		{
			mision.text = "Cut " + PlayerPrefs.GetInt ("Mision Meta") + " Kites.";
		}
		else if (PlayerPrefs.GetString("Languages") == "ES")
		{
			mision.text = "Cortar " + PlayerPrefs.GetInt ("Mision Meta") + " Volantines.";
		}
		else if (PlayerPrefs.GetString("Languages") == "PR")
		{
			mision.text = "Corte " + PlayerPrefs.GetInt ("Mision Meta") + " Pipas.";
		}
		GameObject gameObject6 = GameObject.Find ("UILabel - Time cantidad");
		UILabel time = gameObject6.GetComponent<UILabel>();
		if (PlayerPrefs.GetString("Languages") == "EN" || PlayerPrefs.GetString("Languages") == string.Empty)
		{
			// A time of zero or less is shown as unlimited, matching the countdown, which only
			// ends a mission when the time is not zero.
			if (PlayerPrefs.GetInt ("Mision Time") <= 0) {
				time.text = "Unlimited.";
			} else {
				time.text = PlayerPrefs.GetInt ("Mision Time") + " Seconds.";
			}
		} else if (PlayerPrefs.GetString("Languages") == "ES")
		{
			if (PlayerPrefs.GetInt ("Mision Time") <= 0) {
				time.text = "Sin tiempo.";
			} else {
				time.text = PlayerPrefs.GetInt ("Mision Time") + " Segundos.";
			}
		} else if (PlayerPrefs.GetString("Languages") == "PR")
		{
			if (PlayerPrefs.GetInt ("Mision Time") <= 0) {
				time.text = "Ilimitado.";
			} else {
				time.text = PlayerPrefs.GetInt ("Mision Time") + " Segundos.";
			}
		}
	}
}
