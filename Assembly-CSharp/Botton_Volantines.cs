using UnityEngine;

/// <summary>
/// Kite picker button. Valor is the kite chosen, and 99 marks a button that does nothing.
/// </summary>
public class Botton_Volantines : MonoBehaviour
{
    public int Valor;
    public GameObject ChooseVolantines;
    public Cameras_Disabled Cameras;

    /// <summary>
    /// Runs after a short delay. It launches the player's kite at index 1 and turns the play camera
    /// back on.
    /// </summary>
    void LoadVolantin()
    {
        GameObject MainGame = GameObject.Find("Logic");
        logic LG = MainGame.GetComponent<logic>();

        LG.LanzarVolantin(1);

        Cameras.Enable();
    }

    void OnClick()
    {
        GameObject MainGame = GameObject.Find("Logic");
        logic LG = MainGame.GetComponent<logic>();

        if (Valor != 99)
        {
            GameObject P1 = GameObject.Find("P1_volantin");
            Mov_volantin Volantin = P1.GetComponent<Mov_volantin>();
            // The choice is saved before the delayed launch so that it is already stored when
            // LoadVolantin runs 0.1 seconds later.
            PlayerPrefs.SetInt("Volantin_Jugando", Valor); 
            
            Invoke("LoadVolantin", 0.1f);
            // The picker closes at once, while the kite launches on the delayed call.
            ChooseVolantines.SetActive(false);
        }
    }
}
