/*
 * Player-side behaviour scripts (flashlight, battery pickups, stress meter, sprint, hiding,
 * escape, pause menu, settings, intro freeze, gas mask) are built on a World fixture, driven
 * through Engine.Frame and Engine.Run with held keys and mouse-wheel axes, and checked by their
 * fields, animations and stored preferences. PlayerPrefs, Time.timeScale, Cursor and Application
 * are static, so values set before a component is added act as the saved state it loads, and
 * results written there are read back by the asserts. Because GetKeyDown only reports a key that
 * was not held in the previous frame, tests insert an empty frame between two presses of the same
 * key.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>The player.</summary>
public class PlayerTests : World
{
    /// <summary>The flashlight with its lamp, sound, WPNDelay and trigger, its drain object on it.</summary>
    static flashlight Lamp()
    {
        var f = Add<flashlight>(x: -20);
        // The flashlight's af points at its own object, so the WPNDelay added below is the one the
        // toggle switches off.
        f.af = f.gameObject;
        // The lamp starts dark, so the first F press in a test turns it on.
        f.gameObject.AddComponent<Light>().enabled = false;
        f.gameObject.AddComponent<AudioSource>();
        f.gameObject.AddComponent<WPNDelay>();
        f.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        Wire(f);
        // The drain object gets a solid collider and is placed on the lamp at the next line.
        f.obj.AddComponent<BoxCollider>();
        f.obj.transform.position = f.transform.position;
        return f;
    }

    static LifeCamera Stress(float life)
    {
        // Saved before the component exists, so this is the stress value it loads on its first
        // frame.
        PlayerPrefs.SetFloat("Life", life);
        var camera = new GameObject("Camera");
        // Tests read the brightness filter back through Camera1.
        camera.AddComponent<CameraFilterPack_Colors_Brightness>();
        var stress = Add<LifeCamera>("Player", 20);
        stress.Camera1 = camera;
        stress.UseRest = true;
        return Wire(stress);
    }

    [Fact]
    public void FlashlightTogglesFocusesStepsAndDrains()
    {
        var f = Lamp();
        // F is held for one frame only, which counts as a single press.
        Engine.Frame(0.1f, KeyCode.F);
        Assert.True(f.myLight.enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("lighton"));
        Assert.False(f.GetComponent<WPNDelay>().enabled);
        Engine.Run(1);
        // One second with the light on leaves the panel reading 499.
        Assert.Equal("499 Energy left", f.panel.text);
        // Holding E focuses the beam to a 20 degree spot of range 70 with no drain; the next frame
        // without E restores 60, 35 and a drain of 0.2.
        Engine.Frame(0.1f, KeyCode.E);
        Assert.Equal((20f, 70f, 0f), (f.myLight.spotAngle, f.myLight.range, f.drainy));
        Assert.True(f.lightylight.activeSelf);
        Engine.Frame(0.1f);
        Assert.Equal((60f, 35f, 0.2f), (f.myLight.spotAngle, f.myLight.range, f.drainy));
        for (int i = 0; i < 6; i++)
        {
            // The axis is set again before each frame because a value set here holds only for the
            // next frame.
            Input.SetAxis("Mouse ScrollWheel", 1);
            Engine.Frame(0.1f);
        }
        // One wheel step of -1 moves intensity from 2 to 1.8, a step of 0.2; InRange allows float
        // error.
        Assert.InRange(f.myLight.intensity, 1.99f, 2.01f);
        Input.SetAxis("Mouse ScrollWheel", -1);
        Engine.Frame(0.1f);
        Assert.InRange(f.myLight.intensity, 1.79f, 1.81f);
        Engine.Frame(0.1f, KeyCode.F);
        Assert.False(f.myLight.enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("lighton"));
        // With the light off, a further second leaves the charge exactly as it was, so nothing
        // drains.
        float left = f.battery;
        Engine.Run(1);
        Assert.Equal(left, f.battery);
    }

    [Fact]
    public void FlashlightLowFlickersEmptyGoesOutAndPrefsRestore()
    {
        // A stored charge of 90 and the lighton flag are loaded on the first frame because
        // useprefs is set before it.
        PlayerPrefs.SetFloat("Bateria", 90);
        PlayerPrefs.SetInt("lighton", 1);
        var f = Lamp();
        f.useprefs = true;
        Engine.Frame(0.1f);
        Assert.Equal((true, 90f), (f.myLight.enabled, f.battery));
        bool flickered = false;
        // 140 frames of 0.1 s give 14 s at low charge; flickered records whether the light was off
        // in any of them.
        for (int i = 0; i < 140; i++)
        {
            Engine.Frame(0.1f);
            flickered |= !f.myLight.enabled;
        }
        Assert.True(flickered);
        // With 0.05 left, half a second empties the battery, which stays at 0 rather than going
        // negative.
        f.battery = 0.05f;
        Engine.Run(0.5f);
        Assert.Equal((0f, false, false), (f.battery, f.ison, f.myLight.enabled));
        Assert.True(f.SaveLight.enabled);
        // Pressing F with an empty battery leaves the light off.
        Engine.Frame(0.1f, KeyCode.F);
        Assert.False(f.myLight.enabled);
    }

    [Fact]
    public void OneBatteryIconForTheChargeBand()
    {
        var icons = Add<AmountBattery>();
        icons.battery1 = Lamp();
        icons.BatteryIcons = Enumerable.Range(0, 10).Select(i => new GameObject("icon")).ToArray();
        // A charge of 550 leaves only icon 7 shown, and 0 leaves only icon 0.
        icons.battery1.battery = 550;
        Engine.Frame(0.1f);
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 10).Where(i => icons.BatteryIcons[i].activeSelf));
        icons.battery1.battery = 0;
        Engine.Frame(0.1f);
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, 10).Where(i => icons.BatteryIcons[i].activeSelf));
    }

    [Fact]
    public void BatteryPickupAddsChargeOnClick()
    {
        var menu = NewMenu();
        var pickup = Add<AnimationPlayFindObject3>();
        pickup.flashlight = Lamp().gameObject;
        pickup.gameObject.AddComponent<Animation>();
        Wire(pickup);
        // Touching the pickup disables the pause menu on the next frame, before any click.
        Touch(pickup);
        Engine.Frame(0.1f);
        Assert.False(menu.enabled);
        // Mouse0 is what GetMouseButtonDown(0) reads here; the click leaves the flashlight at 800
        // and starts both pickup animations.
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.Equal(800, pickup.flashlight.GetComponent<flashlight>().battery);
        Assert.True(pickup.GetComponent<Animation>().IsPlaying("takebattery"));
        Assert.True(pickup.player.GetComponent<Animation>().IsPlaying("openanim1"));
    }

    [Fact]
    public void FlashlightUpgradeOnFirstTouch()
    {
        var power = Add<FlashlightPower>();
        power.flash = Lamp();
        // The intensity of 2 set beforehand ends at 1 after the touch, with MaxIntensity 1.4, and
        // Skup and work both end false.
        power.flash.GetComponent<Light>().intensity = 2;
        Touch(power, "Player");
        Engine.Frame(0.1f);
        Assert.Equal((1f, 1.4f, false, false), (power.flash.myLight.intensity, power.flash.MaxIntensity, power.flash.Skup, power.work));
    }

    [Fact]
    public void StressLoadsRisesAndHoldingBreathLowersIt()
    {
        var stress = Stress(65);
        // Breath volume starts at 0 so the 0.6 checked later comes from holding breath.
        stress.Breath.volume = 0;
        var bright = stress.Camera1.GetComponent<CameraFilterPack_Colors_Brightness>();
        Engine.Frame(0.1f);
        Assert.Equal("You feel terrible.", stress.texto.text);
        Assert.True(stress.SoundBeat.enabled);
        // At 65 the text is the terrible tier and the value rises slightly during one 0.1 s frame.
        Assert.InRange(stress.LifePoints, 65.001f, 65.1f);
        // Space held for 5 s lowers stress from about 65 to 52 to 54, roughly 2.4 per second, with
        // brightness 0 and random text shown meanwhile.
        Engine.Run(5, KeyCode.Space);
        Assert.InRange(stress.LifePoints, 52, 54);
        Assert.Equal(0, bright.ChangeBrightness);
        Assert.Equal(0.6f, stress.Breath.volume, 1);
        Assert.True(stress.randomtext.enabled);
        Assert.NotEqual("", stress.randomtext.text);
        // The first frame after Space is released sets brightness to 1 and StopBreath.
        Engine.Frame(0.1f);
        Assert.Equal(1, bright.ChangeBrightness);
        Assert.True(stress.StopBreath);
    }

    [Fact]
    public void StressTiersClampZonesAndDeath()
    {
        var stress = Stress(10);
        Engine.Frame(0.1f);
        // At 10 the text is the lowest tier at font size 22.
        Assert.Equal(("You're alright.", 22), (stress.texto.text, stress.texto.fontSize));
        var tiers = new[] { (25f, "You have a slight headache."), (40f, "You're shaking."), (95f, "Your heart is about to explode.") };
        foreach (var (points, text) in tiers)
        {
            stress.LifePoints = points;
            Engine.Frame(0.1f);
            Assert.Equal(text, stress.texto.text);
        }
        // Setting 95 ends at 90 after one frame, and -5 below ends at 0, so stress is held within
        // 0 to 90.
        Assert.Equal(90, stress.LifePoints);
        Assert.True(stress.playero.m_MouseLook.smooth);
        stress.LifePoints = -5;
        Engine.Frame(0.1f);
        Assert.Equal(0, stress.LifePoints);

        // From 0, three seconds in contact with a TakeLife object raise stress to about 2.
        var take = Touch(stress, "TakeLife");
        Engine.Run(3);
        Assert.InRange(stress.LifePoints, 1.8f, 2.1f);
        stress.flash.battery = 123;
        // Retagging to SaveLife and moving the object off and back for one frame each makes the
        // player meet it anew; that contact stores the flashlight charge and the current stress.
        take.tag = "SaveLife";
        take.position = away;
        Engine.Frame(0.1f);
        take.position = stress.transform.position;
        Engine.Frame(0.1f);
        Assert.Equal(123, PlayerPrefs.GetFloat("Bateria"));
        Assert.Equal(stress.LifePoints, PlayerPrefs.GetFloat("Life"));

        stress.LifePoints = 80;
        // From 80, the death animations have not begun after 59 s but both play after 60.5 s.
        Engine.Run(59);
        Assert.False(stress.Anim1.IsPlaying("deathdrop1"));
        Engine.Run(1.5f);
        Assert.True(stress.Anim1.IsPlaying("deathdrop1"));
        Assert.True(stress.Anim2.IsPlaying("deathdrop2"));
    }

    [Fact]
    public void ReliefOnEnableAndSodaCans()
    {
        var stress = Stress(50);
        var relief = new GameObject("relief");
        // Kept inactive so AddLife acts only when the object is switched on below.
        relief.SetActive(false);
        relief.AddComponent<AddLife>().LifeScript = stress;
        PlayerPrefs.SetInt("canamount", 12);
        var cans = Add<CanUse>();
        cans.LifeScript = stress;
        Wire(cans);
        Engine.Frame(0.1f);
        // A stored count of 12 shows as 10, and one drink then stores 9, so the count is held to
        // 10 on load.
        Assert.Equal("Soda Can (10)", cans.texto.text);
        // Switching the relief object on lowers stress from 50 to 30 at once and saves it.
        relief.SetActive(true);
        Assert.Equal((30f, 30f), (stress.LifePoints, PlayerPrefs.GetFloat("Life")));
        // One can lowers stress from 30 to 5, that is by 25, and sets both sprint flags.
        cans.Drink();
        Assert.Equal((9, "Soda Can (9)"), (PlayerPrefs.GetInt("canamount"), cans.texto.text));
        Assert.Equal((5f, 5f), (stress.LifePoints, PlayerPrefs.GetFloat("Life")));
        Assert.True(cans.soundek.isPlaying);
        Assert.True(cans.Sprint.cansprint && cans.Sprint.runtime1);
        PlayerPrefs.SetInt("canamount", 0);
        // With no cans left, Check followed by Drink keeps the stored count at 0.
        cans.Check();
        cans.Drink();
        Assert.Equal(0, PlayerPrefs.GetInt("canamount"));
    }

    [Fact]
    public void SprintTiresAndRecovers()
    {
        var sprint = Wire(Add<SprintMeter>());
        sprint.cansprint = true;
        // 8.2 s of sprinting forward exhausts the meter and cuts run speed to 4.25; 6.2 s of rest
        // restores sprint and a run speed of 6.
        Engine.Run(8.2f, KeyCode.W, KeyCode.LeftShift);
        Assert.False(sprint.cansprint);
        Assert.Equal(4.25f, sprint.FPSControl.m_RunSpeed);
        Engine.Run(6.2f);
        Assert.True(sprint.cansprint);
        Assert.Equal(6, sprint.FPSControl.m_RunSpeed);
    }

    [Fact]
    public void SprintReadyWindowEscapeAndLookingDown()
    {
        var sprint = Wire(Add<SprintMeter>());
        sprint.cansprint = true;
        Engine.Frame(0.1f);
        // After Ready, 12 s of sprinting leave sprint available with RunTime 20, and 9 s without
        // keys then give RunTime 8.
        sprint.Ready();
        Engine.Run(12, KeyCode.W, KeyCode.LeftShift);
        Assert.True(sprint.cansprint);
        Assert.Equal(20, sprint.RunTime);
        Engine.Run(9);
        Assert.Equal(8, sprint.RunTime);
        sprint.Hide.isEscaping = true;
        // This quaternion gives an x angle of asin(2 x 0.97 x 0.25), about 29 degrees, a downward
        // look; while escaping, sprinting so keeps sprint, caps MaximumX at 20 and turns off
        // smoothy, and the next idle frame puts MaximumX back to 90.
        sprint.CamObj.transform.rotation = new Quaternion(0.25f, 0, 0, 0.97f);
        Engine.Run(10, KeyCode.W, KeyCode.LeftShift);
        Assert.True(sprint.cansprint);
        Assert.Equal(20, sprint.FPSControl.m_MouseLook.MaximumX);
        Assert.False(sprint.Life.smoothy);
        Engine.Frame(0.1f);
        Assert.Equal(90, sprint.FPSControl.m_MouseLook.MaximumX);
    }

    [Fact]
    public void WalkAndRunClips()
    {
        var walk = Wire(Add<CameraWalk>());
        var joe = Add<CameraWalkJoe>();
        var light = Add<FlashlightWalk>();
        // All three walk scripts share the SprintMeter wired into walk, so one cansprint flag
        // controls them all.
        joe.Sprint = light.Sprint = walk.Sprint;
        Wire(joe);
        Wire(light);
        walk.Sprint.cansprint = true;
        Engine.Frame(0.1f, KeyCode.W);
        Assert.True(walk.anim.IsPlaying("WalkCamera") && walk.anim2.IsPlaying("WalkLight") && joe.anim.IsPlaying("WalkCamera") && light.anim2.IsPlaying("WalkLight"));
        Engine.Frame(0.1f, KeyCode.W, KeyCode.LeftShift);
        Assert.True(walk.anim.IsPlaying("RunCamera") && walk.anim2.IsPlaying("RunLight") && joe.anim.IsPlaying("RunCamera") && light.anim2.IsPlaying("RunLight"));
        // While hiding, W is not held, so D with Shift plays the walk clip instead of the run
        // clip, and a frame with no keys plays idle and StopRun.
        walk.Hide.ishiding = true;
        Engine.Frame(0.1f, KeyCode.D, KeyCode.LeftShift);
        Assert.True(walk.anim.IsPlaying("WalkCamera"));
        Engine.Frame(0.1f);
        Assert.True(walk.anim.IsPlaying("IdleCamera") && walk.anim2.IsPlaying("StopRun") && joe.anim.IsPlaying("IdleCamera") && light.anim2.IsPlaying("StopRun"));
    }

    [Fact]
    public void HidingTogglesAndGlowsInTheDark()
    {
        var hide = Wire(Add<Hiding>());
        hide.spotlight.enabled = false;
        hide.glowstick.SetActive(false);
        hide.pointlight.range = 0;
        // Ctrl starts hiding, slows walk and run to 2.5 and plays both hide clips.
        Engine.Frame(0.1f, KeyCode.LeftControl);
        Assert.True(hide.ishiding && hide.walk.ishiding1 && hide.source.isPlaying);
        Assert.Equal((2.5f, 2.5f), (hide.fpscontrol.m_WalkSpeed, hide.fpscontrol.m_RunSpeed));
        Assert.True(hide.Camo.IsPlaying("ihide") && hide.exports.IsPlaying("ihideb"));
        Engine.Run(1);
        // The glow range climbs from 0 to between 3 and 3.4 over a second of hiding and falls back
        // to 0 or below a second after leaving.
        Assert.InRange(hide.pointlight.range, 3, 3.4f);
        // Shift leaves hiding and restores speeds 3.5 and 6.
        Engine.Frame(0.1f, KeyCode.LeftShift);
        Assert.False(hide.ishiding || hide.walk.ishiding1);
        Assert.Equal((3.5f, 6f), (hide.fpscontrol.m_WalkSpeed, hide.fpscontrol.m_RunSpeed));
        Assert.True(hide.Camo.IsPlaying("ihide1"));
        Engine.Run(1);
        Assert.True(hide.pointlight.range <= 0);
        // With time stopped, Ctrl does not start hiding.
        Time.timeScale = 0;
        Engine.Frame(0.1f, KeyCode.LeftControl);
        Assert.False(hide.ishiding);
    }

    [Fact]
    public void EscapingRunsFasterThenEasesBack()
    {
        var hide = Wire(Add<Hiding>());
        var escape = Add<Escaping>();
        escape.hide = hide;
        escape.ToWait = 1;
        Touch(escape, "Player");
        var off = new GameObject("off");
        off.SetActive(false);
        // HideOnOff sits on an inactive object so it acts only when that object is switched on.
        off.AddComponent<HideOnOff>().hide = hide;
        // ToWait is 1, so 1.3 s in contact starts the escape: run speed 6.25, FOV kick on and
        // RunCamera at 1.25 speed, with escape.Work ending false.
        Engine.Run(1.3f);
        Assert.True(hide.isEscaping);
        Assert.False(escape.Work);
        Assert.Equal(6.25f, hide.fpscontrol.m_RunSpeed);
        Assert.True(hide.fpscontrol.m_UseFovKick);
        Assert.Equal(1.25f, hide.CamAnimation["RunCamera"].speed);
        // Ten seconds later the escape has ended, speeds are back to 6 and 1, and the field of
        // view set here to 65 sits between 64 and 65.
        hide.cym.fieldOfView = 65;
        Engine.Run(10);
        Assert.False(hide.isEscaping || hide.fpscontrol.m_UseFovKick);
        Assert.Equal((6f, 1f), (hide.fpscontrol.m_RunSpeed, hide.LightAnimation["RunLight"].speed));
        Assert.True(hide.fov1);
        Assert.InRange(hide.cym.fieldOfView, 64, 65);
        hide.ishiding = true;
        // Switching HideOnOff's object on ends hiding and sets Work false, after which Ctrl no
        // longer starts hiding.
        off.SetActive(true);
        Assert.False(hide.ishiding || hide.Work);
        Assert.True(hide.Camo.IsPlaying("ihide1"));
        Engine.Frame(0.1f, KeyCode.LeftControl);
        Assert.False(hide.ishiding);
    }

    [Fact]
    public void EscapePausesAndAgainResumes()
    {
        var menu = NewMenu();
        Engine.Frame(0.1f);
        // Escape pauses: time scale 0, canvas shown, player controller off; the cursor is freed
        // only on the following frame.
        Engine.Frame(0.1f, KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Assert.True(menu.canv.enabled);
        Assert.False(menu.Player.enabled);
        Engine.Frame(0.1f);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        // The empty frame before lets Escape count as a new press, which resumes; the cursor is
        // locked again one frame later.
        Engine.Frame(0.1f, KeyCode.Escape);
        Assert.Equal(1, Time.timeScale);
        Assert.False(menu.canv.enabled);
        Assert.True(menu.Player.enabled);
        Engine.Frame(0.1f);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void MenuInventoryNotesPanelsAndButtons()
    {
        var menu = NewMenu();
        Engine.Frame(0.1f);
        Assert.True(menu.Cursor1.GetComponent<RawImage>().enabled);
        // Tab opens the inventory and stops time; the empty frame lets the second Tab register and
        // close it.
        Engine.Frame(0.1f, KeyCode.Tab);
        Assert.True(menu.inventory.activeSelf && menu.startmenu && !menu.start.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Engine.Frame(0.1f);
        Engine.Frame(0.1f, KeyCode.Tab);
        Assert.False(menu.inventory.activeSelf || menu.startmenu);
        // N opens the notes with the paper sound, and the next N after an empty frame closes them.
        Engine.Frame(0.1f, KeyCode.N);
        Assert.True(menu.Notes.activeSelf && menu.soundpaper.isPlaying && menu.notesetting);
        Assert.True(menu.todelete == null);
        Engine.Frame(0.1f);
        Engine.Frame(0.1f, KeyCode.N);
        Assert.False(menu.Notes.activeSelf || menu.startmenu);
        menu.Options();
        Assert.True(menu.options.activeSelf && !menu.start.activeSelf);
        menu.OptionsBack();
        menu.MsgShow();
        Assert.True(menu.Messages.activeSelf && menu.blur2.enabled);
        menu.MsgHide();
        Assert.False(menu.Messages.activeSelf);
        menu.startmenu = true;
        menu.Drink();
        Assert.False(menu.startmenu);
        Assert.True(menu.Player2.GetComponent<Animation>().IsPlaying("drink2"));
        menu.Channel();
        // Channel only records the address here.
        Assert.NotNull(Application.openedURL);
        menu.QuitToMenu();
        // QuitToMenu asks for the level named Menu; loading records the name and destroys every
        // object not kept.
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsStoredAndApplied()
    {
        PlayerPrefs.SetInt("ambient", 60);
        PlayerPrefs.SetInt("shadows", 40);
        PlayerPrefs.SetInt("mouse", 2);
        PlayerPrefs.SetInt("blur", 2);
        PlayerPrefs.SetInt("sync", 1);
        var menu = NewMenu();
        Engine.Frame(0.1f);
        // A stored ambient of 60 gives a red of 30/255, half the stored number over 255.
        Assert.Equal(30f / 255, RenderSettings.ambientLight.r, 4);
        // Shadow distance, mouse sensitivity and vSync take the stored 40, 2 and 1 directly, and a
        // stored blur of 2 leaves both blurs off.
        Assert.Equal((40f, 2f, 1), (QualitySettings.shadowDistance, menu.Player.m_MouseLook.XSensitivity, QualitySettings.vSyncCount));
        Assert.False(menu.blur.enabled || menu.blur3.enabled);
        Assert.Equal(0.075f, menu.CamObj.GetComponent<NoiseAndScratches>().grainIntensityMin, 3);
        Assert.Equal(2, menu.CamObj.GetComponent<BloomAndFlares>().bloomIntensity);
        // These setters switch blur on and SSAO and vSync off, storing blur 1, ssao 2 and
        // vSyncCount 0.
        menu.SetPlayerPrefsBlur1enable();
        menu.SetPlayerPrefsssao2disable();
        menu.SetPlayerPrefssync2disable();
        Assert.True(menu.blur.enabled && menu.blur3.enabled && !menu.ssao.enabled);
        Assert.Equal((1, 2, 0), (PlayerPrefs.GetInt("blur"), PlayerPrefs.GetInt("ssao"), QualitySettings.vSyncCount));
        // Hints are stored as 2 when enabled and 1 when disabled.
        menu.enablehints();
        Assert.Equal(2, PlayerPrefs.GetInt("hints"));
        menu.disablehints();
        Assert.Equal(1, PlayerPrefs.GetInt("hints"));
        menu.Fantastic();
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        menu.Fastest();
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
    }

    [Fact]
    public void MenuSwitchedBySceneObjectsAndFirstStep()
    {
        var menu = NewMenu();
        var off = new GameObject("off");
        off.SetActive(false);
        off.AddComponent<DisableMenu>().menu1 = menu.gameObject;
        var step = Add<h>();
        Engine.Frame(0.1f);
        // Switching on the object with DisableMenu disables the menu, and the one with enable set
        // switches it back on.
        off.SetActive(true);
        Assert.False(menu.enabled);
        // One W press moves the step object to z -0.25 and clears working.
        Engine.Frame(0.1f, KeyCode.W);
        Assert.Equal(-0.25f, step.transform.position.z);
        Assert.False(step.working);
        var on = new GameObject("on");
        on.SetActive(false);
        var enabler = on.AddComponent<DisableMenu>();
        enabler.menu1 = menu.gameObject;
        enabler.enable = true;
        on.SetActive(true);
        Assert.True(menu.enabled);
    }

    [Fact]
    public void CursorAndGui()
    {
        // A stored gui of 2 keeps the gui-tagged object shown at first and hides it within 1.1 s.
        PlayerPrefs.SetInt("gui", 2);
        var hud = new GameObject("hud") { tag = "gui" };
        Add<GUICheck>();
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        Add<CursorOn>();
        Engine.Frame(0.1f);
        // CursorOn frees and shows the cursor on the first frame; Lockcursor later hides and locks
        // it.
        Assert.Equal((true, CursorLockMode.None), (Cursor.visible, Cursor.lockState));
        Assert.True(hud.activeSelf);
        Engine.Run(1.1f);
        Assert.False(hud.activeSelf);
        Add<Lockcursor>();
        Engine.Frame(0.1f);
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void IntroFreezesThenFrees()
    {
        var stop = Add<InteractStop>();
        stop.TurnOffTime = 2;
        Wire(stop);
        // With TurnOffTime 2 the first frame disables player control, sprint, character, hiding,
        // camera and menu and plays movedown; after 2.1 s more all are back and moveup plays.
        Engine.Frame(0.1f);
        Assert.False(stop.FPSControl.enabled || stop.Sprint.enabled || stop.Char1.enabled || stop.hide.enabled || stop.camy.enabled || stop.Menu1.activeSelf);
        Assert.True(stop.lookColl.IsPlaying("movedown"));
        Engine.Run(2.1f);
        Assert.True(stop.FPSControl.enabled && stop.Sprint.enabled && stop.Char1.enabled && stop.hide.enabled && stop.camy.enabled && stop.Menu1.activeSelf);
        Assert.True(stop.lookColl.IsPlaying("moveup"));
    }

    [Fact]
    public void GasMaskAndCrouchUnder()
    {
        var mask = Wire(Add<GasMask>());
        mask.obj.SetActive(false);
        mask.depth.enabled = false;
        var down = Add<GetDown>();
        down.fppanim = "crouch";
        Wire(down);
        // G and Ctrl together put the mask on with its depth effect and start the crouch clip,
        // leaving works false.
        Engine.Frame(0.1f, KeyCode.G, KeyCode.LeftControl);
        Assert.True(mask.ison && mask.obj.activeSelf && mask.depth.enabled && mask.mask.IsPlaying("PutOnGas"));
        Assert.True(down.fpp.IsPlaying("crouch"));
        Assert.False(down.works);
        // The crouch clip is replaced by stand so the later check shows crouch did not start
        // again; the empty frame lets G count as a new press, which takes the mask off.
        down.fpp.Play("stand");
        Engine.Frame(0.1f);
        Engine.Frame(0.1f, KeyCode.G, KeyCode.LeftControl);
        Assert.True(mask.mask.IsPlaying("PutDownGas"));
        Assert.False(mask.ison || mask.obj.activeSelf || mask.depth.enabled);
        Assert.True(down.fpp.IsPlaying("stand"));
    }
}
