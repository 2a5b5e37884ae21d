/*
 * Drives a six-digit keypad. A "Playa" trigger sets ison, and a left click then pauses the world
 * and opens the keypad view, while Escape closes it and discards the typed code. Each AddN button
 * appends its digit to strg, counts it in intoff, plays the click sound and calls Check. After the
 * sixth digit, Check compares strg with PASS when IsWorking is set. When IsWorking is not set, it
 * closes the view and plays the TextEnable1 animation instead. Either way the entry starts over.
 */
using UnityEngine;
using UnityEngine.UI;
using ImageEffects = UnityStandardAssets.ImageEffects;
using FirstPerson = UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class PadlockUse : MonoBehaviour
{
	public bool ison;
	public RawImage hand;
	public Text txt;
	public GameObject menu1;
	public GameObject Laptop;
	public GameObject[] oks;
	public bool use;
	public ImageEffects.Blur bluro;
	public InputField field;
	public FirstPerson.FirstPersonController control;
	public flashlight light1;
	public GameObject[] dis;
	public Animation meh;
	public GameObject animo;
	public string strg;
	public int intoff;
	public AudioSource sound;
	public Animation doorOpen;
	public Animation text1;
	public string PASS = "563478";
	public bool IsWorking = true;

	public virtual void Start()
	{
		menu1 = GameObject.FindGameObjectWithTag("Menu");
	}

	public virtual void Update()
	{
		if(ison == true)
		{
			menu1.GetComponent<Menu>().enabled = false;
			hand.enabled = true;
			if(PlayerPrefs.GetInt("hints") == 2)
				txt.enabled = true;
			if(Input.GetMouseButtonDown(0))
			{
				// Time.timeScale is set to 0 so the world stops while the keypad is open; Escape
				// and Leave restore it to 1.
				Time.timeScale = 0;
				bluro.enabled = true;
				control.enabled = false;
				Laptop.SetActive(true);
				Cursor.visible = true;
				light1.enabled = false;
				Cursor.lockState = CursorLockMode.None;
			}
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Time.timeScale = 1;
				bluro.enabled = false;
				control.enabled = true;
				Laptop.SetActive(false);
				light1.enabled = true;
				strg = string.Empty;
				intoff = 0;
				Cursor.lockState = CursorLockMode.Locked;
				Cursor.visible = false;
			}
		}
	}

	public virtual void Check()
	{
		if(intoff == 6)
		{
			// intoff is reset before testing, so a wrong six-digit code such as 111111 clears strg
			// and leaves the keypad open for a new attempt.
			intoff = 0;
			if(IsWorking == true)
			{
				// Only a match closes the keypad and plays the door opening and offy1 animations.
				if(strg == PASS)
				{
					Leave();
					doorOpen.Play("opendoor0a");
					meh.Play("offy1");
				}
			}
			else
			{
				Leave();
				text1.Play("TextEnable1");
			}
			strg = string.Empty;
		}
	}

	public virtual void Add1()
	{
		// Every AddN method follows this pattern and differs only in the digit it appends.
		strg += "1";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add2()
	{
		strg += "2";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add3()
	{
		strg += "3";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add4()
	{
		strg += "4";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add5()
	{
		strg += "5";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add6()
	{
		strg += "6";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add7()
	{
		strg += "7";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add8()
	{
		strg += "8";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Add9()
	{
		strg += "9";
		intoff++;
		sound.Play();
		Check();
	}

	public virtual void Leave()
	{
		Time.timeScale = 1;
		bluro.enabled = false;
		Laptop.SetActive(false);
		control.enabled = true;
		Cursor.visible = false;
		light1.enabled = true;
		Cursor.lockState = CursorLockMode.Locked;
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
