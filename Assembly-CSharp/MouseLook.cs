using UnityEngine;

public class MouseLook : MonoBehaviour {

    public float MouseSpeed = 0.3f;
    private Vector3 m_v3MousePosition;
    public bool actived = true;

	// Use this for initialization
	void Start () {
        m_v3MousePosition = Input.mousePosition;
	}
	
	// Update is called once per frame
	void Update () {
        if (actived == true)
        {
            // Skips the frame the button goes down, so the jump from the last stored position does
            // not rotate the view.
            if (Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0))
            {
                // Vertical drag pitches around the local x axis and horizontal drag yaws around
                // world up; with MouseSpeed 0.3, a 10-pixel drag turns 3 degrees.
                transform.Rotate(-(Input.mousePosition.y - m_v3MousePosition.y) * MouseSpeed, 0, 0);
                transform.RotateAround(transform.position, Vector3.up, (Input.mousePosition.x - m_v3MousePosition.x) * MouseSpeed);
            }
            // Updated even while the button is up, so the next drag starts from the current
            // position.
            m_v3MousePosition = Input.mousePosition;
        }

	}
}
