using UnityEngine;

/// <summary>
/// Parallel tables of the buyable kites; index i in every array describes the same kite, so all
/// must keep 18 entries in the same order.
/// </summary>
public class volantines : MonoBehaviour {

	public int volantin;

	public string[] Volantin_name;
	public Texture[] Volantin_texture;
	public int[] Volantin_price;
	public int[] Volantin_Rabiola;
	public float[] Volantin_velocidad;
	// Use this for initialization
	void Start () {
		Volantin_name = new string [18] {"Alfiles", "Alfiles Chile", "Avispas", "Escorpiones", "Brazil", "Delfines", "Rabiola Estrella", "Rabiola Mix"
										,"Yao","Valpo","Helicoptero","Rabiola Brasil","Rabiola Alfiles","Delfines V2","EEUU","Feel","Rabiola Feel","Punto 4"};

		// Names are Resources paths; a missing asset gives a null entry.
		Volantin_texture = new Texture [18] {(Texture2D)Resources.Load("alfiles"),(Texture2D)Resources.Load("alfiles_chile"),(Texture2D)Resources.Load("avispas")
											,(Texture2D)Resources.Load("escorpiones"),(Texture2D)Resources.Load("Brasil"),(Texture2D)Resources.Load("delfines")
											,(Texture2D)Resources.Load("rabiola"),(Texture2D)Resources.Load("rabiola_mix"),(Texture2D)Resources.Load("Yao")
										    ,(Texture2D)Resources.Load("Valpo"),(Texture2D)Resources.Load("helicoptero"),(Texture2D)Resources.Load("R_Brasil")
											,(Texture2D)Resources.Load("R_Alfiles"),(Texture2D)Resources.Load("Delfinesv2"),(Texture2D)Resources.Load("EEUU"),(Texture2D)Resources.Load("feel"),(Texture2D)Resources.Load("R_Feel"),(Texture2D)Resources.Load("punto4")};

		// The first two kites cost 0, so they are available without money.
		Volantin_price = new int [18] {0,0,2,3,5,8,10,15,20,30,40,50,60,70,80,90,110,120};

		Volantin_velocidad = new float [18] {40,45,50,60,62,63,65,68,70,71,72,73,74,75,76,77,78,79};
		
		// 1 marks the kites whose names start with "Rabiola", 0 the rest.
		Volantin_Rabiola = new int [18] {0,0,0,0,0,0,1,1,0,0,0,1,1,0,0,0,1,0};
	}
}
