using UnityEngine;

public class LoadingMap2 : MonoBehaviour {

    void OnClick()
    {
        LoadMap();
    }

    private void LoadMap()
    {
        Invoke("LoadMap2", 1);
    }

    private void LoadMap2()
    {
        // Same as LoadingMap but loads "mapa2"; it also clears Practice.
        PlayerPrefs.SetInt("Practice", 0);
        Application.LoadLevel("mapa2");
    }
}
