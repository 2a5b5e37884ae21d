/*
 * Cross-fades the flashlight animation between stop, walk and run from the WASD keys and the
 * sprint state.
 */
using UnityEngine;

public class FlashlightWalk : MonoBehaviour {
	
	
	public 	Animation anim2;
	public 	SprintMeter Sprint;
	
	
	public void Update (){
		if(Input.GetKey("w") || Input.GetKey("s") || Input.GetKey("a") || Input.GetKey("d") )

		{
			anim2.CrossFade( "WalkLight", 0.3f );
			
				// The run fade needs left shift and a sprint allowance. It is requested after the
				// walk fade, so it is the last clip asked for while running.
				if(Input.GetKey ("left shift") && Sprint.cansprint == true)
			{
			anim2.CrossFade ( "RunLight", 0.5f);
			}
		
		}
		else
		{
			anim2.CrossFade("StopRun", 0.5f);
			
			
		}
		
	}
	
}
