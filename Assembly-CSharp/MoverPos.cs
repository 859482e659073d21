using UnityEngine;

//This script separates the movement script from the original one..
//needs to be placed with this two at the same object


public class MoverPos : MonoBehaviour {
	
	/// <summary>
	/// Holds the Transform given to run; nothing else is done with it here.
	/// </summary>
	public Transform volantin; //it receives the main script object ( 1┴10 )
	public void run(Transform vo){
		volantin=vo;
	}
}
