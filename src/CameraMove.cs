/*
 * Moves this object in its own local X and Z axes from the horizontal and vertical input axes.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour 
{
	public 	float throwSpeed;
	
	public void FixedUpdate()
 		{
		// The offset is applied per physics step, not scaled by time.
		transform.Translate( Input.GetAxis("Horizontal") * throwSpeed, 0, 
 	    	                        Input.GetAxis("Vertical")* throwSpeed );
		}
	
	
}
