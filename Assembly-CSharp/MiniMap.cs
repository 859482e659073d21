/*
 * Points a camera at a target each frame and moves it to match the target's x and y, keeping its
 * own z.
 */
using System;
using UnityEngine;

[Serializable]
public class minimap : MonoBehaviour
{
	public Transform target;
	public float damping;
	public bool smooth;
	
	public minimap()
	{
		damping = 6f;
		smooth = true;
	}
	
	public virtual void LateUpdate()
	{
		if (target)
		{
		    if (smooth)
		    {
		        var _targetRotation = Quaternion.LookRotation(target.position - transform.position);
		        // The blend factor is damping times frame time. At 60 fps with damping 6, each
		        // frame covers about a tenth of the remaining turn.
		        transform.rotation = Quaternion.Slerp(transform.rotation, _targetRotation, Time.deltaTime * damping);
		    }
		    else
		    {
		        transform.LookAt(target);
		    }
		    var _position = transform.position;
		    _position.y = target.position.y;
		    _position.x = target.position.x;
		    transform.position = _position;
		}
	}
	
	public virtual void Start()
	{
		if (GetComponent<Rigidbody>())
		{
		    // Keeps physics from spinning the body, so only LateUpdate sets its rotation.
		    GetComponent<Rigidbody>().freezeRotation = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
