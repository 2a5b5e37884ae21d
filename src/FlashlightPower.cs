/*
 * Changes the flashlight's settings once, when the player first enters this trigger.
 */
using UnityEngine;

public class FlashlightPower : MonoBehaviour {
	public 	flashlight flash;
	public 	bool work = true;
	
	public 	void OnTriggerEnter (Collider other) {
		if( other.tag == "Player" && work == true)
		{
			flash.myLight.intensity = 1;
			flash.MaxIntensity = 1.4f;
			flash.Skup = false;
			
			// Clearing work makes any later entries do nothing.
			work = false;
		}
	}
}
