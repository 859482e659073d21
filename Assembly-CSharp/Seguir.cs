/*
 * Each frame, after all updates, moves this object to the target's position, half a unit lower for
 * a target named P1_camera, keeping its own coordinate on each locked axis.
 */
using UnityEngine;

public class Seguir : MonoBehaviour {

    private const float SMOOTH_TIME = 0.3f;
    public int id;
    public bool LockX;
    public bool LockY;
    public bool LockZ;
    public bool useSmoothing;
    public Transform target;
    private Transform thisTransform;

	void Awake () {

        thisTransform = transform;
	}

    void LateUpdate()
    {
        Vector3 position = Vector3.zero;

            position.x = target.position.x;
            if (target.name == "P1_camera") { position.y = target.position.y-0.5f; }
            else{ position.y = target.position.y; }

            position.z = target.position.z;

            if (LockX)
            {
                position.x = thisTransform.position.x;
            }
            if (LockY)
            {
                position.y = thisTransform.position.y;
            }
            if (LockZ)
            {
                position.z = thisTransform.position.z;
            }

            // Slerp clamps Time.time to one, so after the first second the follower lands exactly
            // on the computed position.
            transform.position = Vector3.Slerp(transform.position, position, Time.time);

        
    }


}
