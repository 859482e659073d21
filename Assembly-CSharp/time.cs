using UnityEngine;

public class time : MonoBehaviour {

	public float timeLeft;
	public UILabel Text;
	public bool active = false;

	// Use this for initialization
	void Start () {
		// Read once at start; a saved time of 0 means no limit.
		timeLeft = PlayerPrefs.GetInt ("Mision Time");
	}
	
	public void Update() {
		// only counts the timer down if the mission is not paused
		if (PlayerPrefs.GetInt ("Pause") == 0 && timeLeft > 0 && active == true) {
			timeLeft -= Time.deltaTime;
		}
		
		// Mission Win/Loss if active flag enable when the mission start
		if (timeLeft <= 0 && active == true && PlayerPrefs.GetInt ("Mision Time") != 0) {
			GameObject gameObject = GameObject.Find ("Logic");
			logic logic = gameObject.GetComponent<logic>();
			logic.fin_mapa(true, false);
			Text.text = string.Empty;
		} else { // Just show the timer
			if (active == true && PlayerPrefs.GetInt ("Mision Time") != 0) {
				// Shows whole seconds by truncating, so 4.7 remaining shows as 4.
				Text.text = string.Empty + (int) timeLeft;
			}
		}
	}
}
