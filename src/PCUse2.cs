/*
 * Lets the player use a laptop while standing in a trigger. A collider tagged "Playa" entering the
 * trigger sets ison, and while ison is set Update shows the hand prompt and disables the Menu
 * component. A left click then opens the Laptop view, blurs the scene, stops first-person control
 * and frees the cursor. UI buttons call CallApp, CallAppOff, Check, PlayVid and OpenCommunication
 * to switch the panels in oks. PlayVid starts a timer that, after 18.25 seconds, closes the laptop
 * through Leave and plays the light and PC shutdown animations.
 */
using UnityEngine;
using UnityEngine.UI;
using ImageEffects = UnityStandardAssets.ImageEffects;
using FirstPerson = UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class PCUse2 : MonoBehaviour
{
	public bool ison;
	public RawImage hand;
	public Text txt;
	public GameObject menu1;
	public GameObject Laptop;
	public GameObject[] oks;
	public bool use;
	public ImageEffects.Blur bluro;
	public UnityEngine.UI.InputField field;
	public UnityEngine.UI.InputField password;
	public FirstPerson.FirstPersonController control;
	public flashlight light1;
	public GameObject[] dis;
	public Animation meAnim;
	public Animation dur;
	public Animation sofa;
	public GameObject cursor1;
	public float timo;
	public bool wait;
	public Animation lights;
	public Animation pc6;
	public Animation msgsend;
	public bool bul1 = true;

	public virtual void Start()
	{
		menu1 = GameObject.FindGameObjectWithTag("Menu");
	}

	public virtual void CallApp()
	{
		oks[0].SetActive(true);
	}

	public virtual void OpenCommunication()
	{
		// bul1 starts true and is cleared here, so the sendhelp1 animation plays only on the first
		// call.
		if(bul1 == true)
		{
			msgsend.Play("sendhelp1");
			bul1 = false;
		}
	}

	public virtual void CallAppOff()
	{
		oks[0].SetActive(false);
	}

	public virtual void Update()
	{
		if(wait == true)
		{
			timo += Time.deltaTime;
			// wait is set by PlayVid, so this fires once timo passes 18.25 seconds, then resets
			// both so the shutdown sequence does not repeat.
			if(timo > 18.25f)
			{
				timo = 0;
				wait = false;
				Leave();
				lights.Play("lightsoff");
				pc6.Play("offpc");
			}
		}
		if(ison == true)
		{
			menu1.GetComponent<Menu>().enabled = false;
			hand.enabled = true;
			if(PlayerPrefs.GetInt("hints") == 2)
				txt.enabled = true;
			if(Input.GetMouseButtonDown(0))
			{
				// Clearing ison stops this block from reopening the laptop on later clicks while
				// it is open.
				ison = false;
				hand.enabled = false;
				txt.enabled = false;
				bluro.enabled = true;
				control.enabled = false;
				Laptop.SetActive(true);
				Cursor.visible = true;
				light1.enabled = false;
				if(PlayerPrefs.GetInt("Cursor") == 0)
					cursor1.SetActive(false);
				Cursor.lockState = CursorLockMode.None;
			}
		}
	}

	public virtual void PlayVid()
	{
		oks[0].SetActive(false);
		oks[2].SetActive(false);
		oks[1].SetActive(true);
		meAnim.Play("CamBaby1");
		wait = true;
	}

	public virtual void Leave()
	{
		bluro.enabled = false;
		Laptop.SetActive(false);
		control.enabled = true;
		Cursor.visible = false;
		light1.enabled = true;
		// Leave sets ison back, so if the player is still inside the trigger the prompt returns
		// and another click reopens the laptop.
		ison = true;
		if(PlayerPrefs.GetInt("Cursor") == 0)
			cursor1.SetActive(true);
		Cursor.lockState = CursorLockMode.Locked;
	}

	public virtual void Check()
	{
		// When both fields match, the panel at oks[0] is hidden and oks[1] is shown. Otherwise
		// both input fields are cleared and the player must retype.
		if(field.text == "gabby600" && password.text == "ppap")
		{
			oks[0].SetActive(false);
			oks[1].SetActive(true);
		}
		else
		{
			field.text = string.Empty;
			password.text = string.Empty;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Playa")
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
	}

	public virtual void Main()
	{
	}
}
