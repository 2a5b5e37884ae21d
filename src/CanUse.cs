/*
 * Tracks a soda-can count saved in PlayerPrefs under "canamount", shows it in a text, and drinking
 * a can changes the LifeCamera and SprintMeter state.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanUse : MonoBehaviour {
	public 	int canamount;
	public 	Text texto;
	public 	AudioSource soundek;
	public 	LifeCamera LifeScript;
	public 	SprintMeter Sprint;
	
	public 	bool texty = true;
	
	
	
	public void Start (){
		canamount = PlayerPrefs.GetInt("canamount");
		// texty selects between a labelled text, such as "Soda Can (3)", and the bare number.
		if(texty == true)
		texto.text = "Soda Can" + " (" + canamount + ")"; else texto.text = "" + canamount;
		// A saved count of 10 or more is stored as 10. Check then re-reads it, so a saved 12 shows
		// 12 at first and then 10.
		if (canamount >= 10)
		{
			PlayerPrefs.SetInt("canamount", 10);
			Check();
		}
	}
	/// <summary>
	/// Refreshes the text from the saved value and asks LifeScript to recheck its state.
	/// </summary>
	public 	void Check () {
		canamount = PlayerPrefs.GetInt("canamount");
		if(texty == true)
		texto.text = "Soda Can" + " (" + canamount + ")"; else texto.text = "" + canamount;
		LifeScript.Checky();
	}
	public void Drink () {
		// Nothing happens at zero cans, so the count never goes below 0.
		if (canamount > 0)
		{
		// The saved value is written first, and the field is then read back from it.
		PlayerPrefs.SetInt("canamount", canamount - 1);
		canamount = PlayerPrefs.GetInt("canamount");
		if(texty == true)
		texto.text = "Soda Can" + " (" + canamount + ")"; else texto.text = "" + canamount;
		
		// Each drink lowers LifePoints by 25, and the new value is saved under "Life".
		LifeScript.LifePoints -= 25;
		LifeScript.Checky();
		
		PlayerPrefs.SetFloat ("Life", LifeScript.LifePoints);
		soundek.Play();
		Sprint.Ready();
		}
	}
}
