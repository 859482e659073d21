using UnityEngine;

/// <summary>
/// Line picker. It saves the choice, then moves the player on to the kite picker and closes the
/// tutorial.
/// </summary>
public class Button_Hilos : MonoBehaviour
{
    public int Valor;
    public GameObject ChooseHilos;
    public GameObject ChooseVolantines;
    public GameObject Tutorial;

    void OnClick()
    {
        // Stores the line choice under the "Hilo" key.
        PlayerPrefs.SetInt("Hilo", Valor);
        ChooseHilos.SetActive(false);
        ChooseVolantines.SetActive(true);
        Tutorial.SetActive(false);
    }
}
