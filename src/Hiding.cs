/*
 * Toggles the player between hidden and normal states with LeftControl, and LeftShift also leaves
 * hiding. HideUnhide applies the speeds, animations and sounds for each state; HideOnOff also
 * calls it after setting ishiding itself. Each frame the class also grows a point light's range
 * while the player is hidden, shrinks it otherwise, and runs a timed escape speed boost while
 * isEscaping is set. Work gates only the key handling, not the light or escape logic, and fov1
 * eases the field of view back down after an escape.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class Hiding : MonoBehaviour
{
    public Animation Camo;
    public bool ishiding = false;
    public FirstPersonController fpscontrol;
    public Walkanim1 walk;
    public Animation exports;
    public AudioSource source;
    public AudioClip cliphide;
    public AudioClip clipunhide;
    public GameObject Camera1;
    public bool Work = true;
    public bool AddAmps;
    public Component filtr;
    public Component filtr2;
    public Light pointlight;
    public Light spotlight;
    public GameObject glowstick;
    public float WalkSpeed = 3.5f, Runspeed = 6;
    public bool workEffect = true;
    public bool isEscaping = false;
    public Animation LightAnimation;
    public Animation CamAnimation;
    public float escaping1 = 0.0f;
    public float escapetime = 10;
    public Camera cym;
    public bool fov1 = false;

    void Start()
    {
        filtr = Camera1.GetComponent("CameraFilterPackEdgeEdgefilter");
        filtr2 = Camera1.GetComponent("CameraFilterPack_Distortion_Noise");
        fpscontrol.m_UseFovKick = false;
        // These assignments replace any inspector values, so unhiding restores a walk speed of 3.5
        // and a run speed of 6 unless the fields are changed after Start.
        WalkSpeed = 3.5f; Runspeed = 6;
        pointlight.intensity = 1.5f;
    }

    public void HideUnhide()
    {

        // Does nothing while the game is paused (timeScale 0), so a flag set by a caller and the
        // applied state can differ until the next call.
        if (Time.timeScale > 0)
        {
            if (ishiding == true)
            {
                // Walk and run speed are both 2.5, so sprinting gives no extra speed while hidden.
                fpscontrol.m_WalkSpeed = 2.5f;
                fpscontrol.m_RunSpeed = 2.5f;
                Camo.Play("ihide");
                exports.Play("ihideb");
                walk.ishiding1 = true;
                source.clip = cliphide;
                AddAmps = true;
                source.Play();
            }
            if (ishiding == false)
            {
                // Restores the saved speeds; during an escape, the next Update raises the run
                // speed to 6.25 again while the player is not hidden.
                fpscontrol.m_WalkSpeed = WalkSpeed;
                fpscontrol.m_RunSpeed = Runspeed;
                Camo.Play("ihide1");
                exports.Play("ihideb1");
                walk.ishiding1 = false;
                source.clip = clipunhide;
                AddAmps = false;
                source.Play();
            }
        }
    }

    void Update()
    {
        // Lowers the field of view by one degree per second until it is 59 or less; for example,
        // starting from 65 this takes about six seconds.
        if (fov1 == true)
        {
            if (cym.fieldOfView > 59)
                cym.fieldOfView = cym.fieldOfView - Time.deltaTime;
            else fov1 = false;
        }

        if (Work == true)
        {
            if (Input.GetKeyDown(KeyCode.LeftControl))
            {
                // The toggle is skipped while paused; HideUnhide is still called but also returns
                // early in that case.
                if (Time.timeScale > 0)
                    ishiding = !ishiding;
                HideUnhide();
            }

            // While hidden, LeftShift leaves hiding the same way a second LeftControl press does.
            if (ishiding == true)
            {
                if (Input.GetKeyDown(KeyCode.LeftShift))
                {
                    if (Time.timeScale > 0)
                        ishiding = !ishiding;
                    HideUnhide();
                }
            }
        }
        


        // The range grows by 3 units per second, up to about 30, only while hidden with the
        // spotlight disabled and the glowstick inactive; from 0 this takes 10 seconds. In every
        // other case it shrinks by 8 units per second.
        if (AddAmps == true)
        {
            if (spotlight.enabled == false && glowstick.active == false)
            {
                if (pointlight.range < 30)
                    pointlight.range = pointlight.range + Time.deltaTime * 3;
            }
            else
            {
                if (pointlight.range > 0)
                    pointlight.range = pointlight.range - Time.deltaTime * 8;
            }
        }
        else { if (pointlight.range > 0) pointlight.range = pointlight.range - Time.deltaTime * 8; }

        // The boost lasts escapetime seconds of accumulated frame time, 10 by default, and
        // reapplies the faster run speed, FOV kick and animation speeds on every frame while not
        // hidden.
        if (isEscaping == true)
        {
            escaping1 += Time.deltaTime;
            if (ishiding == false)
            {
                fpscontrol.m_RunSpeed = 6.25f;
                fpscontrol.m_UseFovKick = true;
                LightAnimation["RunLight"].speed = 1.15f;
                CamAnimation["RunCamera"].speed = 1.25f;
            }
            // When time runs out, the speeds and animations go back to normal and fov1 starts the
            // field-of-view ease-down; the run speed is reset only when not hidden, because hiding
            // sets its own speed.
            if (escaping1 >= escapetime)
            {
                escaping1 = 0;
                isEscaping = false;
                fpscontrol.m_UseFovKick = false;
                LightAnimation["RunLight"].speed = 1f;
                CamAnimation["RunCamera"].speed = 1f;
                fov1 = true;
                if (ishiding == false)
                    fpscontrol.m_RunSpeed = 6;
            }
        }
    }

}
