/*
 * Cross-fades between danger and chase music sources. Flags start each fade, and each flag clears
 * itself once its target volume is reached.
 */
using UnityEngine;

public class DynamicMusic : MonoBehaviour {
	
	public 	AudioSource audiodanger;
	public 	AudioSource audiochase;
	
	public 	float timer1;
	
	public 	bool dangerstart = false;
	public 	bool chasestart = false;
	
	public 	bool stopevery = false;
	
	public 	int ChaseDelay = 10;
	
	public 	void Danger () {
	}
	
	public void Update () {
		if(dangerstart ==  true)
		{
			audiodanger.enabled = true;
			// The chase track fades at 1/20 per second, so from volume 1 it takes about 20
			// seconds. Danger music starts rising only after the chase track reaches 0.
			audiochase.volume -= Time.deltaTime / 20;
			if(audiochase.volume <= 0)
			{
				audiochase.volume = 0;
				audiochase.enabled = false;
				audiodanger.volume += Time.deltaTime / 20;
			}
			// This check runs even while the chase track is still fading. If the danger volume is
			// already at 0.3 or more, the fade ends at once at 0.3.
			if (audiodanger.volume >= 0.3f)
			{
				audiodanger.volume = 0.3f;
				dangerstart = false;
			}
		}
		
		if(chasestart == true)
		{		
			audiodanger.volume -= Time.deltaTime / 2;
			if(audiodanger.volume <= 0)
			{
				audiodanger.volume = 0;
				audiochase.enabled = true;
				audiodanger.enabled = false;
				// The chase track rises at 1/ChaseDelay per second once danger is silent. With
				// ChaseDelay 10, reaching 0.15 takes about 1.5 seconds.
				audiochase.volume += Time.deltaTime / ChaseDelay;
			}
			if (audiochase.volume >= 0.15f)
			{
				audiochase.volume = 0.15f;
				chasestart = false;
			}
			
		}
		
		if(stopevery == true)
		{
			// Fades the chase track at 1/13 per second while stopevery is set, with no stop
			// condition in this method.
			audiochase.volume -= Time.deltaTime / 13;
		}
	}
}
