using UnityEngine;
using UnityEngine.UI;

public class Cube: MonoBehaviour
{
	//Used for later reference
	private Vector3 lastPosition;
	private Quaternion lastRotation;

	//Used for caching transform and reducing calls
	private Transform myTransform;
	
	void Start ()
	{

		

		// Only the owner's copy keeps running; the other copies are disabled and just take in
		// UpdateMovement calls.
		if(GetComponent<NetworkView>().isMine == true)
		{
			//If the owner of this cube object then get transform and set position and rotation of other cube objects.
			myTransform = transform;
			// A client owner sends its start pose at once; a server owner waits for the first
			// movement check.
			if(Network.isServer == false)
				GetComponent<NetworkView>().RPC("UpdateMovement", RPCMode.OthersBuffered, myTransform.position, myTransform.rotation);
		}
		else
		{
			//If just a copy of the owners cube then do nothing.
			enabled = false;
		}
	}
	
	//Update is called once per frame.
	[RPC]
	void Update ()
	{
		//If the distance between the cube objects position and it's last position is greater than the minimum threshold then send a message to other copies of cube objects.
		if(Vector3.Distance(myTransform.position, lastPosition) >= 0.1f)
		{
			lastPosition = myTransform.position;
			// Buffered calls are kept and replayed to players who join later, so each send adds to
			// that queue.
			GetComponent<NetworkView>().RPC("UpdateMovement", RPCMode.OthersBuffered, myTransform.position, myTransform.rotation);
		}
		
		//If the angle between the cube objects current rotation and it's last rotation is greater than the minimum threshold then send a message to other copies of cube objects.
		if(Quaternion.Angle(myTransform.rotation, lastRotation) >= 5.0f)
		{
			lastRotation = myTransform.rotation;
			GetComponent<NetworkView>().RPC("UpdateMovement", RPCMode.OthersBuffered, myTransform.position, myTransform.rotation);
		}
	}
	
	[RPC]
	void UpdateMovement(Vector3 newPosition, Quaternion newRotation)
	{
		//Transition the cube objects position and rotation to it's updated position and rotation.
		transform.position = newPosition;
		transform.rotation = newRotation;
	}
}
