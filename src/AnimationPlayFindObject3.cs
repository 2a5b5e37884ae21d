/*
 * While the player ("Playa") is inside, Update shows the hand and hint text and disables the Menu
 * behaviour. A left click plays the player and camera clips, adds 300 to the flashlight
 * component's battery and plays "takebattery" on this object.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AnimationPlayFindObject3 : MonoBehaviour {
public bool ison;
public RawImage hand;
public Text txt;
public GameObject flashlight;
public GameObject menu1;
public GameObject player;
public GameObject cam;
public string camanim = "movecam";
public string v1anim = "openanim1";
public bool FindMenu = true;
public void Start(){
	// With FindMenu false, menu1 must be set in the Inspector, because the exit and Update paths
	// use it.
	if (FindMenu == true){
	menu1 = GameObject.FindGameObjectWithTag("Menu");
	}
}
public void OnTriggerEnter(Collider other){
if(other.gameObject.tag == "Playa"){
ison = true;
}
}
public void OnTriggerExit(Collider other){
if(other.gameObject.tag == "Playa"){
((Behaviour)menu1.GetComponent("Menu")).enabled = true;
ison = false;
hand.enabled = false;
txt.enabled = false;
}
}
public void Update() {
if(ison == true)
{
((Behaviour)menu1.GetComponent("Menu")).enabled = false;
hand.enabled = true;
if (PlayerPrefs.GetInt("hints") == 2)
	txt.enabled = true;

// Nothing here clears ison, so each further click while still inside adds another 300.
if (Input.GetMouseButtonDown(0)){
player.GetComponent<Animation>().Play(v1anim);
cam.GetComponent<Animation>().Play(camanim);
this.flashlight.GetComponent<flashlight>().battery = this.flashlight.GetComponent<flashlight>().battery + 300;
GetComponent<Animation>().Play("takebattery");
}
}
}
}
