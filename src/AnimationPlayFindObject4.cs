/*
 * When a collider tagged "Playa" enters this trigger, Player's Animation plays AnimName and stops
 * every other clip.
 */
using UnityEngine;

public class AnimationPlayFindObject4 : MonoBehaviour {
	public GameObject Player;
	public string AnimName = "default";
	
	public 	void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Playa") {
			Player.GetComponent<Animation>().Play(AnimName, PlayMode.StopAll);
		}
	}
}
