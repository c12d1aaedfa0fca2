// The start: plays the host's part for the game's scripts on the engine stand-in (stubs/UnityEngine).
// It registers what a few scenes hold, built in code as the scene files would hold them, loads the
// start menu and walks through mission 1 and back to the map, printing what the scripts computed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the game's scripts as the engine would, with scenes built from registered actions. It moves
/// the world forward frame by frame and sends the trigger contacts that physics would. Main
/// registers four scenes and loads Begin. It then calls button handlers and sets input as a player
/// would, and runs frames after each step so a queued scene load and the new objects' Awake, Start
/// and Update can happen. The static fields keep the scripts that the scene builders made, and the
/// printed lines read from them. The hold-right loop touches each thing in along as the player's x
/// reaches it, and stops when a load leaves Level01 or the application quits.
/// </summary>
public static class Program
{
    static Begin begin;
    static M01 map;
    static Aislinn player;
    static GameMaster master;
    /// <summary>
    /// Level01's trigger objects in the order they were placed (x 1, 1.5, 2, 3). Each one is
    /// removed once touched, so it gets a single contact.
    /// </summary>
    static readonly List<GameObject> along = new List<GameObject>();
    /// <summary>
    /// Set by Application.quitting. After that, Frames runs no more frames and the hold-right loop
    /// ends.
    /// </summary>
    static bool quit;

    public static void Main()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll(); // a fresh install: no saved game yet
        Application.quitting += () => quit = true;
        Engine.Scene("Begin", StartMenu);
        Engine.Scene("IntroBegin", () => { });
        Engine.Scene("Menu01", Menu01);
        Engine.Scene("Level01", Level01);

        Load("Begin");
        Print($"main buttons {Shown(begin.ButtonNG, begin.ButtonLG, begin.ButtonQG)}/3, confirmation {Shown(begin.Text, begin.ButtonY, begin.ButtonN)}/3");
        Print("click Load Game");
        begin.LoadGame();
        Frames(2);
        ShowMap();

        Print("click Mission01");
        map.Mission01();
        Frames(2);
        Print($"x {player.transform.position.x:F2}, health {player.curHealth}, coins {master.pointsText.text}");

        // Before Jump is pressed, the host reports the groundCheck child touching the Ground
        // collider, as a physics contact would.
        GameObject.Find("groundCheck").SendMessage("OnTriggerEnter2D", GameObject.Find("Ground").GetComponent<Collider2D>());
        // Jump is down for the next frame only: Input.BeginFrame takes it in and EndFrame clears
        // it.
        Input.Press("Jump");
        Frames(10);
        Print($"jump: y {player.transform.position.y:F2}, grounded {player.grounded}");

