/*
 * Types word into a UI text one character at a time, and fades the text out whenever fade1 is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AutoWrite : MonoBehaviour {
	public 	float letterPause = 0.2f;
	public 	AudioClip sound;
	public 	AudioSource audio1;
	public 	Text text1;
	public 	string word;

	public 	bool fade1 = false;
 
	public void Start () {
		// The text is made fully opaque at once and then emptied, so a fade left over from earlier
		// does not hide the typing.
		text1.CrossFadeAlpha(1, 0, false);
		text1.text = "";
 
		StartCoroutine(TypeText());
	}
 
 	public void Update (){
		if(fade1 == true){
			// The flag is cleared first so the one-second fade-out starts only once for each time
			// fade1 is set.
			fade1 = false;
			text1.CrossFadeAlpha(0, 1, true);
		}
	}
 
	public IEnumerator TypeText (){
		foreach (char letter in word.ToCharArray()) 
		{
			text1.text += letter;
			// Each character waits letterPause seconds, so a 10-letter word at 0.2 takes about 2
			// seconds.
			yield return new WaitForSeconds (letterPause);
		}
	}
}
