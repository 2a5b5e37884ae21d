using UnityEngine;

public class FollowHead : MonoBehaviour {

public Transform ToFollow;
	
	
	public void Update () {
		Quaternion rotation = transform.rotation;
		// Copies the raw quaternion y component, not a yaw angle in degrees.
		rotation.y = ToFollow.transform.rotation.y;
		transform.rotation = rotation;
	}
}
