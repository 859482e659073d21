using UnityEngine;

public class web : MonoBehaviour {
	public string link;

	/// <summary>
	/// Set in the constructor, so Unity replaces it with any value saved on the component in the
	/// scene.
	/// </summary>
	public web ()  {
		link = "http://www.google.cl";
	}

	public void OnClick() {
		Application.OpenURL(link);
	}

}
