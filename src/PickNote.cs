/*
 * Handles picking up a note. A collider tagged "Playa" or "Drone1" entering the trigger sets ison,
 * which shows the hand prompt and disables the Menu component; leaving the trigger hides the
 * prompt and re-enables the Menu. A left click while ison is set calls Nootes.Check and plays the
 * configured animations on the player, camera, door and stuff objects. It also switches the
 * flashlight object on and plays the flashlight and spotlight animations. NoHand hides the prompt
 * while the pickup still works.
 */
using UnityEngine;
using UnityEngine.UI;
using FirstPerson = UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class PickNote : MonoBehaviour
{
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
	public bool NoHand;
	public GameObject PlayerFlash;
	public GameObject flashlight;
	public GameObject spotlight;
	public bool pills;
	public GameObject Player2;
	public string FPPAnim = "movecam";
	public NoteSystem Nootes;

	public virtual void Start()
	{
		menu1 = GameObject.FindGameObjectWithTag("Menu");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Playa")
			ison = true;
		if(other.gameObject.tag == "Drone1")
			ison = true;
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Playa")
		{
			ison = false;
			hand.enabled = false;
			txt.enabled = false;
			menu1.GetComponent<Menu>().enabled = true;
		}
		if(other.gameObject.tag == "Drone1")
		{
			ison = false;
			hand.enabled = false;
			txt.enabled = false;
			menu1.GetComponent<Menu>().enabled = true;
		}
	}

	public virtual void Update()
	{
		if(NoHand == true)
		{
			hand.enabled = false;
			txt.enabled = false;
		}
		if(ison == true)
		{
			menu1.GetComponent<Menu>().enabled = false;
			// hand and txt follow !NoHand, so with NoHand set the prompt stays hidden even inside
			// the trigger.
			hand.enabled = !NoHand;
			if(PlayerPrefs.GetInt("hints") == 2)
				txt.enabled = !NoHand;
			if(Input.GetMouseButtonDown(0))
			{
				Nootes.Check();
				Player.GetComponent<Animation>().Play(AnimName);
				Cam.GetComponent<Animation>().Play(FPPAnim);
				door.GetComponent<Animation>().Play(AnimName2);
				menu1.GetComponent<Menu>().enabled = true;
				stuff.GetComponent<Animation>().Play(AnimName3);
				// AnimName4 plays on Player2 only when pills is set, but Player2's Animation
				// component is enabled below either way.
				if(pills == true)
				{
					Player2.GetComponent<Animation>().enabled = true;
					Player2.GetComponent<Animation>().Play(AnimName4);
				}
				PlayerFlash.GetComponent<Animation>().Play("flashlight");
				this.flashlight.SetActive(true);
				spotlight.GetComponent<Animation>().Play("enable1");
				Player2.GetComponent<Animation>().enabled = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
