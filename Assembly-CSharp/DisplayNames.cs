using UnityEngine;

public class DisplayNames : MonoBehaviour {
	[SerializeField]
	private GameObject nameDisplayObject;
	//Method called on class instantiation

	void Start()
	{
		// The floating label shows the object's own name.
		nameDisplayObject.GetComponent<TextMesh>().text = this.gameObject.name;
	}
}
