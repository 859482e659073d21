/*
 * At scene start this relabels the in-game menu and swaps the English tutorial for the saved
 * language's tutorial. Code 0, or any other value, keeps the scene's defaults.
 */
using UnityEngine;

public class Languaje_InGame : MonoBehaviour {

	public UILabel Line;

	public GameObject TutoEN;
	public GameObject TutoPR;
	public GameObject TutoES;

	// Labels

	public UILabel Return;
	public UILabel MainMenu;
	public UILabel Restart;
	public UILabel Menu;


	// Use this for initialization
	void Start () {
	
		if (PlayerPrefs.GetInt ("Languaje") == 1) {
			Line.text = "Hilo";
			Return.text = "Volver";
			MainMenu.text = "Menu";
			Restart.text = "Reiniciar";
			Menu.text = "Menu";

			// Each branch turns off TutoEN and turns on only its own tutorial, and the remaining
			// tutorial keeps its scene state.
			TutoEN.SetActive (false);
			TutoES.SetActive (true);
		
		} else if(PlayerPrefs.GetInt("Languaje") == 2) {
			Line.text = "Linha";
			Return.text = "Voltar";
			MainMenu.text = "Menu";
			Restart.text = "Tentar novamente";
			Menu.text = "Menu";

			TutoEN.SetActive (false);
			TutoPR.SetActive (true);

		}
	}
	
}
