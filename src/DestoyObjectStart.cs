/*
 * Destroys the target object each time this object is enabled.
 */
using UnityEngine;

public class DestoyObjectStart : MonoBehaviour {
	public 	GameObject ObjToDestroy;
	
	public void OnEnable () {
	Destroy (ObjToDestroy);
		}

	public void Update () {
	}

}
