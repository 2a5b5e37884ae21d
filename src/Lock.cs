/*
 * A code lock. While the "Playa" player is in its trigger, a left click sets uses. From then on,
 * Update pauses the game each frame: it sets time scale 0, frees the cursor, turns on blur, shows
 * the input field and disables both the player controller and the SwitchObject. Click compares the
 * typed text, which Update copies into myname every frame, with TheCode. A match restores play and
 * plays the door animation, while a mismatch restores play and plays a wrong-code animation. Both
 * branches clear uses, which ends the pause.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

[System.Serializable]
public class Lock : MonoBehaviour
{
    public bool ison;
    public bool uses;
    public RawImage hand;
    public Text txt;
    public SwitchObject switch1;
    public FirstPersonController playa2;
    public GameObject menu1;
    public GameObject InputField;
    public Blur blur;
    public UnityEngine.UI.InputField IField;
    public string myname;
    public GameObject door;
    public string animdoor="n";
    public GameObject wrongcode;
    public string TheCode = "69";
    public bool SwobodnyLot;
    public GameObject SwobodnaKamera;
    public GameObject UsunGracza;
    public GameObject CanvasD;

    public virtual void Start()
    {
        menu1 = GameObject.FindGameObjectWithTag("Menu");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Playa")
        {
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", false);
            ison = true;
            // Hint text appears only when the saved "hints" value is 2.
            if (PlayerPrefs.GetInt("hints") == 2)
            {
                txt.enabled = true;
            }
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Playa")
        {
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", true);
            ison = false;
            hand.enabled = false;
            txt.enabled = false;
        }
    }

    public virtual void Update()
    {
        myname = IField.text;
        if (ison == true)
        {
            // Repeated every frame while in range, so the "Menu" component stays off for as long
            // as the player is inside.
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", false);
            hand.enabled = true;
            if (Input.GetMouseButtonDown(0))
            {
                uses = true;
            }
        }
        if (uses == true)
        {
            switch1.enabled = false;
            InputField.SetActive(true);
            Cursor.visible = true;
            blur.enabled = true;
            // Update still runs at time scale 0, so this block repeats each frame until Click
            // clears uses.
            Time.timeScale = 0;
            Cursor.lockState = CursorLockMode.None;
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", false);
            hand.enabled = false;
            txt.enabled = false;
            playa2.enabled = false;
        }
    }

    public virtual void Click()
    {
        // This branch does not return, so the comparison with TheCode still runs afterwards and
        // takes one of its two branches.
        if (SwobodnyLot == true && myname == "Xd")
        {
            SwobodnaKamera.SetActive(true);
            playa2.enabled = false;
            Destroy(UsunGracza);
            Destroy(CanvasD);
        }
        if (myname == TheCode)
        {
            Time.timeScale = 1;
            switch1.enabled = true;
            Cursor.visible = false;
            InputField.SetActive(false);
            blur.enabled = false;
            Cursor.lockState = CursorLockMode.Locked;
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", true);
            playa2.enabled = true;
            uses = false;
            hand.enabled = false;
            txt.enabled = false;
            // Plays the clip named by animdoor on the door's Animation component.
            door.GetComponent<Animation>().Play(animdoor);
        }
        else
        {
            // A wrong entry also unpauses and returns control, then shows the hand icon again, and
            // the text as well when hints is 2.
            Time.timeScale = 1;
            InputField.SetActive(false);
            switch1.enabled = true;
            wrongcode.GetComponent<Animation>().Play("wrong1");
            Cursor.visible = false;
            blur.enabled = false;
            Cursor.lockState = CursorLockMode.Locked;
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", true);
            playa2.enabled = true;
            uses = false;
            hand.enabled = true;
            if (PlayerPrefs.GetInt("hints") == 2)
            {
                txt.enabled = true;
            }
        }
    }
}
