/*
 * While a "Playa" or "Drone1" collider is inside the trigger, Update disables the Menu behaviour
 * and shows the hand icon, plus the text when "hints" is 2. A left click plays clips on the
 * player, camera, door and stuff objects, activates flashlight and enables Player2's Animation.
 * ison is not cleared on click, so every click while inside replays the whole set. Leaving the
 * trigger hides the prompt and re-enables the menu.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AnimationPlayFindObject1 : MonoBehaviour {
public GameObject Player;
public string AnimName = "default";
public string AnimName2 = "default";
public string AnimName3 = "default";
public string AnimName4 = "default";
public GameObject Cam;
public bool ison;
public RawImage hand;
public Text txt;
public GameObject door;
public GameObject menu1;
public GameObject stuff;
public bool NoHand = false;
public GameObject PlayerFlash;
public GameObject flashlight;
public GameObject spotlight;
public bool pills;
public GameObject Player2;
public string FPPAnim = "movecam";
public bool LookForMenu = true;
public void Start(){
// The "drink1" player clip is paired with the "drinkup" camera clip, overriding any FPPAnim set in
// the Inspector.
if (AnimName == "drink1"){
	FPPAnim = "drinkup";
}
hand.gameObject.tag = "gui";
if(LookForMenu == true)
	menu1 = GameObject.FindGameObjectWithTag("Menu");
}
public void OnTriggerEnter(Collider other){
if(other.gameObject.tag == "Playa")
{
ison = true;
}
if(other.gameObject.tag == "Drone1")
{
ison = true;
}
}
public void OnTriggerExit(Collider other){
if(other.gameObject.tag == "Playa")
{
ison = false;
hand.enabled = false;
txt.enabled = false;
((Behaviour)menu1.GetComponent("Menu")).enabled = true;
}

if(other.gameObject.tag == "Drone1")
{
ison = false;
hand.enabled = false;
txt.enabled = false;
((Behaviour)menu1.GetComponent("Menu")).enabled = true;
}

}
public void Update() {
if (NoHand == true){
hand.enabled = false;
txt.enabled = false;
}
if(ison == true)
{
((Behaviour)menu1.GetComponent("Menu")).enabled = false;
hand.enabled = !NoHand;
if (PlayerPrefs.GetInt("hints") == 2)
	txt.enabled = !NoHand;
if (Input.GetMouseButtonDown(0)){
Player.GetComponent<Animation>().Play(AnimName);
Cam.GetComponent<Animation>().Play(FPPAnim);
door.GetComponent<Animation>().Play(AnimName2);
((Behaviour)menu1.GetComponent("Menu")).enabled = true;
stuff.GetComponent<Animation>().Play(AnimName3);
	// With pills set, Player2 plays AnimName4; its Animation is enabled a few lines below anyway.
	if (pills == true){
		Player2.GetComponent<Animation>().enabled = true;
		Player2.GetComponent<Animation>().Play(AnimName4);
	}
// Every click forces the light on: PlayerFlash plays "flashlight", the flashlight object is
// activated and spotlight plays "enable1".
PlayerFlash.GetComponent<Animation>().Play("flashlight");
flashlight.SetActive(true);
spotlight.GetComponent<Animation>().Play("enable1");
Player2.GetComponent<Animation>().enabled = true;
}
}
}
}
