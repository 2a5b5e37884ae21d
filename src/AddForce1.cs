/*
 * At Start, pushes this Rigidbody once along its own forward axis.
 */
using UnityEngine;

[System.Serializable]
public class AddForce1 : MonoBehaviour {

	public float throwSpeed;
	
	public void Start() {
		gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * throwSpeed);
	}
}
