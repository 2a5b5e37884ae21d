/*
 * Exercises the scene-wide scripts: the roaming monster with its zones, music and chasers, level
 * loading from saved PlayerPrefs, secrets, sounds, text fades, thrown props and small scene
 * helpers. Monster builds one monster with three waypoints and the player behind a solid wall, and
 * Place makes the tagged boxes used as waypoints, walls and zones. Spans of time use Engine.Run
 * and single steps use Engine.Frame. Scripts that act when enabled are started through Enable,
 * whose callback can set fields before activation. Tests that read Console output restore standard
 * output afterwards.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Monsters, music, levels and effects.</summary>
public class WorldTests : World
{
    /// <summary>The monster at the origin with eyes on itself and three waypoints; the player 20
    /// units behind a wall.</summary>
    static AI1 Monster(out GameObject wall)
    {
        var ai = Add<AI1>();
        // The agent and trigger are added before Wire so Wire does not create them on a separate
        // inactive holder.
        ai.nav = ai.gameObject.AddComponent<NavMeshAgent>();
        ai.mytrigger = ai.gameObject.AddComponent<BoxCollider>();
        ai.mytrigger.isTrigger = true;
        // The monster's own object serves as monsterlook, so sight is checked from the origin.
        ai.monsterlook = ai.gameObject;
        // randomMax matches the three waypoints.
        ai.randomMax = 3;
        ai.randomPlaces = new[] { Place("Reached", 10, 0), Place("Reached", -10, 0), Place("Reached", 0, 10) };
        Wire(ai);
        // player1 is a Transform that Wire created, and only then can it be moved and given a
        // collider.
        ai.player1.position = new Vector3(0, 0, -20);
        ai.player1.gameObject.AddComponent<BoxCollider>();
        // The wall at z -10 is solid and 40 units wide, between the monster at the origin and the
        // player at z -20.
        wall = Place("Untagged", 0, -10);
        wall.GetComponent<BoxCollider>().isTrigger = false;
        wall.GetComponent<BoxCollider>().size = new Vector3(40, 4, 1);
        return ai;
    }

    static GameObject Place(string tag, float x, float z, float size = 1)
    {
        // The tag doubles as the name. Each box starts as a trigger sized as a cube of edge size.
        var go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(x, 0, z);
        var box = go.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = Vector3.one * size;
        return go;
    }

    [Fact]
    public void MonsterRoamsToWaypointsAndRestsAtEach()
    {
        var ai = Monster(out _);
        Engine.Frame(0.1f);
        // The first frame picks a destination from the waypoints.
        var first = ai.nav.destination;
        Assert.Contains(first, ai.randomPlaces.Select(p => p.transform.position));
        // The monster is at its waypoint by 3.2 s, flags getanother and is not chasing. One second
        // later it still rests there.
        Engine.Run(3.2f);
        Assert.Equal(first, ai.transform.position);
        Assert.True(ai.getanother);
        Assert.False(ai.ischasing);
        Engine.Run(1);
        Assert.Equal((first, first), (ai.nav.destination, ai.transform.position));
        // After 1.5 s more, the rest ends: getanother is cleared, the trigger is back on and a new
        // waypoint is chosen.
        Engine.Run(1.5f);
        Assert.False(ai.getanother);
        Assert.True(ai.mytrigger.enabled);
        Assert.Contains(ai.nav.destination, ai.randomPlaces.Select(p => p.transform.position));
    }

    [Fact]
    public void MonsterSeesThePlayerUnlessAWallOrHidingAndChases()
    {
        var ai = Monster(out var wall);
        // The wall hides the player, so no chase starts.
        Engine.Run(0.3f);
        Assert.False(ai.ischasing);
        ai.hide.ishiding = true;
        // With the wall gone, hiding still prevents the chase, and stopping hiding starts it.
        wall.SetActive(false);
        Engine.Frame(0.1f);
        Assert.False(ai.ischasing);
        ai.hide.ishiding = false;
        Engine.Frame(0.1f);
        Assert.True(ai.ischasing && ai.music.chasestart && ai.chasesound.isPlaying && ai.stopchasecol.activeSelf);
        Assert.False(ai.chasecollider.activeSelf);
        // One frame into the chase the agent runs at 3.6 toward the player.
        Engine.Frame(0.1f);
        Assert.Equal((3.6f, ai.player1.position), (ai.nav.speed, ai.nav.destination));
        // StopChase drops the speed to 2, starts the danger music and re-enables chasecollider.
        ai.StopChase();
        Assert.Equal(2, ai.nav.speed);
        Assert.True(ai.music.dangerstart && ai.chasecollider.activeSelf);
        // The player is still visible, so the next frame resumes the chase but does not restart
        // chasesound.
        ai.chasesound.isPlaying = false;
        Engine.Frame(0.1f);
        Assert.True(ai.ischasing);
        Assert.False(ai.chasesound.isPlaying);
    }

    [Fact]
    public void MonsterZonesSlowdownStepsAndDestroyMe()
    {
        var ai = Monster(out _);
        ai.me1 = ai.gameObject;
        ai.GoWithSteps = true;
        // A Slowdown box of size 100 around the monster keeps its speed at 2 while it roams toward
        // waypoint 0.
        var zone = Place("Slowdown", 0, 0, 100);
        Engine.Run(0.3f);
        Assert.Equal(ai.randomPlaces[0].transform.position, ai.nav.destination);
        Assert.Equal(2, ai.nav.speed);
        ai.Chase();
        // The zone is switched off after Chase, yet the speed stays 2 at 2.9 s and is 3.6 by 3.2
        // s.
        zone.SetActive(false);
        Engine.Run(2.9f);
        Assert.Equal(2, ai.nav.speed);
        Engine.Run(0.3f);
        Assert.Equal(3.6f, ai.nav.speed);
        ai.StopChase();
        // Entering a Step2 or Step3 zone sends the monster to waypoint 1 or 2. The zone is
        // switched off and a frame runs between them, so each entry is fresh.
        foreach (var (tag, place) in new[] { ("Step2", 1), ("Step3", 2) })
        {
            zone.tag = tag;
            zone.SetActive(true);
            Engine.Frame(0.1f);
            Assert.Equal(ai.randomPlaces[place].transform.position, ai.nav.destination);
            zone.SetActive(false);
            Engine.Frame(0.1f);
        }
        // A DestroyMe zone destroys me1, which here is the monster itself.
        zone.tag = "DestroyMe";
        zone.SetActive(true);
        Engine.Frame(0.1f);
        Assert.True(ai == null);
    }

    [Fact]
    public void MonsterZoneStartsTheChaseAndLeavingStopsIt()
    {
        var ai = Monster(out _);
        // The zone at x 30 is away from the monster's trigger and waypoints.
        var zone = Add<FindPlayer>(x: 30);
        zone.ai1b = ai;
        zone.t = zone.Chase = true;
        Wire(zone);
        var player = Touch(zone, "Player");
        Engine.Run(0.2f);
        Assert.True(ai.ischasing);
        // The player's exit ends the chase and switches the music to danger.
        player.position = away;
        Engine.Frame(0.1f);
        Assert.False(ai.ischasing);
        Assert.True(ai.music.dangerstart);
    }

    [Fact]
    public void MonsterZoneDangerLightsSightAndKill()
    {
        var ai = Monster(out _);
        ai.me1 = ai.gameObject;
        // ai1b is assigned after Wire, which replaces the monster Wire created with the real one.
        var zone = Wire(Add<FindPlayer>(x: 30));
        zone.ai1b = ai;
        zone.Danger = true;
        zone.lighty.enabled = false;
        zone.hidy.ishiding = true;
        Touch(zone, "Player");
        // Danger with a hiding player only starts the danger music.
        Engine.Run(0.2f);
        Assert.True(ai.music.dangerstart);
        Assert.False(ai.ischasing);
        // With iflights set, no chase starts until Lighty.turned is true.
        zone.iflights = true;
        Engine.Frame(0.1f);
        Assert.False(ai.ischasing);
        zone.Lighty.turned = true;
        Engine.Frame(0.1f);
        Assert.True(ai.ischasing);
        // With seeplayer set instead, the chase waits for lighty to be enabled.
        zone.iflights = false;
        zone.seeplayer = true;
        ai.StopChase();
        Engine.Frame(0.1f);
        Assert.False(ai.ischasing);
        zone.lighty.enabled = true;
        Engine.Frame(0.1f);
        Assert.True(ai.ischasing);
        // kill plays both death clips, stops all music and destroys the monster.
        zone.kill = true;
        Engine.Frame(0.1f);
        Assert.True(zone.FPP.IsPlaying("death1a") && zone.Player1.IsPlaying("death1d") && ai.music.stopevery);
        Assert.True(ai == null && ai.deleteThis == null);
    }

    [Fact]
    public void MusicCrossfadesAndFinalFade()
    {
        var music = Wire(Add<DynamicMusic>());
        music.audiochase.volume = 0;
        music.audiodanger.volume = 0.2f;
        music.chasestart = true;
        // chasestart enables the chase source and disables the danger source within 0.5 s, and by
        // 2.1 s has reached 0.15 and cleared the flag.
        Engine.Run(0.5f);
        Assert.True(music.audiochase.enabled);
        Assert.False(music.audiodanger.enabled);
        Engine.Run(1.6f);
        Assert.Equal((0.15f, false), (music.audiochase.volume, music.chasestart));
        music.dangerstart = true;
        // dangerstart takes 9.5 s to bring the danger source to 0.3, clear the flag and swap the
        // enabled sources back.
        Engine.Run(9.5f);
        Assert.Equal((0.3f, false), (music.audiodanger.volume, music.dangerstart));
        Assert.True(music.audiodanger.enabled && !music.audiochase.enabled);
        music.audiochase.volume = 0.13f;
        // stopevery fades the chase source from 0.13 to about 0.053 in one second, a drop of about
        // 0.077.
        music.stopevery = true;
        Engine.Run(1);
        Assert.Equal(0.053f, music.audiochase.volume, 3);
    }

    [Fact]
    public void ChaserCatchesThePlayerAndTheWalkerStopsAtItsMark()
    {
        var chaser = Add<ChaseAI>();
        chaser.Nav = chaser.gameObject.AddComponent<NavMeshAgent>();
        chaser.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        chaser.Speed = 5;
        chaser.obs = new[] { new GameObject("run"), new GameObject("hit") };
        chaser.obs[1].SetActive(false);
        chaser.Destroy1 = new[] { new GameObject("gone") };
        Wire(chaser);
        // The chaser has Speed 5 and reaches about x 4.5 after one second, on its way to the
        // player at x 10.
        chaser.Player.position = new Vector3(10, 0, 0);
        chaser.Player.gameObject.AddComponent<BoxCollider>();
        chaser.Player.gameObject.tag = "Player";
        var walker = Add<Destanation>(x: 20);
        walker.nav = walker.gameObject.AddComponent<NavMeshAgent>();
        walker.dest = Place("Reached", 25, 0).transform;
        // RunStop shares the walker's object, so it can react to the walker reaching its Reached
        // mark at x 25.
        var pose = walker.gameObject.AddComponent<RunStop>();
        Wire(pose);
        pose.Idle.SetActive(false);
        walker.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        Engine.Run(1);
        Assert.Equal(4.5f, chaser.transform.position.x, 1);
        Assert.True(pose.Run.activeSelf);
        Engine.Run(1);
        // The catch stops the agent, swaps obs[0] for obs[1], destroys Destroy1 and plays both hit
        // clips.
        Assert.Equal(0, chaser.Nav.speed);
        Assert.True(!chaser.obs[0].activeSelf && chaser.obs[1].activeSelf && chaser.Destroy1[0] == null);
        Assert.True(chaser.animPlayer.IsPlaying("hitdead1") && chaser.animFPP.IsPlaying("hitdead2"));
        Assert.True(pose.Idle.activeSelf && !pose.Run.activeSelf);
        // Moving the mark away returns the walker's pose to Run.
        walker.dest.position = away;
        Engine.Frame(0.1f);
        Assert.True(pose.Run.activeSelf && !pose.Idle.activeSelf);
    }

    [Fact]
    public void StalkerFollowsAndStaringKills()
    {
        var stalker = Add<Slender>();
        stalker.min = 5;
        Wire(stalker);
        // The player is off the ground at y 3, which makes it visible whether the stalker copies
        // the height.
        stalker.Player.position = new Vector3(7, 3, 9);
        var look = Wire(Add<SlenderLook>(x: 20));
        look.sound.volume = 0;
        // The solid figure at z 5 is straight ahead of the look script, which faces +z.
        var figure = Place("Slender", 20, 5);
        figure.GetComponent<BoxCollider>().isTrigger = false;
        look.Slender = figure;
        // Facing the figure for 2 s plays hitsound and raises grain to 4, sound to 0.4 and field
        // of view to 46.
        Engine.Run(2);
        Assert.True(look.hitsound.isPlaying);
        Assert.Equal((4f, 0.4f, 46f), (look.noise.grainIntensityMax, look.sound.volume, look.cam.fieldOfView), new Near());
        // Turning to +x for a second brings them to 3, 0 and 53, with time1 near 1.
        look.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        Engine.Run(1);
        Assert.Equal((3f, 0.0f, 53f), (look.noise.grainIntensityMax, look.sound.volume, look.cam.fieldOfView), new Near());
        Assert.Equal(1, look.time1, 1);
        // Facing the figure again for 3.2 s plays the death clips and destroys the figure.
        look.transform.rotation = Quaternion.identity;
        Engine.Run(3.2f);
        Assert.True(look.FPP.IsPlaying("death1a") && look.Player.IsPlaying("death1") && figure == null);
        // After 10 s the stalker stands at the player's x and z, but y stays 0.
        Engine.Run(10);
        Assert.Equal((7f, 0f, 9f), (stalker.transform.position.x, stalker.transform.position.y, stalker.transform.position.z));
    }

    class Near : System.Collections.Generic.IEqualityComparer<(float, float, float)>
    {
        /// <summary>
        /// Each component may differ by less than 0.05.
        /// </summary>
        public bool Equals((float, float, float) a, (float, float, float) b) =>
            System.Math.Abs(a.Item1 - b.Item1) < 0.05f && System.Math.Abs(a.Item2 - b.Item2) < 0.05f && System.Math.Abs(a.Item3 - b.Item3) < 0.05f;
        /// <summary>
        /// A constant hash sends every pair to Equals, so comparison rests only on the tolerance.
        /// </summary>
        public int GetHashCode((float, float, float) a) => 0;
    }

    static void Enable<T>(System.Action<T> wire = null) where T : Component, new()
    {
        var go = new GameObject(typeof(T).Name);
        // The object starts inactive so the callback can wire and set fields before
        // SetActive(true) runs any enable-time code.
        go.SetActive(false);
        var script = go.AddComponent<T>();
        wire?.Invoke(script);
        go.SetActive(true);
    }

    [Fact]
    public void ContinueLoadsTheSavedLevel()
    {
        var save = Add<SetPrefsCon>();
        // The saved value 5 makes Contin load floor4.
        save.num = 5;
        Engine.Frame(0.1f);
        Enable<Contin>();
        Assert.Equal("floor4", Application.loadedLevelName);
    }

    [Fact]
    public void ContinueCodeBands()
    {
        Engine.Load();
        // Each saved con code maps to the level expected to load. A null entry means nothing loads
        // for that code.
        var bands = new[] { (2, "floor1"), (11, "floor10"), (20, "St2Floor1"), (24, "St2Floor4b"), (28, "St2Floor8"), (30, "St2Floor1Demo"), (32, "St2Floor3Demo"), (0, null), (12, null) };
        foreach (var (code, level) in bands)
        {
            // The level name is reset each pass so a name left from an earlier pass cannot satisfy
            // the check.
            Application.loadedLevelName = null;
            PlayerPrefs.SetInt("con", code);
            Enable<Contin>();
            Assert.Equal(level, Application.loadedLevelName);
        }
    }

    [Fact]
    public void NewGameResetsAndTheClockLoads()
    {
        // Old values are set first so the reset visibly overwrites them.
        PlayerPrefs.SetInt("canamount", 7);
        PlayerPrefs.SetInt("lighton", 1);
        PlayerPrefs.SetInt("savhours", 3);
        PlayerPrefs.SetInt("savminutes", 14);
        Add<SetPrefsStuff>();
        Engine.Load();
        // A new game sets battery 350, life 1, cans 1, light off and clock 23:56. It also draws
        // key 666 between 15 and 49.
        Assert.Equal((350f, 1f), (PlayerPrefs.GetFloat("Bateria"), PlayerPrefs.GetFloat("Life")));
        Assert.Equal((1, 0, 23, 56), (PlayerPrefs.GetInt("canamount"), PlayerPrefs.GetInt("lighton"), PlayerPrefs.GetInt("hours"), PlayerPrefs.GetInt("minutes")));
        Assert.InRange(PlayerPrefs.GetInt("666"), 15, 49);
        // LoadOldTime copies savhours and savminutes back into hours and minutes.
        Add<LoadOldTime>();
        Engine.Frame(0.1f);
        Assert.Equal((3, 14), (PlayerPrefs.GetInt("hours"), PlayerPrefs.GetInt("minutes")));
    }

    [Fact]
    public void EndingsDeathAndLoads()
    {
        Engine.Load();
        // With pistol unset the positive ending loads, and with pistol 1 the negative one does.
        Enable<LoadEndingScene>();
        Assert.Equal("CellPositive", Application.loadedLevelName);
        PlayerPrefs.SetInt("pistol", 1);
        Enable<LoadEndingScene>();
        Assert.Equal("CellNegative", Application.loadedLevelName);
        GameObject pistol = null;
        Enable<ActivatePistol>(a => { Wire(a); pistol = a.obj; pistol.SetActive(false); });
        Engine.Frame(0.1f);
        Assert.True(pistol.activeSelf);
        // loadgame waits its delay of 2 s: the level has not changed at 1.9 s and has by 2.1 s.
        Enable<loadgame>(l => l.delay = 2);
        Engine.Run(1.9f);
        Assert.Equal("CellNegative", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("FourBloods (Level 1)", Application.loadedLevelName);
        PlayerPrefs.SetInt("Hardcore", 1);
        // In hardcore, death returns to Menu and resets con to 0.
        PlayerPrefs.SetInt("con", 5);
        DeathScene death = null;
        Enable<DeathScene>(d => death = Wire(d));
        Engine.Frame(0.1f);
        Assert.Equal(("Menu", 0), (Application.loadedLevelName, PlayerPrefs.GetInt("con")));
        death.TryAgain();
        Assert.True(death.Cam.IsPlaying("loadlevel"));
        death.Leave();
        // Leave plays leaf, hides the cursor and locks it.
        Assert.True(death.Cam.IsPlaying("leaf") && !Cursor.visible && Cursor.lockState == CursorLockMode.Locked);
        SkipMenu skip = null;
        Enable<SkipMenu>(s => skip = Wire(s));
        // Space plays skip1 and destroys destroy1.
        Engine.Frame(0.1f, KeyCode.Space);
        Assert.True(skip.anim.IsPlaying("skip1") && skip.destroy1 == null);
    }

    [Fact]
    public void SecretsFoundAndCounted()
    {
        var output = new StringWriter();
        System.Console.SetOut(output);
        Engine.Load();
        // Each SecretFind records Text with its Number1 when enabled, and the output is expected
        // to contain Ustawiono.
        Enable<SecretFind>(s => { s.Text = "secret3"; s.Number1 = 2; });
        Enable<SecretFind>(s => { s.Text = "Story2Secret2"; s.Number1 = 1; });
        Assert.Contains("Ustawiono", output.ToString());
        System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        CountSecrets count = null;
        // stat3 and stat4 start inactive, so only what the counter switches on shows.
        Enable<CountSecrets>(c => { count = Wire(c); count.stat3.SetActive(false); count.stat4.SetActive(false); });
        CountSecrets1 count1 = null;
        Enable<CountSecrets1>(c => { count1 = c; c.stats = Enumerable.Range(0, 8).Select(i => new GameObject("stat")).ToArray(); foreach (var s in c.stats) s.SetActive(false); });
        Engine.Frame(0.1f);
        Assert.True(count.stat3.activeSelf && !count.stat4.activeSelf);
        // Of the eight stats, only index 1 ends active.
        Assert.Equal(new[] { 1 }, Enumerable.Range(0, 8).Where(i => count1.stats[i].activeSelf));
    }

    [Fact]
    public void SoundsFadeRandomAndOnEnable()
    {
        var fade = Add<AudioFade>();
        fade.audioSources = new[] { new GameObject("a").AddComponent<AudioSource>() };
        var random = Add<RandomSounds>();
        random.sounds = new[] { new GameObject("r0").AddComponent<AudioSource>(), new GameObject("r1").AddComponent<AudioSource>() };
        SoundOnEnable onEnable = null;
        Engine.Frame(0.1f);
        // SoundOnEnable plays as soon as its object is enabled.
        Enable<SoundOnEnable>(s => onEnable = Wire(s));
        Assert.True(onEnable.sound.isPlaying);
        Engine.Run(4);
        // After 4 s the fade has brought the source to about 0.5.
        Assert.Equal(0.5f, fade.audioSources[0].volume, 1);
        // Running up to ran2 leaves exactly one random sound playing, with volume between 0.02 and
        // 0.4.
        Engine.Run(random.ran2 - 4);
        var played = random.sounds.Where(s => s.isPlaying).ToArray();
        Assert.Single(played);
        Assert.InRange(played[0].volume, 0.02f, 0.4f);
    }

    [Fact]
    public void TextEffects()
    {
        var write = Add<AutoWrite>();
        write.word = "Run";
        Wire(write);
        var credits = Wire(Add<FadeInCredits>());
        var images = Add<FadingRawImages>();
        images.texts = new[] { new GameObject("image").AddComponent<RawImage>() };
        images.appearDelay = 1;
        images.timeToStop = 2;
        var hints = Add<Hints>();
        hints.texts = new[] { new GameObject("hint").AddComponent<Text>() };
        hints.ActivateTrigger = true;
        var player = Touch(hints, "Player");
        Engine.Frame(0.1f);
        // AutoWrite shows one letter of Run per step: R after the first frame, the full word after
        // 0.5 s more.
        Assert.Equal("R", write.text1.text);
        Assert.Equal(0, credits.Text1.fadeAlpha);
        Engine.Run(0.5f);
        Assert.Equal("Run", write.text1.text);
        // The player inside the Hints trigger enables the text at alpha 0 and clears Work.
        Assert.True(hints.texts[0].enabled);
        Assert.Equal(0, hints.texts[0].fadeAlpha);
        Assert.False(hints.Work);
        Engine.Run(0.6f);
        // appearDelay 1 shows the image at alpha 1 by this point, and timeToStop 2 has faded it to
        // 0 two runs later.
        Assert.True(images.texts[0].enabled);
        Assert.Equal(1, images.texts[0].fadeAlpha);
        Engine.Run(1);
        Assert.Equal(2, credits.Text1.fadeAlpha);
        Engine.Run(1);
        Assert.Equal(0, images.texts[0].fadeAlpha);
        Engine.Run(3);
        Assert.Equal(0, credits.Text2.fadeAlpha);
        // With fade1 set, the typed text fades from 1 to 0 in a frame.
        write.fade1 = true;
        write.text1.fadeAlpha = 1;
        Engine.Frame(0.1f);
        Assert.Equal(0, write.text1.fadeAlpha);
        FadeTextsMouse mouse = null;
        // FadeTextsMouse starts its texts at alpha 0, Enter1 raises them to 1 and Exit1 lowers
        // them to 0.
        Enable<FadeTextsMouse>(m => { mouse = m; m.texts = new[] { new GameObject("t").AddComponent<Text>() }; });
        Assert.Equal(0, mouse.texts[0].fadeAlpha);
        mouse.Enter1();
        Assert.Equal(1, mouse.texts[0].fadeAlpha);
        mouse.Exit1();
        Assert.Equal(0, mouse.texts[0].fadeAlpha);
    }

    [Fact]
    public void ThrownPropsAndSpawn()
    {
        var back = Add<AddForce>();
        back.throwSpeed = 100;
        Wire(back);
        var forward = Add<AddForce1>();
        forward.throwSpeed = 100;
        var left = Add<AddForce2>();
        left.throwSpeed = 100;
        Wire(left);
        var toward = Add<AddForce3>();
        toward.throwSpeed = 100;
        toward.torque = 50;
        // Me sits at y 2, which is where the fourth prop is thrown toward.
        Wire(toward).Me.position = new Vector3(0, 2, 0);
        foreach (var prop in new Component[] { back, forward, left, toward }) prop.gameObject.AddComponent<Rigidbody>();
        Engine.Frame(0.1f);
        // With throwSpeed 100 each prop reaches speed 2, 4 for the one thrown toward Me: backward
        // along -z, forward along +z, left along -x and up along +y, and the last also spins at 1
        // about z.
        Assert.Equal(new Vector3(0, 0, -2), back.GetComponent<Rigidbody>().velocity);
        Assert.Equal(new Vector3(0, 0, 2), forward.GetComponent<Rigidbody>().velocity);
        Assert.Equal(new Vector3(-2, 0, 0), left.GetComponent<Rigidbody>().velocity);
        Assert.Equal(new Vector3(0, 4, 0), toward.GetComponent<Rigidbody>().velocity);
        Assert.Equal(new Vector3(0, 0, 1), toward.GetComponent<Rigidbody>().angularVelocity);
        AddForce4 again = null;
        Enable<AddForce4>(a => { again = Wire(a); a.throwSpeed = 100; a.Me.position = new Vector3(1, 0, 0); });
        // AddForce4 throws toward Me at x 1 on enable.
        Assert.Equal(new Vector3(2, 0, 0), again.Rigid.velocity);
        var ragdoll = new GameObject("Ragdoll");
        ragdoll.AddComponent<Rigidbody>();
        Enable<Spawn>(s => { s.ragdoll = ragdoll; s.transform.position = new Vector3(4, 0, 0); });
        // Unity names a clone with the suffix (Clone), which is how the spawned copy is found.
        var copy = GameObject.FindGameObjectsWithTag("Untagged").Single(o => o.name == "Ragdoll(Clone)");
        Assert.Equal(new Vector3(4, 0, 0), copy.transform.position);
        Assert.NotNull(copy.GetComponent<Rigidbody>());
    }

    [Fact]
    public void SceneHelpers()
    {
        var kept = Add<DontDestroyStart>();
        var devLog = Wire(Add<DevLog>());
        var disable = Add<DisableCol>();
        disable.Col = new GameObject("col").AddComponent<BoxCollider>();
        Touch(disable, "Player");
        var glow = Add<MaterialAnim>();
        glow.gameObject.AddComponent<Renderer>();
        var follow = Wire(Add<FollowHead>());
        follow.ToFollow.rotation = Quaternion.Euler(60, 90, 0);
        var look = Wire(Add<LookSmothlyAt>());
        look.toLook.position = new Vector3(0, 0, -5);
        var walls = Add<Sciany>(x: 10);
        walls.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        // Both walls are tagged Wall, but only the near one at x 10 overlaps the trigger of
        // Sciany.
        var near = Place("Wall", 10, 0);
        var far = Place("Wall", 20, 0);
        near.AddComponent<MeshRenderer>();
        far.AddComponent<MeshRenderer>();
        Engine.Frame(0.1f);
        Assert.True(devLog.me == null);
        // A player touch disables Col.
        Assert.False(disable.Col.enabled);
        // Euler(60, 90, 0) has forward x 0.5 with the 60-degree pitch, so x 1 means only the yaw
        // was copied.
        Assert.Equal(1, follow.transform.forward.x, 3);
        // The target at z -5 makes forward z -1 after one frame.
        Assert.Equal(-1, look.looking.forward.z, 3);
        Assert.Contains("_EMISSION", glow.GetComponent<Renderer>().material.keywords);
        Engine.Run(0.4f);
        // After 0.4 s the far wall's renderer is off while the near one stays on, and the emission
        // red is between 0.3 and 0.34.
        Assert.True(near.GetComponent<MeshRenderer>().enabled && !far.GetComponent<MeshRenderer>().enabled);
        Assert.InRange(glow.GetComponent<Renderer>().material.GetColor("_EmissionColor").r, 0.3f, 0.34f);
        GameObject target = null, gone = null;
        // Each callback wires or sets a field before the object is enabled.
        Enable<EnableSomething>(e => { target = Wire(e).objToEnable; target.SetActive(false); });
        Enable<DestoyObjectStart>(d => gone = Wire(d).ObjToDestroy);
        // ChangeTimeScale applies time1 as soon as it is enabled, here 0.
        Enable<ChangeTimeScale>(c => c.time1 = 0);
        Assert.True(target.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Engine.Frame(0.1f);
        Assert.True(gone == null);
        // Loading floor2 destroys the scene's objects, such as target, but keeps the
        // DontDestroyStart object.
        Application.LoadLevel("floor2");
        Engine.Frame(0.1f);
        Assert.True(target == null);
        Assert.False(kept == null);
    }
}
