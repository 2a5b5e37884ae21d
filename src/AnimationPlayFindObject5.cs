/*
 * When a collider tagged "Drone1" enters this trigger, Player's Animation plays AnimName and stops
 * every other clip.
 */
using UnityEngine;

public class AnimationPlayFindObject5 : MonoBehaviour {
	public GameObject Player;
	public string AnimName = "default";
	
	public 	void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Drone1") {
			Player.GetComponent<Animation>().Play(AnimName, PlayMode.StopAll);
		}
	}
}
