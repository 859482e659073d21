using UnityEngine;

public class Menu_ChangeController : MonoBehaviour {

    public void ChangeSwiped(int num)
    {
        // Stores the chosen control scheme number for other scripts to read.
        PlayerPrefs.SetInt("SwipeController", num);
    }

}
