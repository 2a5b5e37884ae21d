/*
 * Plays three animations the first time LeftControl is pressed, then does nothing more because
 * works is cleared before they play.
 */
using UnityEngine;

[System.Serializable]
public class GetDown : MonoBehaviour
{
    public Animation fpp;
    public Animation Player;
    public Animation lol1;
    public Animation lol2;
    public string fppanim;
    public string Playeranim;
    public string lol1anim;
    public string lol2anim;
    public bool works = true;

    void Update()
    {
        if (works == true)
        {
            if (Input.GetKeyDown(KeyCode.LeftControl))
            {
                // Cleared first so that later presses do nothing here, including presses of the
                // same key that Hiding uses to toggle hiding.
                works = false;
                fpp.Play(fppanim);
                Player.Play(Playeranim);
                lol1.Play(lol1anim);
            }
        }
    }
}
