using UnityEngine;

public class FollowHead : MonoBehaviour {

public Transform ToFollow;
	
	
	public void Update () {
		Quaternion rotation = transform.rotation;
		// Takes the head's yaw and keeps this object's own pitch and roll.
		rotation = Quaternion.Euler(rotation.eulerAngles.x, ToFollow.transform.rotation.eulerAngles.y, rotation.eulerAngles.z);
		transform.rotation = rotation;
	}
}
