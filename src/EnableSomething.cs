/*
 * Activates the target object each time this object is enabled.
 */
using UnityEngine;

public class EnableSomething : MonoBehaviour {
	public 	GameObject objToEnable;
	
	public void Start () {
	}
	
	public 	void OnEnable () {
	objToEnable.SetActive(true);
	}
}
