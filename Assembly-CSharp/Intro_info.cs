/*
 * After four seconds from Start, this shows Boton and hides Loading.
 */
using UnityEngine;
using System.Collections;

public class Intro_info : MonoBehaviour {

	public GameObject Boton;
	public GameObject Loading;

	// Use this for initialization
	IEnumerator Start () {
	
		yield return new WaitForSeconds (4);

		Boton.SetActive (true);
		Loading.SetActive (false);
	}
}
