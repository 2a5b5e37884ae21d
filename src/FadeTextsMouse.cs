/*
 * Fades a group of UI texts in or out over a quarter second when Enter1 or Exit1 is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeTextsMouse : MonoBehaviour {
	
	public Text[] texts;
	
	
    public void OnEnable () {
		// On each enable the texts are made invisible at once, so they start hidden until Enter1
		// runs.
		foreach (Text text in texts)
		text.CrossFadeAlpha(0, 0, true);
    }
	
	public void Enter1 () {
		foreach (Text text in texts)
		text.CrossFadeAlpha(1, .25f, true);
	}
	
	public void Exit1 () {
		foreach (Text text in texts)
		text.CrossFadeAlpha(0, .25f, true);
	}
    
}
