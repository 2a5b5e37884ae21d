/*
 * Turns a laptop into an interactive screen. While a Playa-tagged collider is in the trigger,
 * prompts are shown and the menu is disabled; a click pauses the game, blurs the view, disables
 * the player controller and flashlight, and opens the laptop UI with a free cursor. LogIn, Leave
 * and OpenEv are public and are not called from within this class: Leave undoes the pause, LogIn
 * checks the typed code, and OpenEv switches the dis objects and starts the elevator animations.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class LaptopUse : MonoBehaviour
{
    public bool ison = false;
    public RawImage hand;
    public Text txt;
    public GameObject menu1;
    public GameObject Laptop;
    public GameObject[] oks;
    public bool use = false;
    public Blur bluro;
    public UnityEngine.UI.InputField field;
    public FirstPersonController control;
    public flashlight light1;
    public GameObject[] dis;
    public Animation elevator;
    public Animation meh;
    public GameObject animo;

    void Start()
    {
        // Replaces any inspector value of menu1 with the object tagged Menu.
        menu1 = GameObject.FindGameObjectWithTag("Menu");
    }

    void Update()
    {
        if (ison == true)
        {
            ((Behaviour)menu1.GetComponent("Menu")).enabled = false;
            hand.enabled = true;
            if (PlayerPrefs.GetInt("hints") == 2)
                txt.enabled = true;
            if (Input.GetMouseButtonDown(0))
            {
                // A timeScale of 0 pauses time-based gameplay, but Update still runs, so the click
                // check keeps working; Leave sets the timeScale back to 1.
                Time.timeScale = 0;
                bluro.enabled = true;
                control.enabled = false;
                Laptop.SetActive(true);
                Cursor.visible = true;
                light1.enabled = false;
                Cursor.lockState = CursorLockMode.None;
            }
        }
    }

    /// <summary>
    /// dis needs at least two entries: the first is hidden and the second is shown.
    /// </summary>
    public void OpenEv()
    {
        dis[0].SetActive(false);
        dis[1].SetActive(true);
        animo.SetActive(true);
        elevator.Play("elevator1a");
        meh.Play("moveaway1");
    }

    public void Leave()
    {
        Time.timeScale = 1;
        bluro.enabled = false;
        Laptop.SetActive(false);
        control.enabled = true;
        Cursor.visible = false;
        light1.enabled = true;
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void LogIn()
    {
        // Only these two exact spellings pass. On success oks[1] is shown and oks[0] is destroyed,
        // so oks needs two entries; any other text clears the field for another try.
        if (field.text == "HELL500" || field.text == "hell500")
        {
            oks[1].SetActive(true);
            Destroy(oks[0]);
        }
        else field.text = string.Empty;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Playa")
        {
            ison = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Playa")
        {
            ison = false;
            hand.enabled = false;
            txt.enabled = false;
            ((Behaviour)menu1.GetComponent("Menu")).enabled = true;
        }
    }
}
