/*
 * At Start, pushes the Rigidbody toward Me, harder when farther because the offset is not
 * normalized, and spins it around its forward axis.
 */
using UnityEngine;

[System.Serializable]
public class AddForce3 : MonoBehaviour {

	public float throwSpeed;
	public float torque;
	
	public Transform Me;
	
	public void Start(){
		gameObject.GetComponent<Rigidbody>().AddForce((Me.position - transform.position) * throwSpeed);
		
		gameObject.GetComponent<Rigidbody>().AddTorque(transform.forward * torque);
		
		
	}
}
