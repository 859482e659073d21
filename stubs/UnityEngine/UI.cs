// Stand-in for Unity UI (UnityEngine.UI): the Text, Button and RawImage components the scripts set.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = Color.black;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class RawImage : MonoBehaviour
	{
		public Texture texture;
	}
}
