/*
 * Builds the kite list by cloning the LevelNew template under Father once per kite name, reading
 * the data from the volantines component on "UI Root". A kite is unlocked when the highscore
 * reaches its price. Each call appends a full new set of entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class New_Volantines : MonoBehaviour {

	public Transform Father;
	public Transform LevelNew;

	public void UpdateList () {
		GameObject GO = GameObject.Find ("UI Root");
		volantines cs = GO.GetComponent<volantines>();
		
		for (int i = 0; i < cs.Volantin_name.Length; i ++) {
			Transform p = Instantiate(LevelNew, LevelNew.transform.position, Quaternion.identity) as Transform;
			p.transform.SetParent(Father, true);
			p.transform.localScale = new Vector3(1,1,1);
			p.FindChild("Image").GetComponent<RawImage>().texture = cs.Volantin_texture[i];
			
			// Only unlocked entries get an id, so their button selects kite i. Locked entries show
			// score over price instead, for example "120/300".
			if(PlayerPrefs.GetInt ("highscore") >= cs.Volantin_price[i]){
				p.GetComponent<Button>().interactable = true;
				p.GetComponent<New_GetValidKites>().id = i;
				p.FindChild("Lock").gameObject.SetActive(false);
			}
			else{
				p.FindChild("Text").GetComponent<Text>().text = PlayerPrefs.GetInt ("highscore") +"/"+ cs.Volantin_price[i];
			}
			
			p.gameObject.SetActive(true);
		}
	}
}
