using UnityEngine;

public class LoadingMap : MonoBehaviour {

    void OnClick()
    {
        // Loads the map scene one second after the click.
        LoadMap();  
    }

    private void LoadMap()
    {
        Invoke("LoadMap2", 1);
    }

    private void LoadMap2()
    {
        // Clears the Practice flag before the scene loads.
        PlayerPrefs.SetInt("Practice", 0);
        Application.LoadLevel("mapa");
    }
}
