/*
 * Sets the global time scale to time1 each time the object is enabled. For example, 0 pauses and 1
 * is normal speed.
 */
using UnityEngine;

public class ChangeTimeScale : MonoBehaviour {
	public 	float time1;
	
	
	public void OnEnable(){
		Time.timeScale = time1;
				
	}
	
}
