/*
 * Cross-fades one camera animation between idle, walk and run from the WASD keys and the sprint
 * state.
 */
using UnityEngine;

public class CameraWalkJoe : MonoBehaviour {
	
	
	public 	Animation anim;
	public 	SprintMeter Sprint;
	
	public 	string WalkAnim = "WalkCamera";
	
	public void Update (){
		if(Input.GetKey("w") || Input.GetKey("s") || Input.GetKey("a") || Input.GetKey("d") )

		{
			anim.CrossFade( WalkAnim, 0.1f );
			// This check runs only while a move key is held, and its run fade follows the walk
			// fade in the same frame.
			if(Input.GetKey ("left shift") && Sprint.cansprint == true)
			anim.CrossFade ( "RunCamera", 0.2f);
		
		}
		else
		{
			anim.CrossFade("IdleCamera",0.5f);
		}
		
	}
	
}
