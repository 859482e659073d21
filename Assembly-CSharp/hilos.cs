using UnityEngine;

public class hilos : MonoBehaviour {
    public int hilo;
    public int[] hilo_tipo;
    public string[] hilo_nombre;
    public int[] hilo_hp;
    public int[] hilo_precio;
	// Use this for initialization
	void Start () {

        // These four arrays are parallel: index i describes one string. They are filled in Start,
        // so they are empty until this component has started.
        hilo_tipo = new int[] {0 , 1 , 0 , 1};
        hilo_nombre = new string[] { "Alfiles", "Alfiles", "Delfines", "Delfines" };
        hilo_hp = new int[] { 3 , 3 , 8 , 8};
        hilo_precio = new int[] {0, 0, 1000, 1000 };
	
	}
	
}
