/*
 * Turns Col off when a collider with the TriggerName tag enters this trigger.
 */
using UnityEngine;

public class DisableCol : MonoBehaviour {
	public 	string TriggerName = "Player";
	public 	Collider Col;

	public void Start () {
	
	}
	
	public 	void OnTriggerEnter (Collider other) {
		if (other.tag == TriggerName)
		{
			// Col is never turned back on by this code.
			Col.enabled = false;
		}
	}
}
