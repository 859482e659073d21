using UnityEngine;

public class ControlVolume : MonoBehaviour {
	
	/// <summary>
	/// Called by an NGUI slider with a value from 0 to 1, which sets the main camera's music volume
	/// directly; it needs a camera tagged MainCamera with an AudioSource.
	/// </summary>
	private void OnSliderChange(float volume){
		Camera.main.GetComponent<AudioSource>().volume = volume;
	}
}
