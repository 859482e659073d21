using UnityEngine;

/// <summary>
/// NGUI sends OnClick to this component; Accion picks the action and any unmatched value does
/// nothing.
/// </summary>
public class ButtonMenu : MonoBehaviour {
	
	public string Accion = string.Empty;
	
	private void OnClick(){
		if(Accion == "salir"){Application.Quit();}
		if(Accion == "Multiplayer"){Application.LoadLevel("map_multiplayer");}
	}
}
