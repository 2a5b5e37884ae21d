/*
 * Shows a group of UI texts after a delay and fades them out after a set display time. It starts
 * either when enabled or, when ActivateTrigger is set, when a collider tagged Player first enters
 * the trigger. go1 counts the appear delay and then hands over to go, which counts the display
 * time.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Hints : MonoBehaviour
{
    public Text[] texts;
 
    float timer = 0.0f;
    float timer1 = 0.0f;
    public float timeToStop = 0.0f;
    public float appearDelay = 0.0f;
    public bool go = false;
    public bool go1 = false;
    public bool ActivateTrigger = false;
    public bool Work = true;
    public float fadeouttime = 0.3f;

    void OnEnable()
    {
        if (ActivateTrigger == false)
        {
            go1 = true;
        }
    }
 /// <summary>
 /// Work is cleared on the first match, so later entries are ignored unless Work is set again.
 /// </summary>
 void OnTriggerEnter(Collider other)
    {
        if (ActivateTrigger == true)
        {
            if (Work == true)
            {
                if (other.gameObject.tag == "Player")
                {
                    go1 = true;
                    Work = false;
                }
            }
        }
    }

    void Update()
    {
        if (go1 == true)
        {
            timer1 += Time.deltaTime;
            // Both timers use strict greater-than. For example, with appearDelay 2 and timeToStop
            // 5, the texts appear just after 2 seconds and start fading just over 5 seconds later.
            if (timer1 > appearDelay)
            {
                timer1 = 0;
                go1 = false;
                go = true;

                for (var i = 0; i < texts.Length; i++)
                {
                    // Alpha is set to zero instantly before the text is enabled, so it fades in
                    // from invisible over 0.3 seconds instead of appearing at full opacity.
                    texts[i].CrossFadeAlpha(0.0f, 0.0f, false);
                    texts[i].enabled = true;
                    texts[i].CrossFadeAlpha(1.0f, 0.3f, false);
                }
            }
        }

        if (go == true)
        {
            timer += Time.deltaTime;
            if (timer > timeToStop)
            {
                timer = 0;
                go = false;

                // The texts fade to zero alpha but stay enabled.
                for (var i = 0; i < texts.Length; i++)
                    texts[i].CrossFadeAlpha(0.0f, fadeouttime, false);
            }
        }


    }

}
