/*
 * Runs a one-time credits fade. Both texts start hidden, fade in after 2 seconds and fade out
 * after 5.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeInCredits : MonoBehaviour {
	public 	float timer1;
	public 	float timer2;
	
	public 	Text Text1;
	public 	Text Text2;
	
	public 	bool work1 = true;
	public 	bool work2 = true;
	
	
	public void Start (){
		// A zero-length fade hides the texts instantly before they are enabled, so they never
		// flash at full alpha.
		Text1.CrossFadeAlpha(0, 0, false);
		Text2.CrossFadeAlpha(0, 0, false);
		
		Text1.enabled = true;
		Text2.enabled = true;
	}
	
	public void FadeIn (){
		// Passing 2 as the target alpha fades the texts in over one second.
		Text1.CrossFadeAlpha(2, 1, true);
		Text2.CrossFadeAlpha(2, 1, true);
	}
	
	public void Update () {
		// Both timers start together, so the fade-in begins at 2 seconds and ends near 3, and the
		// fade-out begins at 5.5. Each timer fires only once because its work flag is cleared.
		if( work1 == true)
		{
		timer1 = timer1 + Time.deltaTime;
		if(timer1 >= 2)
		{
		FadeIn();
		work1 = false;
		timer1 = 0;
		}
		}
		
		if( work2 == true)
		{
		timer2 = timer2 + Time.deltaTime;
		if(timer2 >= 5.5f)
		{
		work2 = false;
		timer2 = 0;
		FadeOut();
		}
		}
	}
	
	public void FadeOut (){
		Text1.CrossFadeAlpha(0, 1, true);
		Text2.CrossFadeAlpha(0, 1, true);
	}
}