        Input.SetAxis("Horizontal", 1f);
        Print("hold right");
        while (Scene() == "Level01" && !quit)
        {
            Frames(1);
            // The host's contacts: the player touches each thing she reaches.
            foreach (GameObject thing in along.Where(t => t && t.transform.position.x <= player.transform.position.x).ToArray())
            {
                Touch(player.gameObject, thing);
                // Removed after the touch so later frames don't touch it again. The query was
                // copied with ToArray, so changing along here is allowed.
                along.Remove(thing);
                // One frame runs before the print, so values the scripts set in their own frame
                // calls appear in it.
                Frames(1);
                Print($"{thing.name} at x {player.transform.position.x:F2}: health {player.curHealth}, coins {master.pointsText.text}, facing {(player.transform.localScale.x > 0 ? "right" : "left")}");
            }
        }
        Input.SetAxis("Horizontal", 0f);
        Frames(1);
        ShowMap();
        Print($"saved coins of level 1: {PlayerPrefs.GetInt("SavedCoinsL01")}");
    }

    static void StartMenu()
    {
        begin = new GameObject("Begin").AddComponent<Begin>();
        begin.ButtonNG = Thing("New Game");
        begin.ButtonLG = Thing("Load Game");
        begin.ButtonQG = Thing("Quit Game");
        begin.Text = Thing("Are you sure?");
        begin.ButtonY = Thing("Yes");
        begin.ButtonN = Thing("No");
        begin.sound = new AudioClip { name = "click" };
    }

    // The map's buttons, bars and stars are the objects named after M01's fields.
    static void Menu01()
    {
        map = new GameObject("M01").AddComponent<M01>();
        // Each public GameObject field of M01 gets a new object named after the field, so the
        // buttons and stars that ShowMap reads are set.
        foreach (var field in typeof(M01).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            field.SetValue(map, Thing(field.Name));
        map.sound = new AudioClip { name = "click" };
    }

    static void Level01()
    {
        // Meta checks this tag on the collider it is handed before it starts the victory routine.
        var go = new GameObject("Aislinn") { tag = "Player" };
        go.AddComponent<Collider2D>();
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<Animator>();
        var check = new GameObject("groundCheck");
        // A trigger child under the player, which receives the ground contact that Main sends.
        check.AddComponent<Collider2D>().isTrigger = true;
        check.transform.SetParent(go.transform);
        check.AddComponent<groundCheck>();
        player = go.AddComponent<Aislinn>();
        Thing("Ground").AddComponent<Collider2D>();

        var heat = Thing("Termometro").AddComponent<Termometro>();
        heat.barra = Thing("Barra").AddComponent<Image>();
        master = Thing("GameMaster").AddComponent<GameMaster>();
        master.pointsText = Thing("Coins").AddComponent<Text>();

        Coin coin = Along("Coin", 1f, "Coin").AddComponent<Coin>();
        coin.coin = coin.gameObject;
        coin.sound = new AudioClip { name = "coin" };
        Along("Spike", 1.5f, "Spike").AddComponent<Spike>();
        coin = Along("Coin", 2f, "Coin").AddComponent<Coin>();
        coin.coin = coin.gameObject;
        Meta finish = Along("Finish", 3f, "Meta").AddComponent<Meta>();
        finish.victory = "Victory_01";
        // Overrides Meta's default of 2. Meta passes it with the routine's name when it starts the
        // routine on Aislinn.
        finish.seconds = 1;
    }

    static GameObject Thing(string name) => new GameObject(name);

    static GameObject Along(string name, float x, string tag)
    {
        GameObject go = Thing(name);
        go.tag = tag;
        go.transform.position = new Vector3(x, 0f);
        go.AddComponent<Collider2D>().isTrigger = true;
        along.Add(go);
        return go;
    }

    static void Touch(GameObject a, GameObject b)
    {
        // Each side gets OnTriggerEnter2D with the other's collider. For example, Meta receives
        // the player's collider and acts because it is tagged Player. A side with no such method
        // makes SendMessage log an error.
        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
    }

    static void ShowMap()
    {
        string open = string.Join(", ", new[] { map.ButtonL01, map.ButtonL02, map.ButtonL03, map.ButtonL04, map.ButtonNM }
            .Where(b => b.activeSelf).Select(b => b.name));
        Print($"open: {open}; stars L01 {Shown(map.Estrella1L01, map.Estrella2L01, map.Estrella3L01)}, " +
              $"L02 {Shown(map.Estrella1L02, map.Estrella2L02, map.Estrella3L02)}, " +
              $"L03 {Shown(map.Estrella1L03, map.Estrella2L03, map.Estrella3L03)}, " +
              $"L04 {Shown(map.Estrella1L04, map.Estrella2L04, map.Estrella3L04)}");
    }

    static int Shown(params GameObject[] objects) => objects.Count(o => o.activeSelf);

    static string Scene() => SceneManager.GetActiveScene().name;

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        // Two frames: the first applies the queued load at its end, and the second gives the new
        // scene's objects their Awake, Start and Update.
        Frames(2);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n && !quit; i++) Engine.Frame();
    }

    /// <summary>
    /// Each line starts with the active scene's name, so the output shows when a load has happened.
    /// </summary>
    static void Print(string line) => Console.WriteLine($"[{Scene()}] {line}");
}
