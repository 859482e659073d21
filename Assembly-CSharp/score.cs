using UnityEngine;

/// <summary>
/// Draws the in-game score panel with IMGUI while the player's kite is moving.
/// </summary>
public class score : MonoBehaviour
{
	//Need a variable to store HitEffect
	private float GetHitEffect;
	public GUISkin PointSkin;
	public GUISkin PointSkinShadow;
	public int pts = 0;
	public int objetivo = 50;	
	public int hp = 100;
	public string tipohilo = "Alarge";
	
	void OnGUI()
	{
		GameObject gameObject = GameObject.Find ("P1_volantin");
		Mov_volantin mov_volantin = gameObject.GetComponent<Mov_volantin>();
		
		// Hidden while the kite is still, so the panel does not show before play starts.
		if (mov_volantin.quieto == false) {

			// Box de los texto
			GUI.Box (new Rect (1, 40, 100, 120), string.Empty);
		
			//Some Text Shown In the Screen
			GUI.skin = PointSkinShadow;
			// Each label is drawn twice, first with the shadow skin 1.5 pixels left, then with the
			// main skin on top, to give a drop shadow.
			GUI.Label(new Rect(3.5f, 40, 100, 50), "Puntaje: " + pts);
			GUI.skin = PointSkin;
			GUI.Label(new Rect(5, 40, 100, 50), "Puntaje: " + pts);
		
			GUI.skin = PointSkinShadow;
			GUI.Label(new Rect(3.5f, 60, 100, 50), "Objetivo: " + objetivo);
			GUI.skin = PointSkin;
			GUI.Label(new Rect(5, 60, 100, 50), "Objetivo: " + objetivo);
		
			GUI.skin = PointSkinShadow;
			GUI.Label(new Rect(3.5f, 90, 100, 50), "HP Hilo: " + hp);
			GUI.skin = PointSkin;
			GUI.Label(new Rect(5, 90, 100, 50), "HP Hilo: " + hp);
		
			GUI.skin = PointSkinShadow;
			GUI.Label(new Rect(3.5f, 110, 100, 50), "Tipo: " + tipohilo.ToString());
			GUI.skin = PointSkin;
			GUI.Label(new Rect(5, 110, 100, 50), "Tipo: " + tipohilo.ToString());
		
			GUI.skin = PointSkinShadow;
			GUI.Label(new Rect(3.5f, 130, 100, 50), "Marca: Alfiles");
			GUI.skin = PointSkin;
			GUI.Label(new Rect(5, 130, 100, 50), "Marca: Alfiles");
		}
	}
}
