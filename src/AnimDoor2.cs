/*
 * Handles a door the player can open, close or try while it is locked. When a "Playa" or "Drone1"
 * collider enters the trigger, ison is set; Update then disables the tagged Menu object's "Menu"
 * behaviour and shows the hand icon, plus the text when the "hints" preference is 2. A left click
 * plays player, camera and door clips chosen by openLocked, isLocked and isopen, then re-enables
 * the menu. Once kys is set after a use, "Playa" enters and exits no longer change ison.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AnimDoor2 : MonoBehaviour {
public GameObject Player;
public string AnimName = "default";
public string AnimName2 = "default";
public string AnimName3 = "default";
public string AnimName4 = "default";
public string lockedAnim = "locked1";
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
public bool isopen = false;
public string CloseAnim;
public bool isLocked;
public bool openLocked;
public string unlockanim = "unlockopen";
public bool useCam = true;
public bool kys;
public bool lookmenu = true;
public bool openMonster = true;
/// <summary>
/// With lookmenu false, menu1 must be assigned in the Inspector, because the exit and Update paths
/// use it.
/// </summary>
public void Start(){
if(lookmenu == true)
menu1 = GameObject.FindGameObjectWithTag("Menu");
}
public void OnTriggerEnter(Collider other){
if(other.gameObject.tag == "Playa" && kys == false)
{
ison = true;
}
// A Ghost opens only a closed, unlocked door; for a locked one it plays lockedAnim and isopen
// stays false.
if (other.gameObject.tag == "Ghost"){
	if (openMonster == true){
		if (isopen == false){
			if (isLocked == false){
				door.GetComponent<Animation>().Play(AnimName2);
				isopen = true;
			}else{
				door.GetComponent<Animation>().Play(lockedAnim);
			}
		}
	
	}
}
if(other.gameObject.tag == "Drone1")
{
ison = true;
}
}
public void OnTriggerExit(Collider other){
if(other.gameObject.tag == "Playa" && kys == false)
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
// NoHand hides the prompt every frame; while ison is true, hand is then set to !NoHand, so it
// stays hidden.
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
		// openLocked is a one-shot unlock: it plays unlockanim whatever isLocked holds, toggles
		// isopen and clears itself, but leaves isLocked as it was.
		if (openLocked == true){
			Player.GetComponent<Animation>().Play(AnimName);
			Cam.GetComponent<Animation>().Play("movecam");
			door.GetComponent<Animation>().Play(unlockanim);
			((Behaviour)menu1.GetComponent("Menu")).enabled = true;
			openLocked = false;
			ison = false;
			isopen = !isopen;
			kys = true;
			ison = false;
			hand.enabled = false;
			txt.enabled = false;
		}else{
			if (isLocked == false){
					if (isopen == false){
					Player.GetComponent<Animation>().Play(AnimName);
					
					if(useCam == true)
						Cam.GetComponent<Animation>().Play("movecam");
					
					door.GetComponent<Animation>().Play(AnimName2);
					((Behaviour)menu1.GetComponent("Menu")).enabled = true;
					isopen = true;
					kys = true;
					ison = false;
					hand.enabled = false;
					txt.enabled = false;
				}else{
					Player.GetComponent<Animation>().Play(AnimName);
					
					if(useCam == true)
						Cam.GetComponent<Animation>().Play("movecam");
					
					door.GetComponent<Animation>().Play(CloseAnim);
					((Behaviour)menu1.GetComponent("Menu")).enabled = true;
					isopen = false;
					kys = true;
					ison = false;
					hand.enabled = false;
					txt.enabled = false;
				}
			}else
			{
				// On a locked door, ison and kys stay unchanged, so each click replays the locked
				// clips while the player stays inside.
				Player.GetComponent<Animation>().Play(AnimName);
				
				if(useCam == true)
					Cam.GetComponent<Animation>().Play("movecam");
				
				door.GetComponent<Animation>().Play(lockedAnim);
				((Behaviour)menu1.GetComponent("Menu")).enabled = true;
			}
		}
}
}
}
}
