using UnityEngine;

/// <summary>
/// Fills the logo over time, starts its sound after one second and loads the menu scene after
/// three.
/// </summary>
public class logo_loading : MonoBehaviour {

	public UITexture Logo;
	public AudioSource Audio;

	// Use this for initialization
	void Start () {
		Invoke ("Sound", 1.0f);
		Invoke ("Menu", 3.0f);
	}
	
	// Update is called once per frame
	void Update () {

		// Grows per frame, not per second, so the fill speed depends on frame rate; NGUI clamps
		// fillAmount to 0-1.
		Logo.fillAmount += 0.005f;

	}
	void Sound () {
		Audio.enabled = true;
	}

	void Menu () {
		Application.LoadLevel("menu");
	}
}
