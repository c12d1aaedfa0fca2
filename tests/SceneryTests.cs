/*
 * Checks moving scenery, the following camera, falling platforms and the small UI scripts of the
 * story: dialogue boxes, tip pages, gates, story scenes and the pause menu. Theories name each
 * script type by number or by Type, so one test body serves every variant. Reflection reaches the
 * public GameObject fields, and dynamic calls the public methods. Each case checks which panels
 * are active, Time.timeScale and, where a scene loads, the scene name one frame later.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneryTests : Host
{
    /// <summary>
    /// Reads a public field by name as a GameObject; for a missing name GetField returns null and
    /// the call throws, which fails the test.
    /// </summary>
    static GameObject Field(Component script, string name) => (GameObject)script.GetType().GetField(name).GetValue(script);

    [Fact]
    public void SceneryMovesAndTurnsAndTheCameraFollowsItsTarget()
    {
        var elevator = Add<Elevator>("Elevator");
        var rueda = Add<Rueda>("Rueda");
        elevator.speed = rueda.speed = 1f;
        elevator.pos1 = rueda.pos1 = 0.5f;
        var mover = Add<Mover>("Mover");
        mover.speed = 9f;
        var portal = Add<RotatePortal>("Portal");
        var camera = Add<CameraFollowShot>("Camera");
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.myTarget = Obj("Ship").transform;
        camera.myTarget.position = new Vector3(2f, 3f);
        Run(20);
        // The mover ends at 3.06 − 3 × 0.18 = 2.52 on y, and the portal has turned 10 degrees.
        Assert.Equal(3.06f - 3 * 0.18f, mover.transform.position.y, 3);
        Assert.Equal(10f, portal.transform.eulerAngles.z, 3);
        // The camera takes the target's x and y and keeps its own z of -10.
        Assert.Equal(new Vector3(2f, 3f, -10f).ToString(), camera.transform.position.ToString());
        Run(10);
        // After 30 frames of 0.02 s at speed 1, each has travelled 0.6: up to pos1 at 0.5, then
        // 0.1 back to 0.4, with its direction flag turned.
        Assert.Equal(0.4f, elevator.transform.position.y, 3);
        Assert.Equal(0.4f, rueda.transform.position.x, 3);
        Assert.False(elevator.dirUp || rueda.dirRight);

        Transform ship = camera.myTarget;
        // Once the target is destroyed the camera stays put, even though the kept Transform is
        // moved.
        UnityEngine.Object.Destroy(ship.gameObject);
        Run();
        ship.position = new Vector3(5f, 6f);
        Run();
        Assert.Equal(new Vector3(2f, 3f, -10f).ToString(), camera.transform.position.ToString());
    }

    [Fact]
    public void TouchedPlatformFallsAfterItsDelay()
    {
        var platform = Add<Plattform>("Plattform");
        platform.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
        platform.fallDelay = 1f;
        Run();
        // A collision from an untagged Rock does not start the fall.
        platform.SendMessage("OnCollisionEnter2D", new Collision2D(Obj("Rock").GetComponent<Collider2D>()));
        Run(60);
        Assert.True(platform.GetComponent<Rigidbody2D>().isKinematic);

        // A Player collision starts a 1 s delay, which is 50 frames of 0.02 s. The platform is
        // still kinematic after 49 frames, and after 51 it falls with its collider turned into a
        // trigger.
        platform.SendMessage("OnCollisionEnter2D", new Collision2D(Obj("Aislinn", "Player").GetComponent<Collider2D>()));
        Run(49);
        Assert.True(platform.GetComponent<Rigidbody2D>().isKinematic);
        Run(2);
        Assert.False(platform.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(platform.GetComponent<Collider2D>().isTrigger);
    }

    [Theory]
    [InlineData(1, true), InlineData(2, true), InlineData(3, true), InlineData(4, true), InlineData(5, true), InlineData(6, true)]
    [InlineData(7, true), InlineData(8, true), InlineData(9, true), InlineData(10, true), InlineData(12, true), InlineData(13, true)]
    [InlineData(14, true), InlineData(15, true), InlineData(16, false), InlineData(17, true), InlineData(18, true), InlineData(19, false)]
    public void DialoguePausesOnThePlayersEntryUntilClosed(int n, bool removesBox)
    {
        GameObject box = Obj("Caja", trigger: true);
        // The type is looked up by assembly-qualified name in the Game assembly, with the number
        // padded to two digits.
        dynamic talk = AddTo(box, Type.GetType($"Charla_{n:00}, Game"));
        FieldInfo[] fields = talk.GetType().GetFields();
        // The first field whose name starts with Caja gets the box; the first starting with Charla
        // is the panel watched.
        fields.First(f => f.Name.StartsWith("Caja")).SetValue(talk, box);
        GameObject panel = Field(Wire((Component)talk), fields.First(f => f.Name.StartsWith("Charla")).Name);
        Run();
        Assert.False(panel.activeSelf);
        // An Enemy entering does nothing. The Player opens the panel within three frames and stops
        // time.
        Touch(Obj("Enemy", "Enemy"), box);
        Assert.False(panel.activeSelf);
        Touch(Obj("Aislinn", "Player"), box);
        Run(3);
        Assert.True(panel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // Charla_10 has a second page: OpenCharla11 hides the first panel and shows Charla11,
        // which Close then hides.
        if (n == 10)
        {
            talk.OpenCharla11();
            Assert.False(panel.activeSelf);
            panel = talk.Charla11;
            Assert.True(panel.activeSelf);
        }
        // Close hides the panel, sets time back to 1 and destroys the box, except in cases 16 and
        // 19.
        talk.Close();
        Run();
        Assert.False(panel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(removesBox, !box);
    }

    [Theory]
    [InlineData(typeof(Consejo_01), "Consejo01", "ChangeConsejo>Consejo02", "ChangeConsejo2>Consejo03")]
    [InlineData(typeof(Consejo_02), "Consejo01", "ChangeConsejo>Consejo02")]
    [InlineData(typeof(Consejo_03), "Consejo03", "ChangeConsejo>Consejo04", "ChangeToCharla>Charla_11")]
    [InlineData(typeof(Consejo_04), "Consejo01")]
    [InlineData(typeof(Consejo_05), "Consejo05")]
    public void TipsTurnTheirPagesWhilePaused(Type type, string first, params string[] pages)
    {
        GameObject box = Obj("Box", trigger: true);
        dynamic tip = AddTo(box, type);
        // Box01 is set only on types that declare it; all then holds every other GameObject field,
        // the pages.
        type.GetField("Box01")?.SetValue(tip, box);
        Wire((Component)tip);
        GameObject[] all = type.GetFields().Where(f => f.Name != "Box01").Select(f => (GameObject)f.GetValue(tip)).ToArray();
        Run();
        // Consejo_05 needs no entry: it shows its first page after one frame and keeps its box
        // when closed.
        if (type != typeof(Consejo_05))
        {
            Touch(Obj("Enemy", "Enemy"), box);
            Assert.Equal(0, Shown(all));
            Touch(Obj("Aislinn", "Player"), box);
        }
        // Each page is Method>Field: call the method, then only that field may be active. The
        // prepended first page starts with >, so no method is called for it.
        foreach (string page in pages.Prepend(">" + first))
        {
            if (page[0] != '>') type.GetMethod(page.Split('>')[0]).Invoke(tip, null);
            Assert.Equal(new[] { Field(tip, page.Split('>')[1]) }, all.Where(p => p.activeSelf));
            Run(2);
            // Time stays at 0 while the pages turn.
            Assert.Equal(0f, Time.timeScale);
        }
        tip.Close();
        Run();
        Assert.Equal(0, Shown(all));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(type != typeof(Consejo_05), !box);
    }

    [Theory]
    [InlineData(1, true), InlineData(2, false), InlineData(3, false), InlineData(4, false), InlineData(5, false)]
    public void GatesOpenOnAnyEntryAndShowTheKeyUsed(int n, bool withSound)
    {
        GameObject gate = Obj("Gate", trigger: true);
        dynamic script = Wire((Component)AddTo(gate, Type.GetType($"Gate0{n}, Game")));
        // Only Gate01 gets a door sound; all five open the same way.
        if (withSound) script.sound = new AudioClip { name = "door" };
        GameObject closed = Field(script, $"Puerta0{n}Close"), open = Field(script, $"Puerta0{n}Open");
        GameObject key = Field(script, $"Llave0{n}Close"), used = Field(script, $"Llave0{n}Open");
        Run();
        Assert.Equal((true, false, true, false), (closed.activeSelf, open.activeSelf, key.activeSelf, used.activeSelf));
        // A Player entry swaps the door and key objects immediately, before any frame runs.
        Touch(Obj("Aislinn", "Player"), gate);
        Assert.Equal((false, true, false, true), (closed.activeSelf, open.activeSelf, key.activeSelf, used.activeSelf));
    }

    [Theory]
    [InlineData(typeof(PreLevel03), "button02", "Level03", "button01>charla1>charla2")]
    [InlineData(typeof(PreLevel06), "button2", "Level06", "button1>charla1>charla2")]
    [InlineData(typeof(PreLevel07), "button2", "Level07", "button1>charla1>charla2")]
    [InlineData(typeof(PreLevel08), "button", "Level08")]
    [InlineData(typeof(PreLevel10), "end", "Level10", "mensaje01>charla1>charla2")]
    [InlineData(typeof(PreLevel11), "end", "Level11", "mensaje01>charla1>button")]
    [InlineData(typeof(PostLevel03), "button3", "Menu01", "button1>charla1>charla2", "button2>charla2>charla3")]
    [InlineData(typeof(PostLevel04), "Continuar", "Menu02", "Mensaje2>message1>message2")]
    [InlineData(typeof(PostLevel06), "Continuar", "Menu03", "Mensaje2>message1>message2")]
    [InlineData(typeof(PostLevel08), "button", "Menu03")]
    [InlineData(typeof(PostLevel09), "end", "Level09EndTravel", "mensaje01>charla1>charla2", "mensaje02>charla2>charla3")]
    [InlineData(typeof(PostLevel09Travel), "Continuar", "Menu04", "Mensaje2>message1>message2")]
    [InlineData(typeof(PostLevel11), "end", "Level11EndTravel", "mensaje01>charla1>button")]
    [InlineData(typeof(PostLevel11Portal), "Continuar", "Menu05", "Mensaje2>message1>message2")]
    [InlineData(typeof(PostLevel12), "Continuar", "Final", "Mensaje2>message1>message2")]
    [InlineData(typeof(Final), "end", "Menu05", "mensaje01>charla1>charla2")]
    public void StoryScenesShowTheirPanelsThenLoadTheNextScene(Type type, string last, string next, params string[] panels)
    {
        dynamic story = Wire((Component)AddTo(Obj(type.Name), type));
        // The scene shows the first panel; it hides the later ones, or leaves them to the script's Start.
        if (type.GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance) == null)
            foreach (string panel in panels) Field(story, panel.Split('>')[2]).SetActive(false);
        Run();
        // Each entry is method>shown>next: before the call the shown panel is active and the next
        // is hidden, and after the call it is the reverse.
        foreach (string[] step in panels.Select(p => p.Split('>')))
        {
            Assert.Equal((true, false), (Field(story, step[1]).activeSelf, Field(story, step[2]).activeSelf));
            type.GetMethod(step[0]).Invoke(story, null);
            Assert.Equal((false, true), (Field(story, step[1]).activeSelf, Field(story, step[2]).activeSelf));
        }
        // The last method loads the named scene, which is seen after one frame.
        type.GetMethod(last).Invoke(story, null);
        Run();
        Assert.Equal(next, Scene);
    }

    /// <summary>
    /// Reassigned by the Level02 builder on each load, so after Restart it names the new menu.
    /// </summary>
    static PauseMenu pause;

    [Fact]
    public void PauseMenuPausesResumesRestartsAndLeaves()
    {
        Engine.Scene("Level02", () => pause = Wire(Add<PauseMenu>("PauseMenu")));
        SceneManager.LoadScene("Level02");
        Run(2);
        Assert.False(pause.PauseUI.activeSelf);
        // OnPause swaps the pause button for the pause UI and stops time; Resume undoes both.
        pause.OnPause();
        Assert.True(pause.PauseUI.activeSelf && !pause.ButtonPause.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        pause.Resume();
        Assert.True(!pause.PauseUI.activeSelf && pause.ButtonPause.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        PauseMenu before = pause;
        pause.OnPause();
        GameMaster.coins = 12;
        ShipMaster.ships = 3;
        MapMaster.map = 1;
        // Restart sets time to 1 and clears coins, ships and maps at once. Two frames later
        // Level02 has reloaded with a new PauseMenu.
        pause.Restart();
        Assert.Equal((1f, 0, 0, 0), (Time.timeScale, GameMaster.coins, ShipMaster.ships, MapMaster.map));
        Run(2);
        Assert.Equal("Level02", Scene);
        Assert.True(!before && pause);

        GameMaster.coins = 12;
        MapMaster.map = 1;
        // GoMenu clears coins and maps, Quit raises Application.quitting, and the next frame shows
        // Menu01.
        pause.GoMenu();
        Assert.Equal((0, 0), (GameMaster.coins, MapMaster.map));
        bool quit = false;
        Application.quitting += () => quit = true;
        pause.Quit();
        Assert.True(quit);
        Run();
        Assert.Equal("Menu01", Scene);
    }
}
