/*
 * Each of the three language buttons saves its code in the Languaje PlayerPref (0 English, 1
 * Spanish, 2 Portuguese), hides PrincipalMenu and relabels the menu. The in-game scripts read the
 * same saved code.
 */
using UnityEngine;

public class Languaje : MonoBehaviour {

	public GameObject PrincipalMenu;

	// Labels

	public UILabel PlayGame;
	public UILabel ExitGame;
	public UILabel AD_Download;
	public UILabel HighScore;
	public UILabel Loading;

	public void ChangeEng(){

		PlayerPrefs.SetInt ("Languaje", 0);

		PrincipalMenu.SetActive (false);
		
		ChangeLan();
	}

	public void ChangeEsp(){

		PlayerPrefs.SetInt ("Languaje", 1);

		PrincipalMenu.SetActive (false);

		ChangeLan ();
	
	}

	public void ChangePor(){

		PlayerPrefs.SetInt ("Languaje", 2);

		PrincipalMenu.SetActive (false);

		ChangeLan ();
	}

	private void ChangeLan(){
		
		if (PlayerPrefs.GetInt ("Languaje") == 0) {
			PlayGame.text = "Play";
			ExitGame.text = "Exit";
			AD_Download.text = "Download Now";
			HighScore.text = "High Score";
			Loading.text = "Loading...";

		} else if (PlayerPrefs.GetInt ("Languaje") == 1) {
			PlayGame.text = "Jugar";
			ExitGame.text = "Salir";
			AD_Download.text = "Descargar Ahora";
			HighScore.text = "Mejor Puntuacion";
			Loading.text = "Cargando...";

		} else if (PlayerPrefs.GetInt("Languaje") == 2) {
			PlayGame.text = "Jogar";
			ExitGame.text = "Sair";
			AD_Download.text = "Baixe Agora";
			HighScore.text = "Melhor Pontuação";	
			Loading.text = "Carregando o jogo...";
		}
	}
}
