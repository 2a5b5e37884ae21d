/*
 * Drives a NavMeshAgent toward the player every frame. On contact with the player it stops the
 * agent, swaps two objects, plays the hit animations and destroys the listed objects.
 */
using UnityEngine;

public class ChaseAI : MonoBehaviour {
	
	public 	NavMeshAgent Nav;
	public 	Transform Player;
	public 	float Speed;
	
	public 	GameObject[] obs;
	public 	Animation animPlayer;
	public 	Animation animFPP;
	
	public 	string name1 = "hitdead1";
	public 	string name2 = "hitdead2";
	
	public 	GameObject[] Destroy1;
	
	public void Start (){
		Nav.speed = Speed;
	}
	
	public void Update (){
		// The destination is set again on each frame, so the agent follows the player as the
		// player moves.
		Nav.destination = Player.position;
	}
	
	public void OnTriggerEnter (Collider other){
		if(other.tag == "Player")
		{
			// A speed of zero stops the agent on the spot. The Update method still sets the
			// destination after this.
			Nav.speed = 0;
			// Assumes obs holds at least two entries: the first is hidden and the second is shown.
			obs[0].SetActive(false);
			obs[1].SetActive(true);
			animPlayer.Play(name1);
			animFPP.Play(name2);
			
			foreach (GameObject Des1 in Destroy1)
			{
				Destroy (Des1);
			}
		}
	}
	
}
