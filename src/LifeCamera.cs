/*
 * Tracks a LifePoints stress value, loaded from the saved Life preference and clamped to 0 to 90
 * each frame. The value drives the camera vignette and motion blur, a coloured status text and
 * icon, heartbeat and breathing sounds, and mouse smoothing. When UseRest is set, high values keep
 * rising on their own and ToDie counts time spent at 70 or more; 60 accumulated seconds trigger
 * Die. Holding Space lowers LifePoints, brings in breathing, changes a brightness filter and shows
 * random thought texts, and releasing Space reverses these effects. Trigger zones raise LifePoints
 * or save it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class LifeCamera : MonoBehaviour
{
    public float LifePoints;
    public VignetteAndChromaticAberration Vignette;
    public MotionBlur Blur;
    public GameObject Camera1;
    new public Component Bright;
    public Text texto;
    public RawImage img;
    public FirstPersonController playero;
    public float battery1;
    public AudioSource SoundBeat;
    public AudioSource Breath;
    public AudioSource BreatheOut;
    public bool UseRest = false;
    public bool TakeRest = false;
    public float ToDie = 0.0f;
    public bool StopBreath = false;
    public flashlight flash;
    public Animation Anim1;
    public Animation Anim2;
    public bool out1;
    public Text randomtext;
    public bool randomize;
    public float ran1;
    public float randomy;
    public bool gotwice;
    public float ran2;
    public float randomx1;
    public float randomy1;
    public float randomrot;
    public float randomtext1;
    public float randomtext2;
    public bool smoothy = true;
    public bool textpack1 = true;

    public void Start()
    {
        // Random.Range with int arguments excludes the maximum, so the first delay before a
        // thought appears is 1 to 4 seconds.
        randomy = Random.Range(1, 5);
        // A zero-duration CrossFadeAlpha sets alpha instantly: the thought text starts invisible
        // and the status icon starts at 0.85.
        randomtext.CrossFadeAlpha(0.0f, 0.0f, false);
        img.CrossFadeAlpha(0.85f, 0.0f, true);
        // GetFloat returns 0 when Life has never been saved, and Checky then shows the alright
        // state.
        LifePoints = PlayerPrefs.GetFloat("Life");
        // The component is found by type name, so Bright is null when that filter is missing;
        // Space handling sets its ChangeBrightness property by name through the Boo runtime.
        Bright = Camera1.GetComponent("CameraFilterPack_Colors_Brightness");
        Checky();

    }

    public void Die()
    {
        Anim1.Play("deathdrop1");
        Anim2.Play("deathdrop2");
    }

    void Update()
    {
            // Both effects scale linearly with LifePoints: at the cap of 90, vignette is 90/130,
            // about 0.69, and blur is 90/135, about 0.67.
            Vignette.intensity = LifePoints / 130;
            Blur.blurAmount = LifePoints / 135;
        // out1 arms the exhale sound: it plays once when LifePoints drops to 30 or below and is
        // armed again only after LifePoints rises above 30.
        if (LifePoints <= 30 && out1 == true)
        {
            out1 = false;
            BreatheOut.Play();
        }
        if (LifePoints > 30)
            out1 = true;

        if (UseRest == true)
        {
            // At 70 or more both increments apply, so LifePoints rises by 1/5 + 1/10 = 0.3 per
            // second while ToDie counts up; starting from 70 it reaches the cap of 90 in about 67
            // seconds.
            if (LifePoints >= 70)
            {
                LifePoints += Time.deltaTime / 5;
                ToDie += Time.deltaTime;
            }
            // Above 59 the heartbeat is enabled with volume LifePoints/400, so 80 gives 0.2; below
            // that it is disabled.
            if (LifePoints > 59)
            {
                SoundBeat.GetComponent<AudioSource>().enabled = true;
                LifePoints += Time.deltaTime / 10;
                SoundBeat.volume = LifePoints / 400;
            }
            else
                SoundBeat.GetComponent<AudioSource>().enabled = false;
            // Die is called on every frame while ToDie stays at 60 or more; ToDie goes back to
            // zero only when LifePoints falls below 30, and holding Space reduces it.
            if (ToDie >= 60)
                Die();
            if (LifePoints < 30)
                ToDie = 0;
            // After Space is released, breathing fades at 1/15 of full volume per second, so from
            // about 0.6 it takes around 9 seconds.
            if (StopBreath == true)
            {
                if (Breath.volume > 0)
                    Breath.volume = Breath.volume - Time.deltaTime / 15;
                else
                    StopBreath = false;
            }
            if (randomize == true)
            {
                randomtext.enabled = true;
                ran1 += Time.deltaTime;
                if (ran1 > randomy)
                {
                    ran1 = 0;
                    // An int Range of 1 to 12 gives values from 1 to 11, so every roll matches one
                    // of the eleven lines below; the next delay is 4 to 6 seconds.
                    randomtext1 = Random.Range(1, 12);
                    randomtext2 = Random.Range(1, 12);
                    randomy = Random.Range(4, 7);
                    randomtext.CrossFadeAlpha(0.5f, 0.5f, false);
                    // The text is placed at local x from -300 to 299 and y from -200 to 249, and
                    // randomrot is written directly into the rotation's z component.
                    randomx1 = Random.Range(-300, 300);
                    randomy1 = Random.Range(-200, 250);
                    randomrot = Random.Range(-0.1f, 0.25f);
                    ran2 = 0;
                    Vector3 textPosition = randomtext.transform.localPosition;
                    textPosition.x = randomx1;
                    textPosition.y = randomy1;
                    randomtext.transform.localPosition = textPosition;
                    Quaternion textRotation = randomtext.transform.localRotation;
                    textRotation.z = randomrot;
                    randomtext.transform.localRotation = textRotation;
                    // Above 30 the first set of lines is used; at 30 or below, textpack1 chooses
                    // between the other two sets.
                    if (LifePoints > 30)
                    {
                        if (randomtext1 == 1)
                            randomtext.text = "I feel bad";
                        if (randomtext1 == 2)
                            randomtext.text = "Why is this happening";
                        if (randomtext1 == 3)
                            randomtext.text = "I should just leave";
                        if (randomtext1 == 4)
                            randomtext.text = "I hate this";
                        if (randomtext1 == 5)
                            randomtext.text = "I'm scared";
                        if (randomtext1 == 6)
                            randomtext.text = "Help";
                        if (randomtext1 == 7)
                            randomtext.text = "Why?";
                        if (randomtext1 == 8)
                            randomtext.text = "I'm going to die";
                        if (randomtext1 == 9)
                            randomtext.text = "Who are they?";
                        if (randomtext1 == 10)
                            randomtext.text = "What do they want?";
                        if (randomtext1 == 11)
                            randomtext.text = "Calm down";
                    }
                    else
                        if (textpack1 == true)
                    {
                        if (randomtext2 == 1)
                            randomtext.text = "I can do it";
                        if (randomtext2 == 2)
                            randomtext.text = "I will be fine";
                        if (randomtext2 == 3)
                            randomtext.text = "This is weird";
                        if (randomtext2 == 4)
                            randomtext.text = "I need to move on";
                        if (randomtext2 == 5)
                            randomtext.text = "This can't be happening";
                        if (randomtext2 == 6)
                            randomtext.text = "This is a dream";
                        if (randomtext2 == 7)
                            randomtext.text = "I feel weird";
                        if (randomtext2 == 8)
                            randomtext.text = "Who are they?";
                        if (randomtext2 == 9)
                            randomtext.text = "Am I dreaming";
                        if (randomtext2 == 10)
                            randomtext.text = "Hopeful";
                        if (randomtext2 == 11)
                            randomtext.text = "Don't panic";
                    }
                    else
                    {
                        if (randomtext2 == 1)
                            randomtext.text = "Why am I working here?";
                        if (randomtext2 == 2)
                            randomtext.text = "This is really weird";
                        if (randomtext2 == 3)
                            randomtext.text = "I should be home";
                        if (randomtext2 == 4)
                            randomtext.text = "I don't want to meet it";
                        if (randomtext2 == 5)
                            randomtext.text = "I can't believe it";
                        if (randomtext2 == 6)
                            randomtext.text = "I can do it";
                        if (randomtext2 == 7)
                            randomtext.text = "I need to leave";
                        if (randomtext2 == 8)
                            randomtext.text = "What?";
                        if (randomtext2 == 9)
                            randomtext.text = "Man up";
                        if (randomtext2 == 10)
                            randomtext.text = "Don't think too much";
                        if (randomtext2 == 11)
                            randomtext.text = "Just get out";
                    }
                    // gotwice starts the fade-out: one second after a thought appears, it fades to
                    // zero over a random 1.5 to 3 seconds.
                    gotwice = true;
                }
            }
            if (gotwice == true)
            {
                ran2 += Time.deltaTime;
                if (ran2 > 1)
                {
                    float fadeTime = Random.Range(1.5f, 3);
                    gotwice = false;
                    randomtext.CrossFadeAlpha(0.0f, fadeTime, false);
                }
            }
            // Holding Space while unpaused lowers LifePoints by 2.5 per second, but only while it
            // is above 30, and also reduces ToDie; breathing rises by 1/5 of full volume per
            // second until it reaches 0.6.
            if (Input.GetKey(KeyCode.Space) && Time.timeScale > 0)
            {
                Boo.Lang.Runtime.RuntimeServices.SetProperty(Bright, "ChangeBrightness", 0);
                StopBreath = false;
                if (Breath.volume < 0.6f)
                {
                    Breath.volume = Breath.volume + Time.deltaTime / 5;
                    randomize = true;
                }
                if (LifePoints > 30)
                {
                    LifePoints -= Time.deltaTime * 2.5f;
                    if (ToDie > 0)
                        ToDie -= Time.deltaTime;
                }
            }
            // Releasing Space stops new thoughts, fades the current one out in 0.02 seconds, sets
            // brightness back to 1, and starts the breathing fade-out.
            if (Input.GetKeyUp(KeyCode.Space))
            {
                Boo.Lang.Runtime.RuntimeServices.SetProperty(Bright, "ChangeBrightness", 1);
                StopBreath = true;
                randomize = false;
                gotwice = false;
                randomtext.CrossFadeAlpha(0.0f, 0.02f, false);
            }
        }
            // The clamp runs after every other change this frame, so the tiers below see values
            // from 0 to 90.
            if (LifePoints < 0)
                LifePoints = 0;
            if (LifePoints > 90)
                LifePoints = 90;
            // The tiers are checked from lowest to highest and each overwrites the previous one,
            // so the highest threshold reached wins; for example, 65 ends on "You feel terrible".
            // Below 20 the text is not changed, and with UseRest set the heartbeat is switched
            // off.
            if (LifePoints >= 20)
            {
                texto.text = "You have a slight headache.";
                texto.fontSize = 20;
                img.color = new Color(0.9f, 0.6f, 0.4f);
                texto.color = new Color(0.9f, 0.6f, 0.4f);
            }
            else
                if (UseRest == true)
                    SoundBeat.GetComponent<AudioSource>().enabled = false;
            if (LifePoints >= 35)
            {
                texto.text = "You're shaking.";
                texto.fontSize = 22;
                img.color = new Color(0.9f, 0.45f, 0.3f);
                texto.color = new Color(0.9f, 0.45f, 0.3f);
            }
            if (LifePoints >= 60)
            {
                texto.text = "You feel terrible.";
                texto.fontSize = 22;
                img.color = new Color(0.9f, 0.2f, 0.2f);
                texto.color = new Color(0.9f, 0.2f, 0.2f);
                // The last write wins: with smoothy set, smoothing stays on only at 70 or more,
                // because from 60 up to 70 the else below turns it off again in the same frame.
                if (smoothy)
                    playero.m_MouseLook.smooth = true;
            }
            if (LifePoints >= 70)
            {
                texto.text = "Your heart is about to explode.";
                texto.fontSize = 20;
                texto.color = new Color(0.9f, 0.2f, 0.2f);
                img.color = new Color(0.9f, 0.2f, 0.2f);
            }
            else
                if (smoothy)
                playero.m_MouseLook.smooth = false;
        
    }

    /// <summary>
    /// Sets the status text and colours once from the current LifePoints using separate bands, so
    /// exactly one tier applies; the last branch is reached only below 20 and shows the alright
    /// state.
    /// </summary>
    public void Checky()
    {
        if (LifePoints >= 70)
        {
            texto.fontSize = 20; 
            texto.text = "Your heart is about to explode.";
            img.color = new Color(0.9f, 0.2f, 0.2f);
            texto.color = new Color(0.9f, 0.2f, 0.2f);
        }
        else
        if (LifePoints >= 60)
        {
            texto.text = "You feel terrible.";
            texto.fontSize = 22;
            img.color = new Color(0.9f, 0.2f, 0.2f);
            texto.color = new Color(0.9f, 0.2f, 0.2f);
        }
        else
        if (LifePoints >= 35 && LifePoints < 60)
        {
            texto.text = "You're shaking.";
            texto.fontSize = 22;
            texto.color = new Color(0.9f, 0.45f, 0.3f);
            img.color = new Color(0.9f, 0.45f, 0.3f);
        }
        else
        if (LifePoints >= 20 && LifePoints < 35)
        {
            texto.fontSize = 20; 
            texto.text = "You have a slight headache.";
            img.color = new Color(0.9f, 0.6f, 0.4f);
            texto.color = new Color(0.9f, 0.6f, 0.4f);
        }
        else
        if (LifePoints < 50)
        {
            texto.fontSize = 22;
            texto.text = "You're alright.";
            texto.color = Color.white;
            img.color = Color.white;
        }
    }

    /// <summary>
    /// While inside a TakeLife zone, LifePoints rises by 1/1.5, about 0.67 per second, whether or
    /// not UseRest is set; Update then clamps it to 90.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "TakeLife")
        {
            LifePoints += Time.deltaTime / 1.5f;
        }
    }

    /// <summary>
    /// Entering a SaveLife zone stores the flashlight battery under Bateria and LifePoints under
    /// Life, which Start reads back.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "SaveLife")
        {
            battery1 = flash.battery;
            PlayerPrefs.SetFloat("Bateria", battery1);
            PlayerPrefs.SetFloat("Life", LifePoints);
        }
    }
}
