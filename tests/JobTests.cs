/*
 * Tests build their scenes with Program.Menu and Program.Level, since no scene-load handler is
 * registered here. They drive the scenes in 0.02 s frames through PlayerLoop.Frame, and call
 * SendMessage where a button, the physics or the editor would. Results are read back as strings of
 * 1 and 0 for shown parts, as scene names and time scale, or as printed gizmo lines captured from
 * standard output. Tests run one at a time because every test resets and reuses the same static
 * engine state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/jobs.md, then the rules they rest on, in scenes built by the example. The
// engine's state is static: each test starts from an empty scene, cleared PlayerPrefs and full speed.
public class JobTests
{
    /// <summary>
    /// Runs before each test. LoadScene(1) removes every object the previous test left, so a test
    /// begins with nothing until it calls Program.Level or Program.Menu.
    /// </summary>
    public JobTests()
    {
        SceneManager.scenes = new List<string> { "menu", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
        SceneManager.LoadScene(1);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
    }

    static void Run(float seconds = 0.02f)
    {
        // The frame count is rounded, so Run(0.7f) is 35 frames, Run(0.48f) is 24 and the default
        // is one frame.
        for (int i = 0; i < Math.Round(seconds / 0.02); i++)
            PlayerLoop.Frame(0.02f);
    }

    static GameObject Find(string name) { return GameObject.Find(name); }

    static string Shown(params string[] names)
    {
        // For example, Shown("a", "b") with a shown and b hidden gives "10"; a name with no object
        // throws.
        return string.Concat(names.Select(n => Find(n).activeSelf ? "1" : "0"));
    }

    static void Click(string button) { Find(button).GetComponent<Button>().onClick.Invoke(); }

    /// <summary>
    /// Console.Out is swapped so the gizmo text is captured, then put back. Each printed line ends
    /// in a newline, so splitting the result leaves a last empty entry.
    /// </summary>
    static string Draw(string name)
    {
        TextWriter stdout = Console.Out;
        StringWriter drawn = new StringWriter();
        Console.SetOut(drawn);
        Find(name).SendMessage("OnDrawGizmos");
        Console.SetOut(stdout);
        return drawn.ToString();
    }

    // The level's enemy, standing still at x from the player; it follows within 6 and shoots within 8.
    static MyEnemy EnemyAt(float x)
    {
        // With no patrol points the enemy gets no destination and stays where it is put. The
        // player is at the origin, so on the x axis its distance is x.
        Program.Level();
        MyEnemy enemy = Find("enemy").GetComponent<MyEnemy>();
        enemy.GetComponent<Patrol>().points = new Transform[0];
        enemy.transform.position = new Vector3(x, 0, 0);
        return enemy;
    }

    [Fact]
    public void PatrolVisitsThePointsInTurnAndWrapsAndStaysWithNone()
    {
        Program.Level();
        NavMeshAgent agent = Find("enemy").GetComponent<NavMeshAgent>();
        List<Vector3> visited = new List<Vector3>();
        // 1000 frames are 20 s of play, and only changes of destination are recorded, giving the
        // order the points are visited.
        for (int i = 0; i < 1000; i++)
        {
            Run();
            if (!visited.LastOrDefault().Equals(agent.destination))
                visited.Add(agent.destination);
        }
        Assert.Equal(new[] { "w1", "w2", "w3", "w1" }.Select(w => Find(w).transform.position), visited.Take(4));
        // A fresh scene for the case with no points: after 1 s the enemy has not moved from x 20.
        SceneManager.LoadScene(1);
        MyEnemy idle = EnemyAt(20);
        Run(1);
        Assert.Equal(new Vector3(20, 0, 0), idle.transform.position);
    }

    [Fact]
    public void EnemySeesThePlayerUpToDistanceToFollowInclusive()
    {
        // 6 is exactly DistanceToFollow, so the limit is inclusive; 6.01 is just outside and gives
        // patrol back.
        MyEnemy enemy = EnemyAt(6);
        Patrol patrol = enemy.GetComponent<Patrol>();
        patrol.enabled = false;
        Run();
        Assert.True(enemy.ISee);
        Assert.False(patrol.enabled);
        enemy.transform.position = new Vector3(6.01f, 0, 0);
        Run();
        Assert.False(enemy.ISee);
        Assert.True(patrol.enabled);
    }

    [Fact]
    public void EnemyMovesUnseenStopsFromDistanceToAttackAndShootsCloser()
    {
        MyEnemy enemy = EnemyAt(8);
        // With sight and patrol off, only MyEnemy acts. The agent speed is zeroed to show MyEnemy
        // setting MoveSpeed while it does not see the player.
        enemy.GetComponent<AIManager>().enabled = false;
        enemy.GetComponent<Patrol>().enabled = false;
        NavMeshAgent agent = enemy.GetComponent<NavMeshAgent>();
        agent.speed = 0;
        Run();
        Assert.Equal(enemy.MoveSpeed, agent.speed);

        enemy.ISee = true;
        // The tilt on x and z is dropped after one frame and only the 30 about y stays, so the
        // enemy stands level.
        enemy.transform.rotation = Quaternion.Euler(new Vector3(10, 30, 20));
        Run();
        Assert.Equal(0, agent.speed);
        Assert.Equal(new Vector3(0, 30, 0), enemy.transform.rotation.eulerAngles);
        Assert.False(enemy.GetComponent<AudioSource>().isPlaying);

        // At (3, 4, 0) it is 5 away, inside 8, so it shoots. The direction to the origin is (-3,
        // -4, 0), and Atan2(-3, 0) gives -90 about y with no pitch.
        enemy.transform.position = new Vector3(3, 4, 0);
        Run();
        Vector3 facing = enemy.transform.rotation.eulerAngles;
        Assert.Equal((0f, 0f), (facing.x, facing.z));
        Assert.Equal(-90, facing.y, 3);
        Assert.True(enemy.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void WeaponFiresOneShotAtATimeAfterItsDelay()
    {
        // At 100 away the enemy never shoots by itself, so only these direct calls fire.
        MyEnemy enemy = EnemyAt(100);
        Run();
        enemy.wp.RemotFire();
        // The sound starts at once, but the flash and the damage wait for FIreDelay 0.5. The
        // second call adds no second shot.
        enemy.wp.RemotFire();
        Assert.True(enemy.GetComponent<AudioSource>().isPlaying);
        // 24 frames (0.48 s) come before the delay; two more reach 0.52 s, when the flash copy
        // appears at the muzzle point.
        Run(0.48f);
        Assert.Null(Find("MuzzleFlash(Clone)"));
        Run(0.04f);
        Assert.Single(GameObject.FindObjectsOfType<GameObject>(), g => g.name == "MuzzleFlash(Clone)");
        Assert.Equal(enemy.wp.MuzzleFlashPoint.position, Find("MuzzleFlash(Clone)").transform.position);
        // One shot takes 0.3 from 100.
        Assert.Equal(100 - 0.3f, Find("player").GetComponent<PlayerHealth>().health);
    }

    [Fact]
    public void HealthComesBackEvery0_7Seconds()
    {
        PlayerHealth player = new GameObject("player").AddComponent<PlayerHealth>();
        // 35 frames give no gain yet; the 36th adds 0.3, and 35 more reach 100.6.
        Run(0.7f);
        Assert.Equal(100, player.health);
        Run(0.02f);
        Assert.Equal(100.3f, player.health);
        Run(0.7f);
        Assert.Equal(100.6, player.health, 3);
    }

    [Fact]
    public void TimedObjectIsGoneAfterItsTime()
    {
        new GameObject("flash").AddComponent<TimedObjectDestroyed>().time = 0.5f;
        // After 25 frames (0.5 s) the object is still found; the 26th frame removes it.
        Run(0.5f);
        Assert.NotNull(Find("flash"));
        Run(0.02f);
        Assert.Null(Find("flash"));
    }

    [Fact]
    public void ColourVolumeInForceIsTheLastEnteredByAProxyOfAnEffectUsingVolumesWithItsLayer()
    {
        Program.Level();
        AmplifyColorEffect effect = Find("camera").GetComponent<AmplifyColorEffect>();
        Collider proxy = Find("proxy").GetComponent<Collider>();
        Collider2D proxy2D = Find("proxy2D").GetComponent<Collider2D>();
        GameObject volume = Find("volume"), volume2D = Find("volume2D"), second = new GameObject("second");
        second.AddComponent<AmplifyColorVolume>();
        string InForce() => effect.CurrentVolume?.gameObject.name;
        // SendMessage passes the proxy's collider, as the physics would with a trigger message.
        volume.SendMessage("OnTriggerEnter", proxy);
        // second entered last, so it is in force; leaving it returns to volume, the earlier entry.
        second.SendMessage("OnTriggerEnter", proxy);
        Assert.Equal("second", InForce());
        second.SendMessage("OnTriggerExit", proxy);
        Assert.Equal("volume", InForce());
        volume.SendMessage("OnTriggerExit", proxy);
        volume2D.SendMessage("OnTriggerEnter2D", proxy2D);
        Assert.Equal("volume2D", InForce());
        volume2D.SendMessage("OnTriggerExit2D", proxy2D);
        Assert.Null(InForce());

        void EnterBoth(Collider collider, Collider2D collider2D)
        {
            volume.SendMessage("OnTriggerEnter", collider);
            volume2D.SendMessage("OnTriggerEnter2D", collider2D);
        }
        // Colliders carrying no proxy enter nothing.
        EnterBoth(volume.GetComponent<Collider>(), volume2D.GetComponent<Collider2D>());
        // Layer 4 is cleared from the mask, so both volumes ignore the proxies.
        volume.layer = volume2D.layer = 4;
        effect.VolumeCollisionMask = ~(1 << 4);
        EnterBoth(proxy, proxy2D);
        effect.VolumeCollisionMask = ~0;
        // With UseVolumes off, entering is ignored, so after all three attempts nothing is in
        // force.
        effect.UseVolumes = false;
        EnterBoth(proxy, proxy2D);
        Assert.Null(InForce());
    }

    [Fact]
    public void GarageMenuButtons()
    {
        Program.Menu();
        GameObject garage = Find("garage");
        OrbitCamera orbit = Find("cameras").GetComponent<OrbitCamera>();
        // garage_cam shows buyyy, hides meno__garage and keeps cam shown ("101"), with the orbit
        // camera still off.
        garage.SendMessage("garage_cam");
        Assert.Equal("101", Shown("buyyy", "meno__garage", "cam"));
        Assert.False(orbit.enabled);
        garage.SendMessage("about_buyys");
        Assert.Equal("0", Shown("buyyy"));
        garage.SendMessage("strarrrt");
        garage.SendMessage("about_");
        Assert.Equal("11", Shown("Selectlevel", "abooout"));
        garage.SendMessage("strarrrtclos");
        garage.SendMessage("about_cls");
        Assert.Equal("00", Shown("Selectlevel", "abooout"));

        // Sets up the state that backkk undoes: menu shown, cam hidden, orbit on.
        Find("meno__garage").SetActive(true);
        Find("cam").SetActive(false);
        orbit.enabled = true;
        garage.SendMessage("backkk");
        Assert.Equal("01", Shown("meno__garage", "cam"));
        Assert.False(orbit.enabled);
        // exitt quits, which here clears Application.isPlaying.
        garage.SendMessage("exitt");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void LevelsOneToFiveLoadAndSixToTenShowTheBuyPanel()
    {
        for (int level = 1; level <= 10; level++)
        {
            // The menu scene is reloaded and rebuilt for each level. Levels 1 to 5 load the scene
            // named by the number, while 6 to 10 stay on menu and show buyyy.
            SceneManager.LoadScene(0);
            Program.Menu();
            Find("garage").SendMessage("Selectlevel" + level);
            Assert.Equal(level <= 5 ? level.ToString() : "menu", SceneManager.GetActiveScene().name);
            if (level > 5)
                Assert.Equal("1", Shown("buyyy"));
        }
    }

    [Fact]
    public void CarCustomisationShowsAndSavesEachChoice()
    {
        Program.Menu();
        GameObject car = Find("sport");
        string[] parts = { "separ0", "separ1", "baleh0", "baleh1", "ring0", "ring1", "ring2", "ring3", "Hood" };
        // One frame runs the car's Start, which leaves separ0 and ring0 shown.
        Run();
        Assert.Equal("100010000", Shown(parts));
        // Each tuple gives the button, the key it saves, the saved value and the expected Shown
        // string after it. For example, Hood_BT saves hood as "00" and shows Hood beside ring3.
        foreach ((string button, string key, string value, string shown) in new[] {
            ("separ1_BT", "separ", "1", "010010000"), ("baleh1_BT", "baleh", "1", "010110000"),
            ("ring1_BT", "ring", "1", "010101000"), ("ring2_BT", "ring", "2", "010100100"),
            ("ring3_BT", "ring", "3", "010100010"), ("Hood_BT", "hood", "00", "010100011"),
            ("separ0_BT", "separ", "00", "100100011"), ("baleh0_BT", "baleh", "00", "101000011"),
            ("ring0_BT", "ring", "0", "101010001") })
        {
            car.SendMessage(button);
            Assert.Equal(shown, Shown(parts));
            Assert.Equal(value, PlayerPrefs.GetString(key));
        }
        Material paint = car.GetComponent<sport>().CarMaterial[0];
        // Index 1 of CarColor is blue and 2 is green, written into the shared material.
        car.SendMessage("SetColor", 1);
        Assert.Equal(new Color(0, 0, 1), paint.color);
        car.SendMessage("SetColor_car", 2);
        Assert.Equal(Color.green, paint.color);
    }

    /// <summary>
    /// Grouped as four parts per ring index, then Hood, baleh0 and baleh1, and separ0 and separ1;
    /// the expected strings are built in the same groups.
    /// </summary>
    static readonly string[] levelParts = { "ring0", "ring0s", "ring0d", "ring0a", "ring1", "ring1a", "ring1c", "ring1b",
        "ring2", "ring2a", "ring2b", "ring2c", "ring3", "ring3a", "ring3b", "ring3c", "Hood", "baleh0", "baleh1", "separ0", "separ1" };

    /// <summary>
    /// The choices come in key and value pairs, saved before Level builds the scene, then one frame
    /// lets the level's Start read them.
    /// </summary>
    static string LevelStartsWith(params string[] choices)
    {
        SceneManager.LoadScene(1);
        for (int i = 0; i < choices.Length; i += 2)
            PlayerPrefs.SetString(choices[i], choices[i + 1]);
        Program.Level();
        Run();
        return Shown(levelParts);
    }

    [Fact]
    public void LevelStartShowsTheSavedChoices()
    {
        Assert.Equal("0000" + "0000" + "1111" + "0000" + "1" + "11" + "01",
            LevelStartsWith("ring", "2", "hood", "00", "baleh", "1", "separ", "1"));
    }

    [Fact]
    public void LevelStartLeavesTheSceneForMissingOrOtherValues()
    {
        // The level as Wire builds it: every name with a 0 in it starts shown, so the ring0 group,
        // baleh0 and separ0 are 1.
        string asBuilt = "1111" + "0000" + "0000" + "0000" + "0" + "10" + "10";
        Assert.Equal(asBuilt, LevelStartsWith());
        // The values "0", "1" and "x" change nothing from the built level.
        Assert.Equal(asBuilt, LevelStartsWith("ring", "0", "hood", "1", "baleh", "0", "separ", "x"));
        SceneManager.LoadScene(1);
        Program.Level();
        // "00" shows the 0 parts again even after they were hidden.
        Find("baleh0").SetActive(false);
        Find("separ0").SetActive(false);
        PlayerPrefs.SetString("baleh", "00");
        PlayerPrefs.SetString("separ", "00");
        Run();
        Assert.Equal("11", Shown("baleh0", "separ0"));
    }

    [Fact]
    public void MusicPlayerPlaysTrackSsAlone()
    {
        Program.Menu();
        // One digit each for A1 to A10.
        string Playing() => string.Concat(Enumerable.Range(1, 10).Select(i => Find("A" + i).GetComponent<AudioSource>().isPlaying ? "1" : "0"));
        // After 1 s only A1 plays, and its clock has run past 0.5 s.
        Run(1);
        Assert.Equal("1000000000", Playing());
        Assert.True(Find("A1").GetComponent<AudioSource>().time > 0.5f);
        Find("music_player").SendMessage("next1");
        Run();
        Assert.Equal("0100000000", Playing());
        Find("music_player").SendMessage("stop");
        Run();
        Assert.Equal("0000000000", Playing());
    }

    [Fact]
    public void PauseMenuHalvesTheSpeedAndLoadsAtFullSpeed()
    {
        // Scene 3 is used so that the reload can be checked by its name.
        SceneManager.LoadScene(3);
        Program.Level();
        Run();
        Click("pauses");
        Assert.Equal((0.5f, "1"), (Time.timeScale, Shown("panellll")));
        Click("con");
        Assert.Equal((1f, "0"), (Time.timeScale, Shown("panellll")));
        Click("pauses");
        // reeee restores full speed and reloads scene 3, which removes every object, so the scene
        // is rebuilt before the menu is tried.
        Find("pause_menu").SendMessage("reeee");
        Assert.Equal((1f, "3"), (Time.timeScale, SceneManager.GetActiveScene().name));
        Assert.Null(Find("pause_menu"));
        Program.Level();
        Run();
        Click("pauses");
        Find("pause_menu").SendMessage("menuuu");
        Assert.Equal((1f, "menu"), (Time.timeScale, SceneManager.GetActiveScene().name));
    }

    [Fact]
    public void ScoreTextShowsEmtyaz()
    {
        Program.Level();
        Find("score").GetComponent<int_to_string>().emtyaz = 42;
        // After one frame the emtyaz__s text shows the value as a string.
        Run();
        Assert.Equal("42", Find("emtyaz__s").GetComponent<Text>().text);
    }

    [Fact]
    public void ReleasingRReloadsTheActiveScene()
    {
        SceneManager.LoadScene(2);
        Program.Level();
        Run();
        Assert.NotNull(Find("reset"));
        // R reads as released for the next frame only; the reload removes reset but keeps the
        // scene name "2".
        Input.Release(KeyCode.R);
        Run();
        Assert.Null(Find("reset"));
        Assert.Equal("2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void WaypointGizmoDrawsTheTriangleAndSpheres()
    {
        Program.Level();
        // The triangle runs w1, w2, w3, back to w1 in the gizmo's yellow, then green spheres of
        // GizmoSize 0.5 mark the points.
        Assert.Equal(new[] {
            "line (12, 0, 0) to (0, 0, 4) RGBA(1, 1, 0, 1)", "line (0, 0, 4) to (-12, 0, 0) RGBA(1, 1, 0, 1)",
            "line (-12, 0, 0) to (12, 0, 0) RGBA(1, 1, 0, 1)", "sphere at (12, 0, 0) radius 0.5 RGBA(0, 1, 0, 1)",
            "sphere at (0, 0, 4) radius 0.5 RGBA(0, 1, 0, 1)", "sphere at (-12, 0, 0) radius 0.5 RGBA(0, 1, 0, 1)", "" },
            Draw("waypoints").Split(Environment.NewLine));
    }

    [Fact]
    public void BrakeZoneGizmosDrawACubePerZoneInItsFrame()
    {
        Program.Level();
        // Each cube centre goes through its zone's frame; zone2's 90 turn about y shows, in red at
        // alpha 0.25.
        Assert.Equal(new[] {
            "cube at (20, 0, 0) turned (0, 0, 0) size (4, 2, 10) RGBA(1, 0, 0, 0.25)",
            "cube at (-20, 0, 0) turned (0, 90, 0) size (4, 2, 10) RGBA(1, 0, 0, 0.25)", "" },
            Draw("brakezones").Split(Environment.NewLine));
    }
}
