using UnityEngine;

/// <summary>
/// Steps the "move_cam" object one unit per frame toward a target set by Mover: 1 up, 2 right, 0
/// back to the start.
/// </summary>
public class move_camera_menu : MonoBehaviour {

	public int Mover;
	public bool Mover_cargando;
	public int numero;
	public int numero2;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (Mover == 1) // Sube
		{
			// numero counts vertical steps taken, capped at 38; numero2 counts horizontal steps,
			// capped at 40, each 2 units wide.
			if (numero < 38)
			{
				GameObject gameObject = GameObject.Find ("move_cam");
				Vector3 posicion = gameObject.transform.position;
				posicion.y = posicion.y + 1;
				gameObject.transform.position = posicion;
				numero += 1;
			}
		}
		else
		{
			if (Mover == 0) // Baja
			{
				// Returning undoes one axis at a time: vertical steps only when no horizontal ones
				// remain, and horizontal only when vertical is at zero.
				if (numero > 0 && numero2 == 0)
				{
					GameObject gameObject = GameObject.Find ("move_cam");
					Vector3 posicion = gameObject.transform.position;
					posicion.y = posicion.y - 1;
					gameObject.transform.position = posicion;
					numero -= 1;
				} else if (numero2 > 0 && numero == 0)
				{
					GameObject gameObject = GameObject.Find ("move_cam");
					Vector3 posicion = gameObject.transform.position;
					posicion.x = posicion.x - 2;
					gameObject.transform.position = posicion;
					numero2 -= 1;
				}
			}
			// Derecha
			if (Mover == 2)
			{
				if (numero2 < 40)
				{
					GameObject gameObject = GameObject.Find ("move_cam");
					Vector3 posicion = gameObject.transform.position;
					posicion.x = posicion.x + 2;
					gameObject.transform.position = posicion;
					numero2 += 1;
				}
			}
		}
	}
}
