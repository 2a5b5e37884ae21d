/*
 * Once enabled, lowers every listed source's volume a little each frame until the component is
 * disabled.
 */
using UnityEngine;

public class AudioFade : MonoBehaviour {
	public 	bool go = false;
	public 	float fadespeed = 8;
	public 	AudioSource[] audioSources;
	
	public void OnEnable (){
		go = true;
	}
	
	public void Update (){
		if(go == true){
			foreach (AudioSource audioSource in audioSources) {
    			// The volume falls by 1/fadespeed per second, so with fadespeed 8 a source at
    			// volume 1 reaches 0 after about 8 seconds.
    			audioSource.volume  -= Time.deltaTime/fadespeed;
				}
		}
	}
}
