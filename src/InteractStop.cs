/*
 * Freezes the player when the scene starts: movement, sprint, the character controller, hiding and
 * camera-walk scripts are disabled, the menu is hidden, and movedown plays. After TurnOffTime
 * seconds everything is re-enabled, moveup plays and the menu is shown again. go makes sure this
 * release happens only once.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class InteractStop : MonoBehaviour
{

    public FirstPersonController FPSControl;
    public SprintMeter Sprint;
    public CharacterController Char1;
    public Hiding hide;
    public CameraWalk camy;
    public GameObject Menu1;
    public Animation lookColl;
    public float TurnOffTime = 0.0f;
    float Time1;
    public bool go = true;

    void Start()
    {
        FPSControl.enabled = false;
        Sprint.enabled = false;
        Char1.enabled = false;
        hide.enabled = false;
        camy.enabled = false;
        lookColl.Play("movedown");
        this.Menu1.SetActive(false);
    }
    void Update()
    {
        if (go == true)
        {
            Time1 += Time.deltaTime;
            // Because of the strict greater-than, a TurnOffTime of 0 still waits until the first
            // Update instead of releasing in Start.
            if (Time1 > TurnOffTime)
            {
                go = false;
                Time1 = 0;
                FPSControl.enabled = true;
                Sprint.enabled = true;
                camy.enabled = true;
                lookColl.Play("moveup");
                Char1.enabled = true;
                hide.enabled = true;
                this.Menu1.SetActive(true);
            }
        }
    }
}
