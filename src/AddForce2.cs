/*
 * At Start, pushes this Rigidbody once along Helper's local left direction, scaled by throwSpeed.
 */
using UnityEngine;

[System.Serializable]
public class AddForce2 : MonoBehaviour {

	public float throwSpeed;
	public GameObject Helper;
	
	public void Start() {
		Vector3 left = Helper.transform.TransformDirection(Vector3.left);
		gameObject.GetComponent<Rigidbody>().AddForce(left * throwSpeed);
	}
}
