/*
 * At Start, pushes this Rigidbody once along Helper's local backward direction, scaled by
 * throwSpeed.
 */
using UnityEngine;

[System.Serializable]
public class AddForce : MonoBehaviour {

	public float throwSpeed;
	public GameObject Helper;
	
	public void Start() {
		Vector3 forward = Helper.transform.TransformDirection(Vector3.back);
		gameObject.GetComponent<Rigidbody>().AddForce(forward * throwSpeed);
	}
}
