// Stand-in for the NGUI widgets the scripts set (UILabel, UISprite, UITexture, UISlider): each keeps
// the values that NGUI would draw. NGUI itself (atlases, panels, the event camera) is not rebuilt;
// the host delivers its clicks and presses with SendMessage.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	float fill = 1f;
	/// <summary>How much of the texture shows, kept within 0 to 1.</summary>
	public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
}

public class UISlider : MonoBehaviour
{
	float current;
	/// <summary>The slider's position, kept within 0 to 1.</summary>
	public float value { get => current; set => current = Mathf.Clamp01(value); }
}
