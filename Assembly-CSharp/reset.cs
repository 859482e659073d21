using UnityEngine;

public class reset : MonoBehaviour {

	/// <summary>
	/// Clears the first-open flag and quits, so the next launch takes the first-open path again.
	/// </summary>
	void OnClick () {
		PlayerPrefs.SetInt ("FirstOpen", 0);
		Application.Quit ();
	}
}
