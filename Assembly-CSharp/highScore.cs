using UnityEngine;

public class highScore : MonoBehaviour {

    public UILabel ScoreNum;

        // Use this for initialization
        void Start () {

            // A missing "highscore" key shows as 0.
            ScoreNum.text = PlayerPrefs.GetInt("highscore").ToString();
	    }
}
