/*
 * Runs the in-game pause screen and its settings. Each frame, Update reads keys: Escape toggles
 * startmenu, Tab toggles the inventory page and N toggles the notes page. Then, if startmenu is
 * set, it shows the canvas, sets time scale 0 and disables the player; if not, it hides the panels
 * and sets time scale to TimeNotLocked. Start applies the saved ambient, shadow, effect and
 * mouse-sensitivity values. CheckStuff maps the blur, ssao and sync values (1 on, 2 off) onto
 * components. LightSwitch and Lock disable this component by name while the player uses them.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class Menu : MonoBehaviour
{
    public GameObject start;
    public GameObject options;
    public GameObject inventory;
    public CameraMotionBlur blur;
    public Antialiasing ssao;
    public FirstPersonController Player;
    public Blur blur2;
    public MotionBlur blur3;
    public GameObject CamObj;
    private Component ssaoPro;
    public AudioListener audio1;
    public AudioSource soundpaper;
    public bool disable;
    public bool notesetting;
    public bool startmenu;
    public Canvas canv;
    public BoxCollider objecten;
    public GameObject todelete;
    public GameObject Notes;
    public GameObject Messages;
    public GameObject Player2;
    public bool DisableDrone;
    public bool disableMsg;
    public FirstPersonController Drone;
    public GameObject Cursor1;
    public bool mess1;
    public bool isLocked;
    /// <summary>
    /// Time scale applied on every unpaused frame; the default of 1 is normal speed.
    /// </summary>
    public float TimeNotLocked = 1;
    public bool InvB;
    public float ambient1;
    public bool lookforcursor=true;

    public virtual void OnEnable()
    {
        // When lookforcursor is false, Cursor1 must already be assigned, because the code below
        // and Update both use it.
        if (lookforcursor == true)
        {
            Cursor1 = GameObject.FindGameObjectWithTag("Cursor");
        }
        // A saved "Cursor" value of 0, which is also what a missing key returns, enables the
        // cursor's RawImage.
        if (PlayerPrefs.GetInt("Cursor")==0)
        {
            Cursor1.GetComponent<RawImage>().enabled = true;
        }
    }

    public virtual void Start()
    {
        ambient1 = PlayerPrefs.GetInt("ambient");
        QualitySettings.shadowDistance = PlayerPrefs.GetInt("shadows");
        // Example: a saved ambient of 100 is clamped to 30 and divided by 255, giving a grey of
        // about 0.118; a missing key gives 0, which is black.
        if (ambient1 > 30)
        {
            ambient1 = 30;
        }
        ambient1 = ambient1 / 255;
        RenderSettings.ambientLight = new Color(ambient1, ambient1, ambient1, 1);
        // These effect components are looked up by type name and their fields set by name at run
        // time, so a renamed field fails only while the game runs.
        RuntimeServices.SetProperty(CamObj.GetComponent("NoiseAndScratches"), "grainIntensityMin", 0.075f);
        RuntimeServices.SetProperty(CamObj.GetComponent("NoiseAndScratches"), "grainSize", 0.75f);
        RuntimeServices.SetProperty(CamObj.GetComponent("BloomAndFlares"), "bloomIntensity", 2f);
        Cursor.visible = false;
        ssaoPro = CamObj.GetComponent("SSAOPro");
        CheckStuff();
        // "mouse" values 1, 0 and 2 give sensitivity 1, 1.5 and 2; a missing key reads as 0, and
        // any other value leaves the controller's own setting.
        if (PlayerPrefs.GetInt("mouse") == 1)
        {
            Player.m_MouseLook.XSensitivity = 1;
            Player.m_MouseLook.YSensitivity = 1;
        }
        if (PlayerPrefs.GetInt("mouse") == 0)
        {
            Player.m_MouseLook.XSensitivity = 1.5f;
            Player.m_MouseLook.YSensitivity = 1.5f;
        }
        if (PlayerPrefs.GetInt("mouse") == 2)
        {
            Player.m_MouseLook.XSensitivity = 2;
            Player.m_MouseLook.YSensitivity = 2;
        }
    }

    /// <summary>
    /// Stores 1 for off and 2 for on; LightSwitch and Lock show hint text only when the value is 2.
    /// </summary>
    public virtual void disablehints()
    {
        PlayerPrefs.SetInt("hints", 1);
    }

    public virtual void enablehints()
    {
        PlayerPrefs.SetInt("hints", 2);
    }

    /// <summary>
    /// Any value other than 1 or 2, including 0 for an unset key, leaves these components as they
    /// are.
    /// </summary>
    public virtual void CheckStuff()
    {
        if (PlayerPrefs.GetInt("blur") == 1)
        {
            blur.enabled = true;
            blur3.enabled = true;
        }
        if (PlayerPrefs.GetInt("blur") == 2)
        {
            blur.enabled = false;
            blur3.enabled = false;
        }
        if (PlayerPrefs.GetInt("ssao") == 1)
        {
            ssao.enabled = true;
        }
        if (PlayerPrefs.GetInt("ssao") == 2)
        {
            ssao.enabled = false;
        }
        if (PlayerPrefs.GetInt("sync") == 1)
        {
            QualitySettings.vSyncCount = 1;
        }
        if (PlayerPrefs.GetInt("sync") == 2)
        {
            QualitySettings.vSyncCount = 0;
        }
    }

    /// <summary>
    /// Clearing startmenu makes the next Update resume time and hide the canvas; "drink2" plays on
    /// Player2 and stops its other clips.
    /// </summary>
    public virtual void Drink()
    {
        startmenu = false;
        Player2.GetComponent<Animation>().Play("drink2", PlayMode.StopAll);
    }

    public virtual void Update()
    {
        // N opens the notes page in the paused state, and a second press calls Continue. todelete
        // is destroyed on every N or Escape press and whenever Tab opens the inventory.
        if (Input.GetKeyDown(KeyCode.N))
        {
            if (notesetting == false)
            {
                startmenu = true;
                start.SetActive(false);
                NoteShow();
                notesetting = true;
            }
            else
            {
                Continue();
                notesetting = false;
            }
            Destroy(todelete);
        }
        // The cursor state is applied again each frame from startmenu. While playing, the system
        // cursor is locked and hidden and the Cursor1 object is shown. While paused, the system
        // cursor is free and Cursor1 is hidden.
        if (startmenu == false)
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
            Cursor1.SetActive(true);
        }
        else
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Cursor1.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape flips the pause and clears the inventory and notes flags; which page shows is
            // left to the startmenu blocks below.
            startmenu = !startmenu;
            Destroy(todelete);
            InvB = false;
            notesetting = false;
        }
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            // Tab with the inventory open resumes play. Otherwise it pauses and shows only the
            // inventory page, and also hides Messages when mess1 is set.
            if (InvB == true)
            {
                startmenu = false;
                InvB = !InvB;
                notesetting = false;
            }
            else
            {
                InvB = !InvB;
                notesetting = false;
                startmenu = true;
                start.SetActive(false);
                options.SetActive(false);
                Notes.SetActive(false);
                inventory.SetActive(true);
                blur2.enabled = true;
                if (mess1 == true)
                {
                    Messages.SetActive(false);
                }
                Destroy(todelete);
            }
        }
        // Runs every paused frame, so blur2 and the frozen player are applied again even if a
        // button handler changed them.
        if (startmenu == true)
        {
            canv.enabled = true;
            Player.enabled = false;
            Time.timeScale = 0;
            blur2.enabled = true;
            if (DisableDrone == true)
            {
                Drone.enabled = false;
                Player.enabled = false;
            }
        }
        // Every unpaused frame resets the panels to the start page, so the next pause opens there.
        if (!startmenu)
        {
            canv.enabled = false;
            options.SetActive(false);
            start.SetActive(true);
            inventory.SetActive(false);
            Notes.SetActive(false);
            Player.enabled = true;
            Time.timeScale = TimeNotLocked;
            blur2.enabled = false;
            // With DisableDrone set, the Drone controller runs in place of Player, which stays
            // disabled.
            if (DisableDrone == true)
            {
                Drone.enabled = true;
                Player.enabled = false;
            }
            if (disableMsg == true)
            {
                Messages.SetActive(false);
            }
        }
    }

    public virtual void MsgShow()
    {
        Messages.SetActive(true);
        inventory.SetActive(false);
        blur2.enabled = true;
    }

    /// <summary>
    /// MsgHide and NoteHide turn blur2 off, but while paused the block in Update turns it back on
    /// the next frame.
    /// </summary>
    public virtual void MsgHide()
    {
        Messages.SetActive(false);
        inventory.SetActive(true);
        blur2.enabled = false;
    }

    /// <summary>
    /// Also called from Update on N; it sets notesetting itself and plays the paper sound.
    /// </summary>
    public virtual void NoteShow()
    {
        Notes.SetActive(true);
        inventory.SetActive(false);
        blur2.enabled = true;
        notesetting = true;
        soundpaper.Play();
    }

    public virtual void QuitToMenu()
    {
        Application.LoadLevel("Menu");
    }

    public virtual void NoteHide()
    {
        Notes.SetActive(false);
        inventory.SetActive(true);
        blur2.enabled = false;
        notesetting = false;
    }

    /// <summary>
    /// Clearing startmenu lets the next Update hide the canvas and restore the time scale.
    /// </summary>
    public virtual void Continue()
    {
        startmenu = false;
        isLocked = false;
        InvB = false;
    }

    public virtual void Inventory()
    {
        start.SetActive(false);
        inventory.SetActive(true);
    }

    public virtual void Channel()
    {
        Application.OpenURL("www.video.example/channel/example-channel");
    }

    public virtual void Options()
    {
        start.SetActive(false);
        options.SetActive(true);
    }

    public virtual void OptionsBack()
    {
        start.SetActive(true);
        options.SetActive(false);
        inventory.SetActive(false);
        InvB = false;
    }

    /// <summary>
    /// Each quality handler sets the level through the QualityLevel enum; none of these choices is
    /// saved to PlayerPrefs.
    /// </summary>
    public virtual void Fantastic()
    {
        QualitySettings.currentLevel = QualityLevel.Fantastic;
    }

    public virtual void Good()
    {
        QualitySettings.currentLevel = QualityLevel.Good;
    }

    public virtual void Simple()
    {
        QualitySettings.currentLevel = QualityLevel.Simple;
    }

    public virtual void Fastest()
    {
        QualitySettings.currentLevel = QualityLevel.Fastest;
    }

    /// <summary>
    /// Each setter saves the choice as 1 for on or 2 for off and applies it right away through
    /// CheckStuff; Start reads the same keys the next time this component starts.
    /// </summary>
    public virtual void SetPlayerPrefsBlur1enable()
    {
        PlayerPrefs.SetInt("blur",1);
        CheckStuff();
    }

    public virtual void SetPlayerPrefsBlur2disable()
    {
        PlayerPrefs.SetInt("blur", 2);
        CheckStuff();
    }

    public virtual void SetPlayerPrefsssao1enable()
    {
        PlayerPrefs.SetInt("ssao", 1);
        CheckStuff();
    }

    public virtual void SetPlayerPrefsssao2disable()
    {
        PlayerPrefs.SetInt("ssao", 2);
        CheckStuff();
    }

    public virtual void SetPlayerPrefssync1enable()
    {
        PlayerPrefs.SetInt("sync", 1);
        CheckStuff();
    }

    public virtual void SetPlayerPrefssync2disable()
    {
        PlayerPrefs.SetInt("sync", 2);
        CheckStuff();
    }
}
