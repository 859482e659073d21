using UnityEngine;

public class MenuController : MonoBehaviour {

    public GameObject ControllerW;

	// Use this for initialization
	void Start () {

        // Shows the controller window only on the first run, then stores the flag so it never
        // shows again.
        if (PlayerPrefs.GetInt("PrimeraVez_Controller") == 0)
        {
            ControllerW.SetActive(true);
            PlayerPrefs.SetInt("PrimeraVez_Controller", 1);
        }
	}
}
