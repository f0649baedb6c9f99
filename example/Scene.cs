// The scene that Program.cs and the tests play, fields set as the Inspector would.
using RootMotion.Dynamics;
using TMPro;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Handles the tests read or poke; objects that need no check, such as the phone, the island
    /// and the back-door switch, are kept only by the engine.
    /// </summary>
    public static GameObject player, button, wall, ringing, seagull, cliff, item, doors, end;
    public static Collider feet;
    public static PuppetMaster puppet;
    public static UI_tweenn tween;
    public static AudioSource audio;
    public static DeletePlayerPref reset;
    public static Terrain terrain;
    public static Save save;
    public static TMP_Text good, bad, time;

    // Replaces whatever scene the engine held.
    public static void Build()
    {
        // Reset drops the previous scene's objects and coroutines, so Find and the frame loop see
        // only this scene.
        Engine.Reset();
        player = new GameObject("Player") { tag = "Player" };
        feet = player.AddComponent<Collider>();
        button = new GameObject("Button");
        button.AddComponent<Rigidbody>();
        button.AddComponent<Button_lever>().Set("downDistance", 0.1f).Set("returnSpeed", 0.4f);
        wall = new GameObject("Wall");
        wall.AddComponent<WallLeftRight>();
        ringing = new GameObject("Ringing");
        ringing.SetActive(false);
        phone_call phone = new GameObject("Phone").AddComponent<phone_call>().Set("tig", ringing);
        phone.minTime = phone.maxTime = 10f;
        seagull = new GameObject("Seagull") { tag = "Seagull" };
        seagull.AddComponent<Sucess_trig>().Set("id", "SEAGULL");
        // Tagged Crash, which is how the cliff test tells this puppet from one assigned by field.
        puppet = new GameObject("Puppet") { tag = "Crash" }.AddComponent<PuppetMaster>();
        cliff = new GameObject("Cliff");
        cliff.AddComponent<push_cliff>();
        GameObject play = new GameObject("Play");
        tween = play.AddComponent<UI_tweenn>().Set("uiPlay", play);
        item = new GameObject("MenuItem");
        audio = item.AddComponent<AudioSource>();
        item.AddComponent<highlightMouse>().Set("uiEl", item).Set("sound", new AudioClip());
        reset = new GameObject("Reset").AddComponent<DeletePlayerPref>();
        doors = new GameObject("BackDoors");
        new GameObject("BackDoorSwitch").AddComponent<backdoorActivate>().Set("backDoors", doors);
        GameObject island = new GameObject("Island");
        terrain = island.AddComponent<Terrain>();
        island.AddComponent<Island_generator>();
        save = new GameObject("PlayerTimer").AddComponent<Save>();
        end = new GameObject("EndScreen");
        // Inactive, so the frame loop runs neither Start nor Update on its scripts until a test
        // calls SetActive(true).
        end.SetActive(false);
        // Three texts sit on one object, so GetComponent<TMP_Text> would always give good;
        // Sucess_end gets each one by Set instead.
        good = end.AddComponent<TMP_Text>();
        bad = end.AddComponent<TMP_Text>();
        time = end.AddComponent<TMP_Text>();
        end.AddComponent<Sucess_end>().Set("id", "FINISHED").Set("good", good).Set("bad", bad).Set("finalTimeText", time);
    }

    // Plays that many seconds at 50 frames a second.
    public static void Run(float seconds)
    {
        // Rounds to the nearest frame count: 7.9 s gives 395.5, cut to 395 frames, and 0.02 s
        // gives 1.5, cut to exactly 1 frame.
        for (int frame = (int)(seconds * 50 + 0.5f); frame > 0; frame--)
            Engine.Frame(0.02f);
    }
}
