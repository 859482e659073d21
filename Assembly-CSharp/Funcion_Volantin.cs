using UnityEngine;

public class Funcion_Volantin: MonoBehaviour
{
	//Used for later reference
	public GameObject Player;
	public Vector3 Pos;
	public bool Elevando;
	public float Gravity=0.01f;

	public void Saltar()
	{
		if(Elevando)
		{
			// Each jump lifts the kite by one unit, starting from the position read in the last
			// Update.
			Pos.y = Pos.y+1;
			this.transform.position=Pos;
		
		}
	}
	
	//Update is called once per frame.
	
	void Update ()
	{
		if(Elevando)
		{
			Pos = this.transform.position;
			//bajar la altura menos el valor Gravity
			if(Player.transform.position.y<this.transform.position.y){
				Pos.y = Pos.y-Gravity;
				this.transform.position=Pos;
			}

		}
	}

}
