/*
 * Looks up, once at Start, ten players' scene objects by exact name and stores them in public
 * fields. For each player N it keeps a camera, a volantin and a volantin_pos object. Components
 * that read these fields before this object's Start runs see only what the Inspector assigned.
 */
using UnityEngine;

public class IAlist : MonoBehaviour {


	/// <summary>
	/// Each player uses three fields: _C holds the object named PN_camera, _V holds PN_volantin and
	/// _P holds PN_volantin_pos.
	/// </summary>
	public GameObject P1_C;
	public GameObject P1_V;
	public GameObject P1_P;

	public GameObject P2_C;
	public GameObject P2_V;
	public GameObject P2_P;

	public GameObject P3_C;
	public GameObject P3_V;
	public GameObject P3_P;

	public GameObject P4_C;
	public GameObject P4_V;
	public GameObject P4_P;

	public GameObject P5_C;
	public GameObject P5_V;
	public GameObject P5_P;

	public GameObject P6_C;
	public GameObject P6_V;
	public GameObject P6_P;

	public GameObject P7_C;
	public GameObject P7_V;
	public GameObject P7_P;

	public GameObject P8_C;
	public GameObject P8_V;
	public GameObject P8_P;

	public GameObject P9_C;
	public GameObject P9_V;
	public GameObject P9_P;

	public GameObject P10_C;
	public GameObject P10_V;
	public GameObject P10_P;

	// Use this for initialization
	void Start () {

		// GameObject.Find matches exact names among active objects only. A missing or inactive
		// object leaves the field null and overwrites any Inspector assignment.
		P1_C = GameObject.Find("P1_camera");
		P1_V = GameObject.Find("P1_volantin");
		P1_P = GameObject.Find("P1_volantin_pos");

		P2_C = GameObject.Find("P2_camera");
		P2_V = GameObject.Find("P2_volantin");
		P2_P = GameObject.Find("P2_volantin_pos");

		P3_C = GameObject.Find("P3_camera");
		P3_V = GameObject.Find("P3_volantin");
		P3_P = GameObject.Find("P3_volantin_pos");

		P4_C = GameObject.Find("P4_camera");
		P4_V = GameObject.Find("P4_volantin");
		P4_P = GameObject.Find("P4_volantin_pos");

		P5_C = GameObject.Find("P5_camera");
		P5_V = GameObject.Find("P5_volantin");
		P5_P = GameObject.Find("P5_volantin_pos");

		P6_C = GameObject.Find("P6_camera");
		P6_V = GameObject.Find("P6_volantin");
		P6_P = GameObject.Find("P6_volantin_pos");

		P7_C = GameObject.Find("P7_camera");
		P7_V = GameObject.Find("P7_volantin");
		P7_P = GameObject.Find("P7_volantin_pos");

		P8_C = GameObject.Find("P8_camera");
		P8_V = GameObject.Find("P8_volantin");
		P8_P = GameObject.Find("P8_volantin_pos");

		P9_C = GameObject.Find("P9_camera");
		P9_V = GameObject.Find("P9_volantin");
		P9_P = GameObject.Find("P9_volantin_pos");

		P10_C = GameObject.Find("P10_camera");
		P10_V = GameObject.Find("P10_volantin");
		P10_P = GameObject.Find("P10_volantin_pos");


	}
	

}
