/*
 * Picks the control scheme at scene start: SwipeController equal to 1 enables swipe and hides both
 * button panels, while any other value, including an unset key, does the reverse, with IMG1 and
 * IMG2 swapped to match.
 */
using UnityEngine;

public class Detect_swipe : MonoBehaviour {
	public SwipeScript Swipe;
    public GameObject GUI_Buttons;
	public GameObject GUI_Buttons2;
	public GameObject IMG1;
	public GameObject IMG2;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("SwipeController") == 1)
		{
			Swipe.enabled = true;
			GUI_Buttons.SetActive(false);
			GUI_Buttons2.SetActive(false);
			IMG1.SetActive(false);
			IMG2.SetActive(true);

		}
		else
		{
			Swipe.enabled = false;
			GUI_Buttons.SetActive(true);
			GUI_Buttons2.SetActive(true);
			IMG1.SetActive(true);
			IMG2.SetActive(false);

		}
	}
	

}
