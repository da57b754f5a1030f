// The start: plays Chapter 1 through the real scripts on the engine stand-in. It does the host's
// part only: builds the scene's objects, wires their fields as the scene would, runs frames and
// moves the player into the triggers in the order a player meets them.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// The scene objects that Show reports on, kept in fields so Show can read them after each step
    /// and even after the scene has been cleared.
    /// </summary>
    static GameObject[] cameras;
    static GameObject controls, finalTrigger;
    static Image fadeImage;
    static Animator walkPath, gate;
    static Texture glow;
    static SymbolTrigger[] symbols;

    static void Main()
    {
        // Must come first: every new GameObject registers with the engine, and Reset clears that
        // list, along with time, input and saved preferences.
        Engine.Reset("Chapter1");

        // Blank placeholders for the scene's assets.
        var clip = new AudioClip();
        var jumpPower = new GameObject("JumpPower");
        var glowMaterial = new Material();
        var normal = new Texture();
        glow = new Texture();

        var player = new GameObject("Player") { tag = "Player" };
        // Engine.Enter passes the mover's Collider to OnTriggerEnter, so without this box the
        // triggers would get null.
        player.AddComponent<BoxCollider>();
        player.AddComponent<AccelerometerInput>();
        var hip = new GameObject("Hip").transform;
        var mainCam = new GameObject("Main Camera");
        // Index 0 is the main camera, 1 to 3 belong to tasks 1 to 3, and 4 is the gate camera;
        // Show lists whichever are active.
        cameras = new[] { mainCam, new GameObject("Cutscene Camera 1"), new GameObject("Cutscene Camera 2"), new GameObject("Cutscene Camera 3"), new GameObject("Gate Camera") };
        // Only the main camera starts active, so each cutscene's camera swap shows in the output.
        foreach (var cutsceneCamera in cameras.Skip(1))
            cutsceneCamera.SetActive(false);

        controls = new GameObject("Controls");
        Make<PlayerUI_ControlsHide>("Canvas").Controls = controls;
        var fade = Make<FadeInOut>("Fade");
        // The chained assignment wires the image into FadeInOut and keeps it for Show, which
        // prints its alpha.
        fadeImage = fade.FadeImage = fade.gameObject.AddComponent<Image>();

        // Trigger gives each task a BoxCollider, because Engine.Send drops messages to objects
        // with no enabled collider.
        var task1 = Trigger<C1Task1, BoxCollider>("C1Task1");
        var task2 = Trigger<C1Task2, BoxCollider>("C1Task2");
        var task3 = Trigger<C1Task3, BoxCollider>("C1Task3");
        var task4 = Trigger<C1Task4, BoxCollider>("C1Task4");
        finalTrigger = task4.gameObject;

        task1.MainCam = mainCam;
        task1.CamDummy = cameras[1];
        task1.PapersParticle = new GameObject("Papers 1");
        task1.Task2 = task2.gameObject;
        task1.Task3 = task3.gameObject;
        task1.PlayerHip = hip;
        task1.StringSound = clip;
        task1.JumpPowerPrefab = jumpPower;
        task1.symbol = new GameObject("Symbol 1");
        task1.PowerGrp = new GameObject("Powers 1");

        task2.Player = player.transform;
        task2.MainCam = mainCam;
        task2.CamDummy = cameras[2];
        task2.PapersParticle = new GameObject("Papers 2");
        task2.StringSound = clip;
        task2.JumpPowerPrefab = jumpPower;
        task2.GlowLights = new GameObject("Glow Lights");
        task2.PowerGrp = new GameObject("Powers 2");
        task2.buddha = Make<Animator>("Buddha");
        task2.Task3 = task3.gameObject;

        walkPath = Make<Animator>("Walk Path");
        // With this collider disabled, Send ignores contact with the path; the tests show
        // C1Task3's cutscene enabling it.
        walkPath.gameObject.AddComponent<MeshCollider>().enabled = false;
        // Show reads this renderer's material texture and compares it with glow to print
        // "glowing".
        walkPath.gameObject.AddComponent<MeshRenderer>();
        var pathRise = walkPath.gameObject.AddComponent<PathRise>();
        pathRise.PathRise_NormalTexture = normal;
        pathRise.PathRise_GlowTexture = glow;

        task3.Player = player.transform;
        task3.MainCam = mainCam;
        task3.CamDummy = cameras[3];
        task3.PapersParticle = new GameObject("Papers 3");
        task3.StringSound = clip;
        task3.JumpPowerPrefab = jumpPower;
        task3.GlowLights = glowMaterial;
        task3.walkPath = walkPath;

        var manager = Make<C1TaskManger>("Symbols");
        manager.FinalTrigger = finalTrigger;
        // Range(1, 4) yields 1, 2, 3, 4, so there are four symbol triggers, each on a sphere
        // collider.
        symbols = Enumerable.Range(1, 4).Select(i =>
        {
            var symbol = Trigger<SymbolTrigger, SphereCollider>("Symbol Trigger " + i);
            symbol.Player = player.transform;
            symbol.Symbol = new GameObject("Lit Symbol " + i);
            symbol.String = clip;
            symbol.JumpPowerPrefab = jumpPower;
            return symbol;
        }).ToArray();

        task4.Player = player.transform;
        task4.MainCam = mainCam;
        task4.Cam4 = cameras[4];
        task4.PaperParticles = new GameObject("Papers 4");
        task4.DoorOpenSound = clip;
        task4.PowerGrp = new GameObject("Powers 4");
        task4.StringSound = clip;
        task4.JumpPowerPrefab = jumpPower;
        gate = task4.Gate = Make<Animator>("Gate");

        // Set after Reset, which zeroes the tilt. Run(1) is round(1 / 0.02) = 50 frames, and the
        // first of them runs Awake, then Start, then Update.
        Input.acceleration = new Vector3(0.3f, 0, 0);
        Engine.Run(1);
        Console.WriteLine($"tilted 0.3 for 1 s: player at {player.transform.position}");
        Show("start");

        // The waits of 6, 7 and 6 s match the tests, which see the controls and main camera back
        // after them; 6 s is 300 frames.
        Play("C1Task1", task1, 6);
        Play("C1Task2", task2, 7);
        Play("C1Task3", task3, 6);
        // The path is touched, not entered, so this sends OnCollisionEnter.
        Engine.CollisionEnter(player, walkPath.gameObject);
        Show("step on the walk path");
        foreach (var symbol in symbols)
            Play(symbol.gameObject.name, symbol, 3);
        // Per the tests, after 10.9 s (545 frames) the screen is black but the scene is still
        // Chapter1. The next 0.1 s (5 frames) saves Completed1 and loads Chapter2 at the end of a
        // frame.
        Play("C1Task4", task4, 10.9f);
        Engine.Run(0.1f);
        Show("11 s on");

        // Show runs right after the entry, before any frame, so the first line shows the
        // cutscene's immediate effects.
        void Play(string step, Component trigger, float cutscene)
        {
            Engine.Enter(player, trigger.gameObject);
            Show("enter " + step);
            Engine.Run(cutscene);
            Show($"{cutscene} s on");
        }
    }

    static void Show(string step)
    {
        string camera = string.Join(", ", cameras.Where(c => c.activeSelf).Select(c => c.name));
        // Instantiate names a clone after its original plus "(Clone)", so this counts copies of
        // the JumpPower prefab. Destroyed ones have left Engine.Objects, and after the scene load
        // the count is 0.
        int powers = Engine.Objects.Count(o => o.name == "JumpPower(Clone)");
        // GetString gives "" for an unset key, so Completed1 stays blank until the gate saves it.
        Console.WriteLine($"{step,-26}camera: {camera} | controls: {(controls.activeSelf ? "shown" : "hidden")} | jump powers: {powers}"
            + $" | symbols: {symbols.Count(s => s.Symbol.activeSelf)}/4 | final trigger: {(finalTrigger.activeSelf ? "shown" : "hidden")}"
            + $" | path: {string.Join(",", walkPath.triggers)}{(walkPath.GetComponent<MeshRenderer>().material.mainTexture == glow ? " glowing" : "")}"
            + $" | gate: {string.Join(",", gate.triggers)}"
            + $" | fade: {fadeImage.color.a:F2} | Completed1: {PlayerPrefs.GetString("Completed1")} | scene: {SceneManager.GetActiveScene().name}");
    }

    /// <summary>
    /// The component's Awake runs on the next engine frame, not here.
    /// </summary>
    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static T Trigger<T, TCollider>(string name) where T : Component, new() where TCollider : Collider, new()
    {
        var trigger = Make<T>(name);
        trigger.gameObject.AddComponent<TCollider>();
        // In Unity an AudioSource plays clips; the stub only records those passed to PlayOneShot.
        trigger.gameObject.AddComponent<AudioSource>();
        return trigger;
    }
}
