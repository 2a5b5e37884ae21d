// The start. It does the engine's part: builds one floor from the game's own components, wired as
// a scene would wire them, and plays it on typed input, one line a frame of 0.1 s. With no
// parenting in the stand-in, it keeps the player's probe and the monster's eyes with their owners.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

static class Program
{
    /// <summary>
    /// Every object made by Obj, keyed by its name. A later object with the same name replaces the
    /// earlier entry. The "goto" command in Main looks names up here.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    /// <summary>
    /// The object is placed on the ground plane at (x, 0, z) and registered in named, so that any
    /// object built here can be a "goto" target.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float z = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, 0, z);
        named[name] = go;
        return go;
    }

    /// <summary>
    /// Each box is 4 high. Objects on the ground plane therefore never miss each other in height,
    /// and only width (x) and depth (z) decide an overlap. Two boxes overlap when both centre gaps
    /// are under half the summed sizes. For example, the 0.5 probe and a 2 wide door overlap when
    /// |dx| &lt; 1.25 and |dz| &lt; 1.25.
    /// </summary>
    static BoxCollider Box(GameObject go, bool trigger, float width = 1, float depth = 1)
    {
        var box = go.AddComponent<BoxCollider>();
        box.isTrigger = trigger;
        box.size = new Vector3(width, 4, depth);
        return box;
    }

    static Animation Anim(string name) => Obj(name).AddComponent<Animation>();
    static AudioSource Sound(string name) => Obj(name).AddComponent<AudioSource>();
    static Text Label(string name) => Obj(name).AddComponent<Text>();
    static RawImage Image(string name) => Obj(name).AddComponent<RawImage>();

    static void Main()
    {
        // The player, its interaction probe and its camera.
        var player = Obj("Player", 0, 0, "Player");
        // The player's solid box. It is not a trigger, so rays can hit it.
        Box(player, false);
        var fpc = player.AddComponent<FirstPersonController>();
        player.AddComponent<CharacterController>();
        // A separate trigger object tagged "Playa". Main moves it onto the player before every
        // frame, because nothing carries it along.
        var probe = Obj("Probe", 0, 0, "Playa");
        Box(probe, true, 0.5f, 0.5f);
        var body = player.AddComponent<Animation>();
        var cam = Obj("Camera");
        var camera = cam.AddComponent<Camera>();
        var camAnim = cam.AddComponent<Animation>();
        cam.AddComponent<CameraFilterPack_Colors_Brightness>();
        cam.AddComponent<NoiseAndScratches>();
        cam.AddComponent<BloomAndFlares>();

        // The HUD.
        var crosshair = Image("Crosshair");
        crosshair.gameObject.tag = "Cursor";
        var hand = Image("Hand");
        var hint = Label("Hint");
        hand.enabled = hint.enabled = false;

        // The flashlight with its lamp, spare light, drain object and battery icons, kept apart
        // below the floor so that only its drain object touches its trigger.
        var lamp = Obj("Flashlight");
        // Boxes are 4 high, so only boxes within 4 units in y can overlap. At y = -50 this lamp's
        // trigger meets nothing on the ground plane.
        lamp.transform.position = new Vector3(0, -50, 0);
        var lampLight = lamp.AddComponent<Light>();
        lampLight.enabled = false;
        lamp.AddComponent<AudioSource>();
        lamp.AddComponent<WPNDelay>();
        Box(lamp, true);
        var lampAnim = lamp.AddComponent<Animation>();
        var flash = lamp.AddComponent<flashlight>();
        flash.af = lamp;
        flash.obj = Obj("Drain");
        // Same centre as the lamp, so the drain box overlaps the lamp's trigger from the first
        // physics step on.
        flash.obj.transform.position = lamp.transform.position;
        Box(flash.obj, false);
        flash.SaveLight = Obj("SaveLight").AddComponent<Light>();
        flash.lightylight = Obj("FocusLight");
        flash.panel = Label("Energy");
        var icons = Obj("Battery").AddComponent<AmountBattery>();
        icons.battery1 = flash;
        // Ten icon objects, Icon0 to Icon9, in order.
        icons.BatteryIcons = Enumerable.Range(0, 10).Select(i => Obj("Icon" + i)).ToArray();

        // Stress, sprint, hiding and the walk clips on the player.
        var hide = player.AddComponent<Hiding>();
        // One camera Animation serves both fields, so a clip played through either replaces the
        // other's clip.
        hide.Camo = hide.CamAnimation = camAnim;
        hide.fpscontrol = fpc;
        hide.walk = Obj("Legs").AddComponent<Walkanim1>();
        hide.exports = body;
        hide.source = Sound("HideSound");
        hide.Camera1 = cam;
        hide.pointlight = Obj("PointLight").AddComponent<Light>();
        hide.spotlight = lampLight;
        hide.glowstick = Obj("Glowstick");
        // The glowstick starts inactive, so tag searches skip it and its behaviours do not run
        // until it is activated.
        hide.glowstick.SetActive(false);
        hide.LightAnimation = lampAnim;
        hide.cym = camera;
        var life = player.AddComponent<LifeCamera>();
        life.UseRest = true;
        life.Vignette = cam.AddComponent<VignetteAndChromaticAberration>();
        life.Blur = cam.AddComponent<MotionBlur>();
        life.Camera1 = cam;
        life.texto = Label("Stress");
        life.img = Image("StressImage");
        life.randomtext = Label("Thoughts");
        life.playero = fpc;
        life.SoundBeat = Sound("Heartbeat");
        life.Breath = Sound("Breath");
        life.BreatheOut = Sound("BreatheOut");
        life.flash = flash;
        life.Anim1 = camAnim;
        life.Anim2 = body;
        var sprint = player.AddComponent<SprintMeter>();
        sprint.Hide = hide;
        sprint.FPSControl = fpc;
        sprint.Life = life;
        sprint.CamObj = cam;
        sprint.cansprint = true;
        var walk = player.AddComponent<CameraWalk>();
        walk.anim = camAnim;
        walk.anim2 = lampAnim;
        walk.Hide = hide;
        walk.Sprint = sprint;

        // The pause menu.
        var menu = Obj("Menu", 0, 0, "Menu").AddComponent<Menu>();
        menu.canv = menu.gameObject.AddComponent<Canvas>();
        menu.soundpaper = menu.gameObject.AddComponent<AudioSource>();
        menu.start = Obj("StartPanel");
        menu.options = Obj("OptionsPanel");
        menu.inventory = Obj("InventoryPanel");
        menu.Notes = Obj("NotesPanel");
        menu.Messages = Obj("MessagesPanel");
        menu.todelete = Obj("Tutorial");
        menu.blur = cam.AddComponent<CameraMotionBlur>();
        menu.ssao = cam.AddComponent<Antialiasing>();
        menu.blur2 = cam.AddComponent<Blur>();
        // The same MotionBlur that LifeCamera holds, so both scripts change one component.
        menu.blur3 = life.Blur;
        menu.CamObj = cam;
        menu.Player = fpc;
        menu.Player2 = player;

        // A locked door and its key, behind the wall from the monster.
        var door = Obj("Door", 8, -3).AddComponent<AnimDoor2>();
        Box(door.gameObject, true, 2, 2);
        var doorAnim = door.gameObject.AddComponent<Animation>();
        door.Player = player;
        door.Cam = cam;
        door.door = door.gameObject;
        door.hand = hand;
        door.txt = hint;
        door.isLocked = true;
        door.AnimName = "openanim1";
        door.AnimName2 = "opendoor";
        door.CloseAnim = "closedoor";
        // The key sits 5 units from the door along x. Their boxes are 2 wide each, so they need a
        // gap under 2 to overlap, and they never touch each other. The player reaches the key with
        // "goto Key" or by walking there.
        var key = Obj("Key", 3, -3).AddComponent<Key>();
        Box(key.gameObject, true, 2, 2);
        key.Me = key.gameObject.AddComponent<Animation>();
        key.Player = player;
        key.Cam = cam;
        key.Door = door;
        key.hand = hand;
        key.txt = hint;

        // A wall between the start and the monster's hall.
        Box(Obj("Wall", 0, 5), false, 40, 1);

        // The monster: it roams three waypoints in the hall, sees by ray from its eyes, and a
        // zone over the hall starts the chase and stops it when the player leaves.
        var monster = Obj("Monster", 0, 12);
        var ai = monster.AddComponent<AI1>();
        ai.nav = monster.AddComponent<NavMeshAgent>();
        ai.mytrigger = Box(monster, true);
        ai.monsterlook = Obj("Eyes");
        // Three 1×1 trigger waypoints tagged "Reached", at (-6, 10), (0, 16) and (6, 10).
        ai.randomPlaces = new[] { Obj("Waypoint1", -6, 10, "Reached"), Obj("Waypoint2", 0, 16, "Reached"), Obj("Waypoint3", 6, 10, "Reached") };
        foreach (var place in ai.randomPlaces) Box(place, true);
        ai.randomMax = 3;
        ai.player1 = player.transform;
        ai.chasesound = Sound("ChaseSound");
        ai.hide = hide;
        ai.chasecollider = Obj("ChaseStart");
        ai.stopchasecol = Obj("ChaseStop");
        ai.me1 = monster;
        ai.deleteThis = Obj("MonsterProps");
        ai.music = Obj("Music").AddComponent<DynamicMusic>();
        ai.music.audiodanger = Sound("DangerMusic");
        ai.music.audiochase = Sound("ChaseMusic");
        // The chase music starts silent; the danger music keeps its default volume of 1.
        ai.music.audiochase.volume = 0;
        var zone = Obj("Hall", 0, 12).AddComponent<FindPlayer>();
        // The zone spans x from -15 to 15 and z from 6 to 18. The 0.5 probe overlaps it when |x| <
        // 15.25 and 5.75 < z < 18.25. The 1×1 wall at z = 5 is 7 from the zone's centre, which is
        // more than 6.5, so the wall stays outside it. The monster starts inside the zone.
        Box(zone.gameObject, true, 30, 12);
        zone.t = zone.Chase = true;
        zone.ai1b = ai;

        // Each input line is one command. "wait N" runs N seconds with no keys held. "goto Name"
        // moves the player onto that object and runs one 0.1 s frame. Any other line is a list of
        // key names held for one 0.1 s frame. Names are case-insensitive, and unknown words become
        // KeyCode.None. An unparsable wait number throws FormatException. End of input ends the
        // program.
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var held = new KeyCode[0];
            float seconds = 0.1f;
            if (words.Length == 2 && words[0] == "wait")
                seconds = float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
            else if (words.Length == 2 && words[0] == "goto" && named.ContainsKey(words[1]))
                player.transform.position = named[words[1]].transform.position;
            else
                held = words.Select(w => Enum.TryParse<KeyCode>(w, true, out var k) ? k : KeyCode.None).ToArray();
            // The frames are 0.1 s each, with the last one shorter. For "wait 0.25" the frames are
            // 0.1, 0.1 and 0.05. The 0.0001 bound stops float rounding from adding a near-zero
            // frame.
            for (; seconds > 0.0001f; seconds -= 0.1f)
            {
                // The probe and the eyes are placed again before each frame, because their owners'
                // moves do not carry them. The eyes sit 0.5 above the monster.
                probe.transform.position = player.transform.position;
                ai.monsterlook.transform.position = monster.transform.position + new Vector3(0, 0.5f, 0);
                Engine.Frame(Math.Min(0.1f, seconds), held);
            }
            // Outside a chase, this names the waypoint nearest the agent's destination. An agent
            // with no destination reports its own position, so it then names the waypoint nearest
            // the monster.
            var heads = ai.ischasing ? "the player" : ai.randomPlaces.OrderBy(p => (p.transform.position - ai.nav.destination).magnitude).First().name;
            // "sprinting" is worked out here from W and LeftShift being held, the sprint flag and
            // not hiding. It is not read from SprintMeter. Each clip check is true only while that
            // clip is the last one played on its Animation. The level shows "-" when no level name
            // is set.
            Console.WriteLine($"> {line} | {life.texto.text} | lamp {(flash.ison ? "on" : "off")}, {flash.panel.text} | sprinting {Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.LeftShift) && sprint.cansprint && !hide.ishiding}"
                + $" | hiding {hide.ishiding} | paused {Time.timeScale == 0} | monster {(ai.ischasing ? "chasing" : "roaming")} to {heads}"
                + $" | door {(door.isLocked ? "locked" : "unlocked")}, {(door.isopen ? "open" : "closed")}{(doorAnim.IsPlaying(door.unlockanim) ? " (unlock clip)" : "")}"
                + $" | key {(key.Me.IsPlaying("takekey") ? "taken" : "there")} | level {Application.loadedLevelName ?? "-"}");
        }
    }
}
