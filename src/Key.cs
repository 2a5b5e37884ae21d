/*
 * Lets an object tagged Playa or Drone1 pick up a key while inside this trigger. Entering the
 * trigger sets ison; Update then shows a hand icon and optional hint text and disables the Menu
 * behaviour, and a left click plays the pickup animations and unlocks the door. Leaving the
 * trigger hides the prompts and re-enables the menu. menu1 is looked up by the Menu tag in Start,
 * so that object must exist before any trigger event.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Key : MonoBehaviour
{

    public GameObject Player;
    public GameObject Cam;
    public AnimDoor2 Door;
    bool ison = false;
    public RawImage hand;
    public Text txt;
    GameObject menu1;
    public bool NoHand = false;
    public Animation Me;

    void Start()
    {
        menu1 = GameObject.FindGameObjectWithTag("Menu");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Playa")
        {
            ison = true;
        }
        if (other.gameObject.tag == "Drone1")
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
        if (other.gameObject.tag == "Drone1")
        {
            ison = false;
            hand.enabled = false;
            txt.enabled = false;
            ((Behaviour)menu1.GetComponent("Menu")).enabled = true;
        }
    }

    void Update()
    {
        if (NoHand == true)
        {
            // NoHand forces both prompts off on every frame, even outside the trigger.
            hand.enabled = false;
            txt.enabled = false;
        }

        if (ison == true)
        {
            ((Behaviour)menu1.GetComponent("Menu")).enabled = false;
            hand.enabled = !NoHand;
            // The hint text shows only when the saved hints setting equals 2; the hand icon
            // ignores that setting.
            if (PlayerPrefs.GetInt("hints") == 2)
                txt.enabled = !NoHand;
            // Nothing clears ison after a click, so each further click while inside replays the
            // animations and the unlock.
            if (Input.GetMouseButtonDown(0))
            {
                Player.GetComponent<Animation>().Play("openanim1");
                Cam.GetComponent<Animation>().Play("movecam");
                Me.Play("takekey");
                Door.isLocked = false;
                Door.openLocked = true;
            }
        }
    }
}
