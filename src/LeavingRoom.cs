/*
 * Waits until both coffee and backpack are set, which nothing in this class does, then plays
 * moveup1b once and clears lol so the animation never replays.
 */
using UnityEngine;

[System.Serializable]
public class LeavingRoom : MonoBehaviour
{
    public bool coffee = false;
    public bool backpack = false;
    public Animation anim;
    public bool lol = true;

    void Update()
    {
        if (lol == true)
        {
            if (coffee == true)
            {
                if (backpack == true)
                {
                    anim.Play("moveup1b");
                    lol = false;
                }
            }
        }
    }
}
