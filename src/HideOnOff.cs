/*
 * When this object is enabled, it either forces the player out of hiding and turns off the hide
 * keys, or turns the hide keys back on.
 */
using UnityEngine;

[System.Serializable]
public class HideOnOff : MonoBehaviour
{

    public Hiding hide;
    public Animation Anim;
    public bool Enable;

    void OnEnable()
    {
        if (Enable == false)
        {
            hide.ishiding = false;
            hide.HideUnhide();
            hide.Work = false;
        }
        else
        {
            // This branch clears the flag without calling HideUnhide, so no animation, sound or
            // speed change is applied.
            hide.ishiding = false;
            hide.Work = true;
        }
    }
}
