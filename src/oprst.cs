/*
 * Works as a cheat console. Tab shows Obiekt, and each frame the InputField text is compared
 * against fixed codes. These load a floor scene, enable the death sound source, or set the
 * "immortal" PlayerPrefs value to 69 or 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class oprst :MonoBehaviour {
	public UnityEngine.UI.InputField IField;
	public GameObject Obiekt;
	public AudioSource audjo;
	public void Start () {
		
	}
	public void Update () {
		if(Input.GetKeyDown(KeyCode.Tab)) Obiekt.SetActive(true);
		string text1;
		text1  = IField.text;
		if(text1 == "fl1") Application.LoadLevel("floor1");
		if(text1 == "fl2") Application.LoadLevel("floor2");
		if(text1 == "fl3") Application.LoadLevel("floor3");
		if(text1 == "fl4") Application.LoadLevel("floor4");
		if(text1 == "fl5") Application.LoadLevel("floor5");
		if(text1 == "fl6") Application.LoadLevel("floor6");
		if(text1 == "fl7") Application.LoadLevel("floor7");
		if(text1 == "fl8") Application.LoadLevel("floor8");
		if(text1 == "fl9") Application.LoadLevel("floor9");
		// Floor 10 takes "fl010", not "fl10", and the special floor "fl069", as "fl1" and "fl6" would
		// load first.
		if(text1 == "fl010") Application.LoadLevel("floor10");
		if(text1 == "fl069") Application.LoadLevel("St2Floor5");
		if (text1 == "deathsound") audjo.enabled = true;
		// Only exact matches count. Nothing clears the field, so a matching code repeats its
		// action every frame until the text changes.
		if (text1 == "immortal") 
		PlayerPrefs.SetInt("immortal",69);
		if (text1 == "notimmortal") 
		PlayerPrefs.SetInt("immortal",0);
		
	}
}
