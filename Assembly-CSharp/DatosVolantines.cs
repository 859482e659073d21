/*
 * Seeds persistent PlayerPrefs on launch. A one-time block, keyed on the FirstOpen flag, writes
 * starting lives, money, the mission count and per-kite unlock values, then sets the flag so that
 * block never runs again. Everything after it runs on every start: goal and time values for
 * eighteen missions are rewritten, so stored values for those keys never survive a restart, and
 * Pause and Num Mision return to 0. The final check keeps Total_Mission at 1 or more.
 */
using UnityEngine;

public class DatosVolantines : MonoBehaviour {
	
	void Start () {
	// GetInt returns 0 for a missing key, so a fresh install enters this block.
	if (PlayerPrefs.GetInt ("FirstOpen") == 0) {
						PlayerPrefs.SetInt ("Vida", 3);
			// Kite 0 gets a positive value and kites 1 to 7 get 0; the selection screen treats any
			// value above 0 as unlocked.
			PlayerPrefs.SetInt ("Volantin0", 3);
			PlayerPrefs.SetInt ("Volantin1", 0);
			PlayerPrefs.SetInt ("Volantin2", 0);
			PlayerPrefs.SetInt ("Volantin3", 0);
			PlayerPrefs.SetInt ("Volantin4", 0);
			PlayerPrefs.SetInt ("Volantin5", 0);
			PlayerPrefs.SetInt ("Volantin6", 0);
			PlayerPrefs.SetInt ("Volantin7", 0);
			PlayerPrefs.SetInt ("Total_Mission",1);
			PlayerPrefs.SetInt ("Money", 800);
			PlayerPrefs.SetInt ("FirstOpen", 1);
			
		}

		PlayerPrefs.SetInt ("Mision1_meta", 5);
		PlayerPrefs.SetInt ("Mision1_time", 0);
		
		PlayerPrefs.SetInt ("Mision2_meta", 15);
		PlayerPrefs.SetInt ("Mision2_time", 0);
		
		PlayerPrefs.SetInt ("Mision3_meta", 25);
		PlayerPrefs.SetInt ("Mision3_time", 600);
		
		PlayerPrefs.SetInt ("Mision4_meta", 30);
		PlayerPrefs.SetInt ("Mision4_time", 900);
		
		PlayerPrefs.SetInt ("Mision5_meta", 50);
		PlayerPrefs.SetInt ("Mision5_time", 1200);
		
		PlayerPrefs.SetInt ("Mision6_meta", 3);
		PlayerPrefs.SetInt ("Mision6_time", 180);
		
		PlayerPrefs.SetInt ("Mision7_meta", 60);
		PlayerPrefs.SetInt ("Mision7_time", 1000);
		
		PlayerPrefs.SetInt ("Mision8_meta", 70);
		PlayerPrefs.SetInt ("Mision8_time", 900);
		
		PlayerPrefs.SetInt ("Mision9_meta", 80);
		PlayerPrefs.SetInt ("Mision9_time", 800);
		
		PlayerPrefs.SetInt ("Mision10_meta", 90);
		PlayerPrefs.SetInt ("Mision10_time", 760);
		
		PlayerPrefs.SetInt ("Mision11_meta", 130);
		PlayerPrefs.SetInt ("Mision11_time", 760);
		
		PlayerPrefs.SetInt ("Mision12_meta", 130);
		PlayerPrefs.SetInt ("Mision12_time", 660);
		
		PlayerPrefs.SetInt ("Mision13_meta", 120);
		PlayerPrefs.SetInt ("Mision13_time", 600);
		
		PlayerPrefs.SetInt ("Mision14_meta", 30);
		PlayerPrefs.SetInt ("Mision14_time", 480);
		
		PlayerPrefs.SetInt ("Mision15_meta", 10);
		PlayerPrefs.SetInt ("Mision15_time", 300);
		
		PlayerPrefs.SetInt ("Mision16_meta", 12);
		PlayerPrefs.SetInt ("Mision16_time", 300);
		
		PlayerPrefs.SetInt ("Mision17_meta", 15);
		PlayerPrefs.SetInt ("Mision17_time", 300);
		
		PlayerPrefs.SetInt ("Mision18_meta", 18);
		PlayerPrefs.SetInt ("Mision18_time", 280);

		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("Num Mision", 0);

		if (PlayerPrefs.GetInt ("Total_Mission") <= 0) {
			PlayerPrefs.SetInt ("Total_Mission",1);

				}
	}
}
