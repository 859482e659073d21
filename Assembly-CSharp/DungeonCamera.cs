/*
 * Aims the camera at target each LateUpdate, after that frame's movement, only while activex is
 * true.
 */
using UnityEngine;

public class DungeonCamera : MonoBehaviour {
	public GameObject target;
	public bool activex;
	public bool volantin;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if (activex == true && volantin == false) {
						transform.LookAt (target.transform.position);
				} else if (activex == true && volantin == true) {
			Vector3 position = target.transform.position;
			// Keeps the target's x and y but fixes z at 90, so (4, 10, 30) becomes (4, 10, 90).
			position.z = 90;
			transform.LookAt (position);
				}
		
		
		
	}

}
