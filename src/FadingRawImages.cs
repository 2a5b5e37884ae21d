/*
 * Shows a set of raw images after a delay, keeps them up for a while and then fades them out. It
 * starts when the object is enabled, or on the first player entry if ActivateTrigger is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadingRawImages : MonoBehaviour {
	public 	RawImage[] texts;
	private 	float timer = 0;
	private 	float timer1 = 0;
	public 	float timeToStop;
	public 	float appearDelay;
	public 	bool go = false;
	public 	bool go1 = false;
	
	public 	bool ActivateTrigger = false;
	
	public 	bool Work = true;
	
	public 	float fadeouttime = 0.3f;
	
	public void OnEnable () {
	// With ActivateTrigger off, the sequence starts again each time the object is enabled.
	if(ActivateTrigger == false)go1 = true;
	}
	
	public void OnTriggerEnter (Collider other) {
		if(ActivateTrigger == true && Work == true)
		{
			if (other.gameObject.tag == "Player") {
				go1 = true;
				// Clearing Work means only the first player entry starts the sequence.
				Work = false;
			}
		}
	}
	
	public void Update () {
	if(go1 == true)
	{
		timer1 += Time.deltaTime;
			// After appearDelay seconds the images are enabled, set to transparent at once, and
			// faded in over 0.3 seconds.
			if (timer1 > appearDelay)
			{
				timer1 = 0;
				go1 = false;
				go = true;
				foreach(RawImage text in texts)
				{
					text.CrossFadeAlpha(0, 0, false);
					text.enabled = true;
					text.CrossFadeAlpha(1, 0.3f, false);
				}
			}
			
	}
	// The display timer starts on the same frame the images appear. With appearDelay 1 and
	// timeToStop 3, the fade-out starts about 4 seconds after the start.
	if(go == true)
	{
    	timer += Time.deltaTime;
        if (timer > timeToStop)
		{
			timer = 0;
			go = false;
			foreach(RawImage text in texts)
				{
					text.CrossFadeAlpha(0, fadeouttime, false);
				}
			
		}
		
	}
    
}
}
