/*
 * Button handler that passes this slot's kite index to Funcs.Click_Volantin.
 */
using UnityEngine;
using UnityEngine.UI;

public class New_GetValidKites : MonoBehaviour {
	
	Text Num;
	Button Btn;
	public int id;

	public New_IngameFuncs Funcs;

	public void click(){
		Funcs.Click_Volantin (id);
	}
}
