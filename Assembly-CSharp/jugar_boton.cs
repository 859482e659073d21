using UnityEngine;

public class jugar_boton : MonoBehaviour 
{

    public GameObject Mensaje_sinVolantines;
    public GameObject Panel_Loading;

    /// <summary>
    /// A match needs at least one "Vida". Otherwise the loading panel is hidden and the no-kites
    /// message is shown.
    /// </summary>
    private void LoadMap()
    {

        if(PlayerPrefs.GetInt("Vida") <= 0)
        {
            Mensaje_sinVolantines.SetActive(true);
            Panel_Loading.SetActive(false);
            Debug.Log("No Cargando");
        }
        else if (PlayerPrefs.GetInt("Vida") > 0)
        {
            // The scene loads after a one-second delay, which leaves the loading panel visible
            // meanwhile.
            Invoke("LoadMap2", 1f);
            Debug.Log("Cargando");
        }

        Debug.Log("Num " + PlayerPrefs.GetInt("Vida")); 
    }
    private void LoadMap2()
    {
        Application.LoadLevel("mapa");
    }
}
