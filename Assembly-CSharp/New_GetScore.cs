/*
 * On start, shows the saved highscore in Num, or 0 if none is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class New_GetScore : MonoBehaviour {

	public Text Num;

	void Start () {
		Num.text = PlayerPrefs.GetInt ("highscore").ToString ();
	}
}
