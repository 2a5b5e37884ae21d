/*
 * While the player ("Playa") is in the trigger, Update shows the hand icon, and a left click sets
 * uses. From then on, each frame keeps the Menu behaviour off and fades txttotell in. Leaving the
 * trigger after a use clears uses and sets fadedown, which fades the text out over 0.65 seconds on
 * the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class AnimationPlayFindObject2 : MonoBehaviour {
public bool ison;
public bool uses;
public RawImage hand;
public Text txt;
public FirstPersonController playa2;
public GameObject menu1;
public Text txttotell;
public bool DisableDrone;
public GameObject Drone;
public bool fadedown;
public void Start(){
hand.gameObject.tag = "gui";
menu1 = GameObject.FindGameObjectWithTag("Menu");

// Alpha 0 with zero duration hides the text at once, so the first fade-in starts from invisible.
txttotell.CrossFadeAlpha(0, 0, false);
}
public void OnTriggerEnter(Collider other){
if(other.gameObject.tag == "Playa"){
((Behaviour)menu1.GetComponent("Menu")).enabled = false;
ison = true;
if (PlayerPrefs.GetInt("hints") == 2)
	txt.enabled = true;
}
}
public void OnTriggerExit(Collider other){
if(other.gameObject.tag == "Playa"){
((Behaviour)menu1.GetComponent("Menu")).enabled = true;
ison = false;
hand.enabled = false;
txt.enabled = false;

// Leaving without having clicked sets nothing, so no fade-out runs.
if (uses == true){
	uses = false;
	fadedown = true;
}
}
}
public void Update() {
if(ison == true)
{
((Behaviour)menu1.GetComponent("Menu")).enabled = false;
hand.enabled = true;

if (uses == false){
	if (Input.GetMouseButtonDown(0))
		uses = true;
	}
		
}

if (fadedown == true){
	txttotell.CrossFadeAlpha(0, 0.65f, false);
	fadedown = false;
}

if (uses == true){
((Behaviour)menu1.GetComponent("Menu")).enabled = false;

txttotell.enabled = true;
txttotell.CrossFadeAlpha(1.0f, 0.5f, false);
}
}
}
