/*
 * Chooses the camera and light animations each frame from the WASD keys, the sprint state and the
 * hiding state.
 */
using UnityEngine;

public class CameraWalk : MonoBehaviour {
	
	
	public 	Animation anim;
	
	public 	Animation anim2;
	
	public 	Hiding Hide;
	public 	SprintMeter Sprint;
	
	public 	string WalkAnim = "WalkCamera";
	
	public void Update (){
		if(Input.GetKey("w") || Input.GetKey("s") || Input.GetKey("a") || Input.GetKey("d") )

		{
			// These walk fades are requested on every frame a move key is held, not only when a
			// key is first pressed.
			anim.CrossFade( WalkAnim, 0.1f );
			anim2.CrossFade( "WalkLight", 0.3f );
			
				// Running also needs a sprint allowance and no hiding. The run fades are requested
				// after the walk fades in the same frame, so they are the last clips asked for.
				if(Input.GetKey ("left shift") && Sprint.cansprint == true && Hide.ishiding == false)
			{
			anim.CrossFade ( "RunCamera", 0.2f);
			anim2.CrossFade ( "RunLight", 0.5f);
			}
		
		}
		else
		{
			// With no move key held, the camera goes back to idle and the light plays its stop
			// clip.
			anim.CrossFade("IdleCamera",0.5f);
			anim2.CrossFade("StopRun", 0.5f);
			
			
		}
		
	}
	
}
