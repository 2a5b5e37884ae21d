/*
 * While the collider tagged "Playa" is inside this trigger, a left click plays both configured
 * animations and arms a toggle of every light and cylinder renderer, with a sound, that fires a
 * quarter second later. The trigger callbacks only set ison. Each frame, Update uses it to show
 * the hand icon and hint text and to keep the "Menu" component disabled, and leaving the trigger
 * enables that component again. Because turned records the current state, each click picks either
 * the on or the off delay.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[System.Serializable]
public class LightSwitch : MonoBehaviour
{
    public Animation export1;
    public Animation Camera1;
    public Light[] Lights; //array
    public MeshRenderer[] Cyls; //array
    public RawImage hand;
    public Text txt;
    public GameObject menu1;
    /// <summary>
    /// Written only by the trigger callbacks, and true while the "Playa" collider overlaps this
    /// trigger.
    /// </summary>
    public bool ison;
    public bool NoHand;
    /// <summary>
    /// Flips only when a delayed toggle completes, not at the moment of the click.
    /// </summary>
    public bool turned;
    public bool TurnOn;
    public bool TurnOff;
    public AudioSource Soundy;
    /// <summary>
    /// Time1 and Time2 add up the seconds for the pending on and off delays, and each is reset to 0
    /// when its delay fires.
    /// </summary>
    public float Time1;
    public float Time2;
    public string exportanim;
    public string cameraanim;

    public virtual void Start()
    {
        menu1 = GameObject.FindGameObjectWithTag("Menu");
    }

    public virtual void Update()
    {
        // Checked every frame whatever the range, so NoHand keeps both prompts hidden.
        if (NoHand == true)
        {
            hand.enabled = false;
            txt.enabled = false;
        }
        if (TurnOn == true)
        {
            // Example: at 60 fps about 0.0167 s is added per frame, so the lights come on after
            // roughly 15 frames, once the sum reaches 0.25.
            Time1 += Time.deltaTime;
            if (!(Time1 < 0.25f))
            {
                Time1 = 0;
                TurnOn = false;
                turned = true;
                foreach (Light light in Lights)
                {
                    light.enabled = true;
                }
                foreach (MeshRenderer cylinder in Cyls)
                {
                    cylinder.enabled = true;
                }
                Soundy.Play();
            }
        }
        if (TurnOff == true)
        {
            Time2 += Time.deltaTime;
            if (!(Time2 < 0.25f))
            {
                Time2 = 0;
                TurnOff = false;
                turned = false;
                Soundy.Play();
                foreach (Light light in Lights)
                {
                    light.enabled = false;
                }
                foreach (MeshRenderer cylinder in Cyls)
                {
                    cylinder.enabled = false;
                }
            }
        }
        if (ison == true)       
        {
            // The component is found by name and its enabled property is set by name at run time,
            // so this repeats every frame while the player stays inside.
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", false);
            hand.enabled = !NoHand;
            if (PlayerPrefs.GetInt("hints") == 2)
            {
                // The text shows only when the saved "hints" value is 2, which is the value
                // Menu.enablehints writes.
                txt.enabled = !NoHand;
            }
            if (Input.GetMouseButtonDown(0))
            {
                export1.Play(exportanim);
                Camera1.Play(cameraanim);
                // A click while a delay is pending sets the same flag again, because turned has
                // not flipped yet.
                if (!turned)
                {
                    TurnOn = true;
                }
                else
                {
                    TurnOff = true;
                }
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Playa")
        {
            ison = true;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Playa")
        {
            ison = false;
            hand.enabled = false;
            txt.enabled = false;
            // Once ison is false, Update stops disabling the "Menu" component, so it stays
            // enabled.
            RuntimeServices.SetProperty(menu1.GetComponent("Menu"), "enabled", true);
        }
    }
}
