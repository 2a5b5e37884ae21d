/*
 * On every enable, pushes Rigid toward Me by the unnormalized offset times throwSpeed and spins it
 * around the forward axis.
 */
using UnityEngine;

[System.Serializable]
public class AddForce4 : MonoBehaviour {

	public float throwSpeed;
	public float torque;
	
	public Transform Me;
	
	public Rigidbody Rigid;
	
	public void OnEnable (){
		Rigid.AddForce((Me.position - transform.position) * throwSpeed);
		
		Rigid.AddTorque(transform.forward * torque);
		
		
	}
}
