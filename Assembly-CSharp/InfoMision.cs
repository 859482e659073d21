/*
 * Refreshes one HUD element every frame, chosen by the op string. "Intro" shows the mission goal
 * and time limit, "Superior" shows the localized battles-won count, and "HP" shows the health bar
 * and label for P1_volantin. Values come from PlayerPrefs or from the Mov_volantin component, and
 * every target is looked up by name with GameObject.Find on each call.
 */
using UnityEngine;

public class InfoMision : MonoBehaviour {

	/// <summary>
	/// Any value other than the three handled ones, including the empty default, leaves every label
	/// unchanged.
	/// </summary>
	public string op = "";
	
	// Update is called once per frame
	void Update () {

		GameObject DatosPlayer = GameObject.Find ("UI Root");
		DatosVolantines datosVolantines = DatosPlayer.GetComponent<DatosVolantines> ();

		if (op == "Intro") {

						if (PlayerPrefs.GetInt ("Practice") == 0) {
								GameObject Match = GameObject.Find ("cortados Cantidad");
								UILabel MatchInfo = Match.GetComponent<UILabel> ();

								GameObject Time = GameObject.Find ("Tiempo Cantidad");
								UILabel TimeInfo = Time.GetComponent<UILabel> ();

								MatchInfo.text = PlayerPrefs.GetInt ("Mision Meta").ToString ();

								// A time of zero or less shows a bare "0" with no seconds suffix,
								// while 90 shows "90 S.".
								if (PlayerPrefs.GetInt ("Mision Time") <= 0) {
										TimeInfo.text = "0";
								} else {
										TimeInfo.text = PlayerPrefs.GetInt ("Mision Time").ToString () + " S.";
								}

						} else {
								// In practice mode (Practice not 0) both labels show a dash
								// instead of a goal and time.
								GameObject Match = GameObject.Find ("cortados Cantidad");
								UILabel MatchInfo = Match.GetComponent<UILabel> ();

								GameObject Time = GameObject.Find ("Tiempo Cantidad");
								UILabel TimeInfo = Time.GetComponent<UILabel> ();

								MatchInfo.text = "-";
								TimeInfo.text = "-";
						}
		}

		if (op == "Superior") {
			
			GameObject Cortados = GameObject.Find ("Superior Cortados Palabra");
			UILabel Cortados_Info = Cortados.GetComponent<UILabel> ();


			// The codes match those saved by Languaje: 0 English, 1 Spanish, 2 Portuguese. Any
			// other value leaves the label untouched.
			if (PlayerPrefs.GetInt ("Languaje") == 0) {
					Cortados_Info.text = "Battles won: " + PlayerPrefs.GetInt ("Cortados");
			} else if (PlayerPrefs.GetInt ("Languaje") == 1) {
						Cortados_Info.text = "Cortados: " + PlayerPrefs.GetInt ("Cortados");
			} else if (PlayerPrefs.GetInt ("Languaje") == 2) {
						Cortados_Info.text = "Batalhas vencidas: " + PlayerPrefs.GetInt ("Cortados");
			}

		}

		if (op == "HP") {

				GameObject HP = GameObject.Find ("HP Barra");
				UISlider barraHp = HP.GetComponent<UISlider> ();

				GameObject p1 = GameObject.Find ("P1_volantin");
				Mov_volantin mov_volantin = p1.GetComponent<Mov_volantin> ();

				// This maps health into the slider's 0..1 range as a whole percentage of maxhp,
				// divided by 100. For example, maxhp 200 and hp 100 give 50, then 0.5.
				float aux = (mov_volantin.hp * 100) / mov_volantin.maxhp;
				aux = aux / 100;

				barraHp.value = aux;

				GameObject HP_valor = GameObject.Find ("HP Palabra");
				UILabel HP_valorLabel = HP_valor.GetComponent<UILabel> ();


				// The label multiplies the fraction back by 100, so the 0.5 example reads "HP :
				// 50".
				HP_valorLabel.text = "HP : " + (aux * 100);
		}
	}
}
