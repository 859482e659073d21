using UnityEngine;

/// <summary>
/// IMGUI controls: a hover-held "Elevar" button while the kite flies, and a launch button while it
/// is still.
/// </summary>
public class button : MonoBehaviour {
    public string hover;
    public float altFieldOfView = 5f;
    public float ZoomLevel = 60f;
    public bool pressedbool = true;

    public string lanzar = "Lanzar Volantin";
    public string elevar = "Elevar";

	// Use this for initialization
	void Start () {
        
	
	}
    /// <summary>
    /// The objects are looked up every GUI pass, so P1_volantin and Logic must exist in the scene.
    /// </summary>
    void OnGUI(){


        GameObject P1 = GameObject.Find("P1_volantin");
        Mov_volantin movscript = P1.GetComponent<Mov_volantin>();
        GameObject Logic = GameObject.Find("Logic");
        logic logicScript = Logic.GetComponent<logic>();

        if (!movscript.quieto) {
            

            // The tooltip equals the button text, so GUI.tooltip reports hovering. Update reads it
            // as "held", which only works while elevar stays "Elevar".
            GUI.Button(new Rect(Screen.width - 400, Screen.height - 50, 400, 50), new GUIContent(elevar.ToString(), elevar.ToString()));
            hover = GUI.tooltip;
        } else {
            GUI.Box(new Rect(Screen.width / 2f - 100f, 2*Screen.height/6 - 15,200,110),string.Empty);
           // Launch calls LanzarVolantin for ids 1 to 10 in order.
           if(GUI.Button(new Rect(Screen.width / 2 - 60, Screen.height / 2 + 50, 120, 50), lanzar.ToString())){
                logicScript.LanzarVolantin(1);
                logicScript.LanzarVolantin(2);
                logicScript.LanzarVolantin(3);
                logicScript.LanzarVolantin(4);
                logicScript.LanzarVolantin(5);
                logicScript.LanzarVolantin(6);
                logicScript.LanzarVolantin(7);
                logicScript.LanzarVolantin(8);
                logicScript.LanzarVolantin(9);
                logicScript.LanzarVolantin(10);

            }

          
            
        }
    
    }
	// Update is called once per frame
	void Update () {

        GameObject P1 = GameObject.Find("P1_volantin");
        Mov_volantin movscript = P1.GetComponent<Mov_volantin>();

        if (hover == "Elevar") {
            movscript.BtnElevando = true;
        } else {
            movscript.BtnElevando = false;
        }
    }
}
