using UnityEngine;

public class gameover : MonoBehaviour {

    void OnGUI() {

        // Buttons sit at one third and two thirds of the screen height, centred horizontally. The
        // scene names must exist in the build settings.
        if (GUI.Button(new Rect(Screen.width / 2 - 60, 1 * Screen.height / 3 - 30, 120, 60), "Reintentar")) {
            Application.LoadLevel("mapa");
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 60, 2*Screen.height / 3 - 30, 120, 60), "Volver al Menu")) {
            Application.LoadLevel("menu");
        }
    
     }
}
