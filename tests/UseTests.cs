/*
 * Drives each usable prop script in an emptied scene. A test adds the script, lets World's Wire
 * fill its unset object fields with fresh objects, places a tagged probe in its trigger with
 * Touch, then steps Engine frames, some with a key or mouse button, and checks clips, active flags
 * and Time.timeScale. Leaving a trigger means moving the probe to away and running a frame, and
 * moving it back plus another frame re-enters. Most tests call NewMenu first so the tagged pause
 * menu and crosshair exist, and menu.enabled then shows whether a script has taken or returned
 * control.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Things the player uses.</summary>
public class UseTests : World
{
    /// <summary>
    /// Builds count objects named item0, item1 and so on, each active or inactive as asked. Array
    /// fields need this because Wire only fills null GameObject, Transform and Component fields,
    /// and an array assigned before Wire keeps its value.
    /// </summary>
    static GameObject[] Objects(int count, bool active = true) =>
        Enumerable.Range(0, count).Select(i =>
        {
            var go = new GameObject("item" + i);
            go.SetActive(active);
            return go;
        }).ToArray();

    [Fact]
    public void DoorShowsHandOpensAndLeavingRestores()
    {
        // The hints setting is stored before any frame runs, because the first frame is expected
        // to show both the hand and the text.
        PlayerPrefs.SetInt("hints", 2);
        var menu = NewMenu();
        var door = Add<AnimDoor2>();
        door.AnimName2 = "open";
        door.CloseAnim = "close";
        // Wire runs after the clip names are set. It leaves string fields alone and gives
        // door.door and Cam new objects carrying an Animation, so IsPlaying can be checked on
        // them.
        Wire(door);
        var probe = Touch(door);
        Engine.Frame(0.1f);
        Assert.True(door.hand.enabled && door.txt.enabled);
        Assert.False(menu.enabled);
        // A click while the probe is inside opens the door, sets isopen and kys, and hands control
        // back to the menu.
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.True(door.isopen && door.kys && menu.enabled);
        Assert.True(door.door.GetComponent<Animation>().IsPlaying("open"));
        Assert.True(door.Cam.GetComponent<Animation>().IsPlaying("movecam"));
        // The probe leaves and re-enters as the player after the door is open, and ison is
        // expected to stay false.
        probe.position = away;
        Engine.Frame(0.1f);
        probe.position = door.transform.position;
        Engine.Frame(0.1f);
        Assert.False(door.ison);
        // Retagged Drone1, the probe's exit hides the hand and text. Its re-entry and click then
        // close the door with CloseAnim.
        probe.tag = "Drone1";
        probe.position = away;
        Engine.Frame(0.1f);
        Assert.False(door.hand.enabled || door.txt.enabled);
        probe.position = door.transform.position;
        Engine.Frame(0.1f);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.False(door.isopen);
        Assert.True(door.door.GetComponent<Animation>().IsPlaying("close"));
    }

    [Fact]
    public void LockedDoorAndTheGhost()
    {
        NewMenu();
        var door = Add<AnimDoor2>();
        door.isLocked = true;
        door.AnimName2 = "open";
        Wire(door);
        var probe = Touch(door);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        // On a locked door a click only plays locked1, and neither isopen nor kys is set.
        Assert.True(door.door.GetComponent<Animation>().IsPlaying("locked1"));
        Assert.False(door.isopen || door.kys);
        probe.tag = "Ghost";
        probe.position = away;
        Engine.Frame(0.1f);
        // Replacing locked1 with another clip means the next IsPlaying check can pass only if the
        // Ghost's re-entry replayed locked1.
        door.door.GetComponent<Animation>().Play("none");
        probe.position = door.transform.position;
        Engine.Frame(0.1f);
        Assert.True(door.door.GetComponent<Animation>().IsPlaying("locked1"));
        // Once unlocked, the Ghost's entry alone opens the door with AnimName2, with no click.
        door.isLocked = false;
        probe.position = away;
        Engine.Frame(0.1f);
        probe.position = door.transform.position;
        Engine.Frame(0.1f);
        Assert.True(door.isopen);
        Assert.True(door.door.GetComponent<Animation>().IsPlaying("open"));
    }

    [Fact]
    public void KeyUnlocksItsDoorWhichOpensWithTheUnlockClip()
    {
        NewMenu();
        // The door sits at x 5 so its trigger does not overlap the key's probe at the origin, and
        // only the key reacts to the first click.
        var door = Wire(Add<AnimDoor2>(x: 5));
        door.isLocked = true;
        var key = Add<Key>();
        key.Door = door;
        Wire(key);
        var probe = Touch(key);
        // The door gets its trigger after Touch(key), so it needs this added collider for the
        // probe to enter it later.
        door.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.False(door.isLocked);
        Assert.True(key.Me.IsPlaying("takekey"));
        probe.position = door.transform.position;
        Engine.Frame(0.1f);
        // A plain frame at the door comes before the click frame. Opening a key-unlocked door
        // plays unlockopen and leaves openLocked false.
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.True(door.isopen);
        Assert.False(door.openLocked);
        Assert.True(door.door.GetComponent<Animation>().IsPlaying("unlockopen"));
    }

    [Fact]
    public void DoorLookHint()
    {
        var look = Wire(Add<LookScriptDoor>());
        look.ObjectwithImage.enabled = false;
        // This probe carries the door1 tag instead of the player tag. Its entry sets Say and shows
        // the image, and its exit clears both.
        var door = Touch(look, "door1");
        Engine.Frame(0.1f);
        Assert.True(look.Say && look.ObjectwithImage.enabled);
        door.position = away;
        Engine.Frame(0.1f);
        Assert.False(look.Say || look.ObjectwithImage.enabled);
    }

    [Fact]
    public void KeypadRightCodeOpensTheDoorAndResumes()
    {
        var menu = NewMenu();
        var keypad = Wire(Add<Lock>());
        Touch(keypad);
        // Using the keypad freezes time at 0, shows the input field, blur and cursor, and disables
        // switch1, the menu and playa2.
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.True(keypad.uses && keypad.InputField.activeSelf && keypad.blur.enabled && Cursor.visible);
        Assert.False(keypad.switch1.enabled || menu.enabled || keypad.playa2.enabled);
        Assert.Equal(0, Time.timeScale);
        keypad.IField.text = "69";
        Engine.Frame(0.1f);
        // Click is called directly, as a UI button would. A frame runs first after the text is
        // typed. The right code restores time scale 1 and every disabled part, and plays clip n on
        // door.
        keypad.Click();
        Assert.Equal(1, Time.timeScale);
        Assert.True(keypad.switch1.enabled && menu.enabled && keypad.playa2.enabled);
        Assert.False(keypad.uses || keypad.InputField.activeSelf || keypad.hand.enabled);
        Assert.True(keypad.door.GetComponent<Animation>().IsPlaying("n"));
    }

    [Fact]
    public void KeypadWrongCodeAndFreeCamera()
    {
        NewMenu();
        var keypad = Wire(Add<Lock>());
        keypad.SwobodnyLot = true;
        keypad.SwobodnaKamera.SetActive(false);
        Touch(keypad);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        keypad.IField.text = "68";
        Engine.Frame(0.1f);
        keypad.Click();
        Assert.Equal(1, Time.timeScale);
        // A wrong code also restores time scale 1 and the hand, plays wrong1 and leaves the door's
        // clip unplayed.
        Assert.True(keypad.wrongcode.GetComponent<Animation>().IsPlaying("wrong1"));
        Assert.True(keypad.hand.enabled);
        Assert.False(keypad.door.GetComponent<Animation>().IsPlaying("n"));
        // With SwobodnyLot set, entering Xd and letting one more frame pass activates
        // SwobodnaKamera. UsunGracza and CanvasD are then expected to be gone.
        keypad.IField.text = "Xd";
        Engine.Frame(0.1f);
        keypad.Click();
        Engine.Frame(0.1f);
        Assert.True(keypad.SwobodnaKamera.activeSelf);
        Assert.True(keypad.UsunGracza == null && keypad.CanvasD == null);
    }

    [Fact]
    public void PadlockSixDigitsOpenTheDoor()
    {
        NewMenu();
        var padlock = Wire(Add<PadlockUse>());
        Touch(padlock);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.Equal(0, Time.timeScale);
        Assert.True(padlock.Laptop.activeSelf);
        Assert.False(padlock.light1.enabled || padlock.control.enabled);
        padlock.Add1();
        padlock.Add2();
        padlock.Add9();
        padlock.Add9();
        padlock.Add9();
        // Each Add call appends its digit to strg.
        Assert.Equal("12999", padlock.strg);
        // The sixth digit makes a wrong six-digit entry. It clears strg and intoff but keeps the
        // Laptop screen open for another try.
        padlock.Add9();
        Assert.Equal(("", 0), (padlock.strg, padlock.intoff));
        Assert.True(padlock.Laptop.activeSelf);
        // Entering 563478 reaches six digits with the right sequence. It restores time scale 1,
        // closes the screen and plays the door, meh and sound.
        padlock.Add5();
        padlock.Add6();
        padlock.Add3();
        padlock.Add4();
        padlock.Add7();
        padlock.Add8();
        Assert.Equal(1, Time.timeScale);
        Assert.False(padlock.Laptop.activeSelf);
        Assert.True(padlock.doorOpen.IsPlaying("opendoor0a") && padlock.meh.IsPlaying("offy1") && padlock.sound.isPlaying);
    }

    [Fact]
    public void PadlockEscapeAndBrokenPadlock()
    {
        NewMenu();
        var padlock = Wire(Add<PadlockUse>());
        Touch(padlock);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        padlock.Add1();
        // Escape partway through an entry closes the screen, restores time scale 1 and clears the
        // digits typed so far.
        Engine.Frame(0.1f, KeyCode.Escape);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(("", 0), (padlock.strg, padlock.intoff));
        Assert.False(padlock.Laptop.activeSelf);
        // With IsWorking false, six digits only play TextEnable1 and never open the door.
        padlock.IsWorking = false;
        Engine.Frame(0.1f, KeyCode.Mouse0);
        for (int i = 0; i < 6; i++) padlock.Add5();
        Assert.False(padlock.Laptop.activeSelf);
        Assert.True(padlock.text1.IsPlaying("TextEnable1"));
        Assert.False(padlock.doorOpen.IsPlaying("opendoor0a"));
    }

    [Fact]
    public void LaptopLogsInOpensTheElevatorAndLeaves()
    {
        NewMenu();
        var laptop = Add<LaptopUse>();
        // oks and dis are filled before Wire, so Wire leaves them as they are.
        laptop.oks = Objects(2);
        laptop.dis = Objects(2);
        Wire(laptop);
        Touch(laptop);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.Equal(0, Time.timeScale);
        Assert.True(laptop.Laptop.activeSelf && Cursor.visible);
        // The uppercase login is rejected and only clears the field. The lowercase hell500 is
        // accepted, and after a frame oks[1] is shown and oks[0] is destroyed.
        laptop.field.text = "HELL501";
        laptop.LogIn();
        Assert.Equal("", laptop.field.text);
        laptop.field.text = "hell500";
        laptop.LogIn();
        Engine.Frame(0.1f);
        Assert.True(laptop.oks[1].activeSelf && laptop.oks[0] == null);
        // OpenEv hides dis[0], shows dis[1] and animo, and plays the elevator and meh clips. Leave
        // then undoes the freeze, cursor and disabled controls.
        laptop.OpenEv();
        Assert.True(!laptop.dis[0].activeSelf && laptop.dis[1].activeSelf && laptop.animo.activeSelf);
        Assert.True(laptop.elevator.IsPlaying("elevator1a") && laptop.meh.IsPlaying("moveaway1"));
        laptop.Leave();
        Assert.Equal(1, Time.timeScale);
        Assert.True(laptop.control.enabled && laptop.light1.enabled);
        Assert.False(laptop.Laptop.activeSelf || Cursor.visible);
    }

    [Fact]
    public void PcChecksCallsPlaysTheVideoAndTheLightsGoOff()
    {
        NewMenu();
        var pc = Add<PCUse2>();
        pc.oks = Objects(3);
        Wire(pc);
        Touch(pc);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.True(pc.Laptop.activeSelf);
        Assert.False(pc.ison || pc.cursor1.activeSelf || pc.control.enabled);
        pc.field.text = "gabby600";
        // The uppercase password fails and clears both fields. Only the lowercase ppap, with the
        // same user, shows oks[1] and keeps oks[0] hidden.
        pc.password.text = "PPAP";
        pc.Check();
        Assert.Equal(("", ""), (pc.field.text, pc.password.text));
        pc.field.text = "gabby600";
        pc.password.text = "ppap";
        pc.Check();
        Assert.True(pc.oks[1].activeSelf && !pc.oks[0].activeSelf);
        // CallApp and CallAppOff show and hide oks[0].
        pc.CallApp();
        Assert.True(pc.oks[0].activeSelf);
        pc.CallAppOff();
        Assert.False(pc.oks[0].activeSelf);
        pc.OpenCommunication();
        Assert.True(pc.msgsend.IsPlaying("sendhelp1"));
        // After another clip replaces sendhelp1, a second OpenCommunication does not replay it, so
        // only the first call sends.
        pc.msgsend.Play("other");
        pc.OpenCommunication();
        Assert.False(pc.msgsend.IsPlaying("sendhelp1"));
        pc.PlayVid();
        Assert.True(pc.oks[1].activeSelf && !pc.oks[2].activeSelf && pc.meAnim.IsPlaying("CamBaby1"));
        // The video keeps the screen open at 18 s and closes it by 18.5 s, then turns the lights
        // and PC off and sets ison.
        Engine.Run(18);
        Assert.True(pc.Laptop.activeSelf);
        Engine.Run(0.5f);
        Assert.False(pc.Laptop.activeSelf);
        Assert.True(pc.lights.IsPlaying("lightsoff") && pc.pc6.IsPlaying("offpc") && pc.cursor1.activeSelf && pc.ison);
    }

    [Fact]
    public void LightSwitchSwitchesEverythingAQuarterSecondLater()
    {
        var menu = NewMenu();
        var light = new GameObject("lamp").AddComponent<Light>();
        var cylinder = new GameObject("cylinder").AddComponent<MeshRenderer>();
        // Lamp and cylinder start off, so their later enabled state shows the switch acted on both
        // arrays.
        light.enabled = cylinder.enabled = false;
        var button = Add<LightSwitch>();
        button.Lights = new[] { light };
        button.Cyls = new[] { cylinder };
        button.exportanim = "press";
        Wire(button);
        var probe = Touch(button);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.False(menu.enabled);
        Assert.True(button.export1.IsPlaying("press"));
        // After the click, 0.2 s of Run still leaves the lamp off and 0.3 s turns it on, a delay
        // of about a quarter second.
        Engine.Run(0.2f);
        Assert.False(light.enabled);
        Engine.Run(0.1f);
        Assert.True(light.enabled && cylinder.enabled && button.turned && button.Soundy.isPlaying);
        // A second click, followed by the same delay, turns everything off again and clears
        // turned.
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Engine.Run(0.3f);
        Assert.False(light.enabled || cylinder.enabled || button.turned);
        // Leaving the switch gives the menu back and hides the hand.
        probe.position = away;
        Engine.Frame(0.1f);
        Assert.True(menu.enabled);
        Assert.False(button.hand.enabled);
    }

    [Fact]
    public void NotesRecordedOnClickUntilAllAreShown()
    {
        NewMenu();
        var notes = Add<NoteSystem>();
        // Both entries start inactive, and found counts how many have been shown.
        notes.entries = Objects(2, false);
        var note = Add<PickNote>();
        note.Nootes = notes;
        Wire(note);
        Touch(note);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        Assert.Equal(1, notes.found);
        Assert.True(notes.entries[0].activeSelf && !notes.entries[1].activeSelf);
        Assert.True(note.PlayerFlash.GetComponent<Animation>().IsPlaying("flashlight") && note.Cam.GetComponent<Animation>().IsPlaying("movecam"));
        // Each pass puts a plain frame before the click frame. After three clicks in all, found
        // stops at 2, the number of entries.
        for (int i = 0; i < 2; i++)
        {
            Engine.Frame(0.1f);
            Engine.Frame(0.1f, KeyCode.Mouse0);
        }
        Assert.Equal(2, notes.found);
        Assert.True(notes.entries.All(e => e.activeSelf));
    }

    [Fact]
    public void ItemPickupAndMessageSign()
    {
        var menu = NewMenu();
        var item = Add<AnimationPlayFindObject1>();
        item.AnimName = "drink1";
        item.pills = true;
        item.AnimName4 = "pills";
        Wire(item);
        item.flashlight.SetActive(false);
        Touch(item);
        // The sign at x 10 has its own probe, so one click frame reaches both the item and the
        // sign.
        var sign = Wire(Add<AnimationPlayFindObject2>(x: 10));
        sign.txttotell.enabled = false;
        var probe = Touch(sign);
        Engine.Frame(0.1f, KeyCode.Mouse0);
        // Picking the item sets FPPAnim to drinkup and retags the hand gui. It also plays the
        // drink and pills clips and reactivates the flashlight.
        Assert.Equal(("drinkup", "gui"), (item.FPPAnim, item.hand.tag));
        Assert.True(item.Cam.GetComponent<Animation>().IsPlaying("drinkup") && item.Player.GetComponent<Animation>().IsPlaying("drink1"));
        Assert.True(item.Player2.GetComponent<Animation>().IsPlaying("pills") && item.flashlight.activeSelf);
        Assert.True(sign.uses && sign.txttotell.enabled);
        Assert.Equal(1, sign.txttotell.fadeAlpha);
        // Leaving the sign clears uses and fades the message from alpha 1 to 0. The menu stays
        // disabled after the pickup.
        probe.position = away;
        Engine.Frame(0.1f);
        Assert.False(sign.uses);
        Assert.Equal(0, sign.txttotell.fadeAlpha);
        Assert.False(menu.enabled);
    }

    [Fact]
    public void TriggerClips()
    {
        var always = Wire(Add<AnimationPlay>());
        var onEnable = new GameObject("onEnable");
        // The object starts inactive so that its enable-time clip is seen only when
        // SetActive(true) runs after the first frame.
        onEnable.SetActive(false);
        var enabled = onEnable.AddComponent<AnimationPlay1>();
        enabled.Anim = "wave";
        Wire(enabled);
        // The scripts sit 10 units apart so each probe overlaps only its own script's trigger.
        var byPlayer = Wire(Add<AnimationPlayFindObject>(x: 10));
        var byProbe = Wire(Add<AnimationPlayFindObject4>(x: 20));
        var byDrone = Wire(Add<AnimationPlayFindObject5>(x: 30));
        Touch(byPlayer, "Player");
        Touch(byProbe);
        var drone = Touch(byDrone, "Playa");
        Engine.Frame(0.1f);
        onEnable.SetActive(true);
        Assert.True(always.Player.GetComponent<Animation>().IsPlaying("TurnOn"));
        Assert.True(enabled.Player.GetComponent<Animation>().IsPlaying("wave"));
        Assert.True(byPlayer.Player.GetComponent<Animation>().IsPlaying("default"));
        Assert.True(byProbe.Player.GetComponent<Animation>().IsPlaying("default"));
        // A probe with the Playa tag does not start AnimationPlayFindObject5.
        Assert.False(byDrone.Player.GetComponent<Animation>().IsPlaying("default"));
        // Retagged Drone1, the probe leaves and re-enters, and the clip starts.
        drone.tag = "Drone1";
        drone.position = away;
        Engine.Frame(0.1f);
        drone.position = byDrone.transform.position;
        Engine.Frame(0.1f);
        Assert.True(byDrone.Player.GetComponent<Animation>().IsPlaying("default"));
    }

    [Fact]
    public void ConsoleCodesAndCodeField()
    {
        var console = Wire(Add<oprst>());
        console.Obiekt.SetActive(false);
        console.audjo.enabled = false;
        var field = Wire(Add<InputField>());
        var output = new StringWriter();
        // Console.SetOut changes output for the whole process, so it is restored at the end.
        System.Console.SetOut(output);
        field.IField.text = "2615327049";
        // The code is typed into the field and Tab is pressed. This shows Obiekt and writes Well
        // done to the captured output.
        Engine.Frame(0.1f, KeyCode.Tab);
        Assert.True(console.Obiekt.activeSelf);
        Assert.Contains("Well done", output.ToString());
        // Each console command is read during the frame after it is typed.
        console.IField.text = "immortal";
        Engine.Frame(0.1f);
        Assert.Equal(69, PlayerPrefs.GetInt("immortal"));
        console.IField.text = "deathsound";
        Engine.Frame(0.1f);
        Assert.True(console.audjo.enabled);
        // fl010 loads floor10, and the console object is destroyed with the old scene.
        console.IField.text = "fl010";
        Engine.Frame(0.1f);
        Assert.Equal("floor10", Application.loadedLevelName);
        Assert.True(console == null);
        System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
    }

    [Fact]
    public void CamerasSwitchAndFreeCamera()
    {
        var cameras = Add<CamerasSwitch>();
        // Three inactive cameras. F shows the first, plays BoxCol1 and disables playero.
        cameras.cams = Objects(3, false);
        Wire(cameras);
        var free = Add<CameraMove>();
        free.throwSpeed = 2;
        Engine.Frame(0.1f, KeyCode.F);
        Assert.True(cameras.cams[0].activeSelf && cameras.col.IsPlaying("BoxCol1"));
        Assert.False(cameras.playero.enabled);
        // T moves to the next camera and leaves only cams[1] active.
        Engine.Frame(0.1f, KeyCode.T);
        Assert.Equal(new[] { false, true, false }, cameras.cams.Select(c => c.activeSelf));
        Engine.Frame(0.1f);
        // A plain frame separates the presses. F then hides every camera and gives control back
        // with BoxCol2.
        Engine.Frame(0.1f, KeyCode.F);
        Assert.DoesNotContain(cameras.cams, c => c.activeSelf);
        Assert.True(cameras.playero.enabled && cameras.col.IsPlaying("BoxCol2"));
        // With Vertical held at 1, one frame moves the free camera to z 2, the value of
        // throwSpeed.
        Input.SetAxis("Vertical", 1);
        Engine.Frame(0.1f);
        Assert.Equal(2, free.transform.position.z);
    }

    [Fact]
    public void GeneratorLeavingRoomAndReply()
    {
        var generator = Wire(Add<Generator>());
        generator.recharge.SetActive(false);
        generator.TextBatteries.SetActive(false);
        var room = Wire(Add<LeavingRoom>());
        var reply = Wire(Add<ReplySystem>());
        reply.Reply.SetActive(false);
        reply.textMy.SetActive(false);
        // With neither flag set, the first frame shows only the screw hint.
        Engine.Frame(0.1f);
        Assert.True(generator.TextScrew.activeSelf);
        // Screw and coffee swap the screw hint for the batteries hint, keep recharge hidden and
        // set room.lol.
        generator.haveScrew = room.coffee = true;
        Engine.Frame(0.1f);
        Assert.True(!generator.TextScrew.activeSelf && generator.TextBatteries.activeSelf && !generator.recharge.activeSelf);
        Assert.True(room.lol);
        // Battery and backpack show recharge. Together with Reply1 they also play moveup1b, clear
        // lol, show textMy and hide ReplyButton.
        generator.haveBattery = room.backpack = true;
        reply.Reply1();
        Engine.Frame(0.1f);
        Assert.True(generator.recharge.activeSelf && !generator.TextBatteries.activeSelf);
        Assert.True(room.anim.IsPlaying("moveup1b") && !room.lol);
        Assert.True(reply.textMy.activeSelf && !reply.ReplyButton.activeSelf);
        // The reply appears after about 30 s: it is still hidden at 29.8 s and shown, with
        // phonesms playing, by 30.1 s.
        Engine.Run(29.8f);
        Assert.False(reply.Reply.activeSelf);
        Engine.Run(0.3f);
        Assert.True(reply.Reply.activeSelf && reply.messageobj.IsPlaying("phonesms"));
    }
}
