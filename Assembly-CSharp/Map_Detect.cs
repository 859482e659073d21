using UnityEngine;

public class Map_Detect : MonoBehaviour {

    public GameObject Map01, Map02;

	// Use this for initialization
	void Start () {

        // nMap 0, which is also the value when the key is unset, shows Map01; any other value
        // shows Map02.
        if (PlayerPrefs.GetInt("nMap") == 0)
        {
            Map01.SetActive(true);
            Map02.SetActive(false);
        }
        else
        {
            Map01.SetActive(false);
            Map02.SetActive(true);
        }
	}
}
