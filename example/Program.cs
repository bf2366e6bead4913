// The start: does the engine's part for the scripts under src/. It sets the build's scene list, builds
// each scene's objects as its scene file would when it loads, then reads the player's commands from
// standard input and runs frames, printing what a player would notice after each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// The last snapshot from Look. Each frame prints only the keys whose text differs from it, and
    /// a scene load resets it so the new scene's objects are not printed as changes.
    /// </summary>
    static Dictionary<string, string> seen;
    /// <summary>
    /// One material shared with the menu car. Look reports its colour, so a SetColor command shows
    /// up as a "paint" change.
    /// </summary>
    static Material paint = new Material { name = "paint" };

    static void Main()
    {
        // A scene's build index is its place in this list: menu is 0 and levels "1" to "10" are 1
        // to 10. LoadLevel looks names up by this position.
        SceneManager.scenes.AddRange(new[] { "menu", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
        // LoadScene removes all objects and then raises this event, so the handler must be added
        // before the first load to build that scene's objects.
        SceneManager.sceneLoaded += scene =>
        {
            if (scene.name == "menu")
                Menu();
            else
                Level();
            Console.WriteLine("scene: " + scene.name);
            seen = Look();
        };
        Application.LoadLevel("menu");
        // A first frame runs the menu scripts' Start before any command is read.
        Frame();
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // The commands are "click name", "key R", "wait seconds", or "object message
                // [argument]". With "wait 1", 1 / 0.02f rounds to 50, so i runs 1 to 49; the frame
                // after the command makes 50 frames, or 1 s.
                if (w[0] == "click")
                    GameObject.Find(w[1]).GetComponent<Button>().onClick.Invoke();
                else if (w[0] == "key")
                    Input.Release(Enum.Parse<KeyCode>(w[1]));
                else if (w[0] == "wait")
                    for (int i = 1; i < float.Parse(w[1]) / 0.02f; i++)
                        Frame();
                else
                    GameObject.Find(w[0]).SendMessage(w[1], w.Length < 3 ? null : Value(w[2]));
            }
            catch (Exception e)
            {
                // A bad command, such as an unknown object name or key or a blank line, prints its
                // message and the loop goes on.
                Console.WriteLine(e.Message);
            }
            // Every command, failed or not, is followed by one frame.
            Frame();
        }
    }

    // A number, or the collider of the object of that name.
    static object Value(string word)
    {
        // Ints are tried first, so "3" is passed as an int and "0.5" as a float.
        if (int.TryParse(word, out int i))
            return i;
        if (float.TryParse(word, out float f))
            return f;
        GameObject g = GameObject.Find(word);
        // The cast to object lets ?? join two unrelated types; a 3D collider wins when an object
        // has both.
        return (object)g.GetComponent<Collider>() ?? g.GetComponent<Collider2D>();
    }

    static void Frame()
    {
        // 0.02 s is passed in, and the frame scales it by Time.timeScale itself.
        PlayerLoop.Frame(0.02f);
        Dictionary<string, string> now = Look();
        // The union lets objects removed since the last look print as "gone".
        foreach (string key in now.Keys.Union(seen.Keys))
            if (now.GetValueOrDefault(key, "gone") != seen.GetValueOrDefault(key, "gone"))
                Console.WriteLine(key + ": " + now.GetValueOrDefault(key, "gone"));
        seen = now;
    }

    static Dictionary<string, string> Look()
    {
        var look = new Dictionary<string, string> { ["speed"] = Time.timeScale.ToString(), ["paint"] = paint.color.ToString() };
        foreach (GameObject g in GameObject.FindObjectsOfType<GameObject>())
        {
            // Objects sharing a name share one key, so the last one found wins.
            look[g.name] = g.activeSelf ? "shown" : "hidden";
            if (g.GetComponent<AudioSource>() is AudioSource a)
                look[g.name + " sound"] = a.isPlaying ? "playing" : "stopped";
            if (g.GetComponent<Text>() is Text t)
                look[g.name + " text"] = t.text;
            // One key for all effects: the name of the volume in force, or "none".
            if (g.GetComponent<AmplifyColorEffect>() is AmplifyColorEffect e)
                look["colour volume"] = e.CurrentVolume?.gameObject.name ?? "none";
        }
        return look;
    }

    static GameObject New(string name, bool shown = true)
    {
        GameObject g = new GameObject(name);
        g.SetActive(shown);
        return g;
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return New(name).AddComponent<T>();
    }

    // Fills each public GameObject or component field of a script with a new object named after the
    // field. Base parts (a 0 in the name) and the menu camera object start shown; panels and other
    // parts start hidden.
    static T Wire<T>(T script)
    {
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(GameObject))
                f.SetValue(script, New(f.Name, f.Name == "cam" || f.Name.Contains('0')));
            else if (f.FieldType.IsSubclassOf(typeof(Component)))
                f.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(New(f.Name), null));
        return script;
    }

    public static void Menu()
    {
        garage menu = Wire(Add<garage>("garage"));
        // The orbit camera goes on the garage's cameras object and starts off, so the menu starts
        // without orbiting.
        OrbitCamera orbit = menu.cameras.gameObject.AddComponent<OrbitCamera>();
        orbit.enabled = false;
        orbit.target = New("car").transform;
        sport car = Wire(Add<sport>("sport"));
        car.CarMaterial = new[] { paint };
        // Index 0 is red, 1 blue and 2 green, and they are applied to the shared paint material.
        car.CarColor = new[] { new Color(1, 0, 0), new Color(0, 0, 1), Color.green };
        Wire(Add<music_player>("music_player"));
    }

    public static void Level()
    {
        Wire(Add<sport_marhale>("car"));
        pause_menu pause = Wire(Add<pause_menu>("pause_menu"));
        // The buttons are wired to the pause script's handlers, as the scene's OnClick lists would
        // be.
        pause.ree.onClick.AddListener(pause.reeee);
        pause.menuu.onClick.AddListener(pause.menuuu);
        Wire(Add<int_to_string>("score"));
        Add<RCCResetScene>("reset");
        // Tagged Player so that FindGameObjectWithTag finds it.
        Add<PlayerHealth>("player").gameObject.tag = "Player";

        // The enemy patrols from w1 past the player at the origin, and shoots while it is close.
        WaypointGizmo gizmo = Add<WaypointGizmo>("waypoints");
        gizmo.w1 = Point("w1", 12, 0);
        gizmo.w2 = Point("w2", 0, 4);
        gizmo.w3 = Point("w3", -12, 0);
        gizmo.color = new Color(1, 1, 0);
        gizmo.GizmoSize = 0.5f;
        GameObject enemy = New("enemy");
        // The enemy starts on w1, 12 from the player at the origin, beyond both the 6 follow and 8
        // attack distances.
        enemy.transform.position = gizmo.w1.position;
        enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<Patrol>().points = new[] { gizmo.w1, gizmo.w2, gizmo.w3 };
        MyEnemy my = enemy.AddComponent<MyEnemy>();
        my.MoveSpeed = 3;
        my.DistanceToAttack = 8;
        enemy.AddComponent<AIManager>().DistanceToFollow = 6;
        enemy.AddComponent<AudioSource>();
        my.wp = enemy.AddComponent<AIWeapon>();
        my.wp.FIreDelay = 0.5f;
        my.wp.MuzzleFlashPoint = enemy.transform;
        // The flash object is hidden, so only copies made by the weapon are shown.
        my.wp.MuzzleFlashGFX = New("MuzzleFlash", false);
        my.wp.MuzzleFlashGFX.AddComponent<TimedObjectDestroyed>().time = 0.1f;

        AmplifyColorEffect effect = Add<AmplifyColorEffect>("camera");
        effect.UseVolumes = true;
        // The proxies point back at the effect so that volumes entered through them reach it.
        Add<BoxCollider>("proxy").gameObject.AddComponent<AmplifyColorTriggerProxy>().OwnerEffect = effect;
        Add<BoxCollider2D>("proxy2D").gameObject.AddComponent<AmplifyColorTriggerProxy2D>().OwnerEffect = effect;
        Add<BoxCollider>("volume").gameObject.AddComponent<AmplifyColorVolume>();
        Add<BoxCollider2D>("volume2D").gameObject.AddComponent<AmplifyColorVolume2D>();

        RCC_AIBrakeZonesContainer zones = Add<RCC_AIBrakeZonesContainer>("brakezones");
        // zone1 sits at x 20 unturned, and zone2 at x -20 turned 90 about y.
        zones.brakeZones.Add(Zone("zone1", 20, 0));
        zones.brakeZones.Add(Zone("zone2", -20, 90));
    }

    static Transform Point(string name, float x, float z)
    {
        Transform t = New(name).transform;
        t.position = new Vector3(x, 0, z);
        return t;
    }

    static Transform Zone(string name, float x, float turn)
    {
        Transform t = Point(name, x, 0);
        t.rotation = Quaternion.Euler(new Vector3(0, turn, 0));
        t.gameObject.AddComponent<RCC_AIBrakeZone>();
        t.gameObject.AddComponent<BoxCollider>().size = new Vector3(4, 2, 10);
        return t;
    }
}
