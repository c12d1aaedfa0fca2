/*
 * Checks the start menu and the five mission maps, which read saved coins from PlayerPrefs to show
 * stars, open the next mission button and fill the LevelManager star statics, and whose buttons
 * load scenes or quit. Every map is built through Wire, so each star and button starts as an
 * active object of its own; the shown count is what stays active after the first frame. Clicks and
 * StarBandsEdges build maps from a fresh world each time. StartTests runs Program.Main and checks
 * what it prints.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
    static Begin StartMenu() => Wire(Add<Begin>("Begin"));

    [Fact]
    public void StartMenuConfirmsNewGameAndLoadsTheScenes()
    {
        Begin menu = StartMenu();
        Run();
        // Text, ButtonY and ButtonN form the confirm dialog: hidden at start, shown by NewGame
        // while the main buttons hide.
        Assert.Equal(0, Shown(menu.Text, menu.ButtonY, menu.ButtonN));

        menu.NewGame();
        Assert.Equal(3, Shown(menu.Text, menu.ButtonY, menu.ButtonN));
        Assert.Equal(0, Shown(menu.ButtonNG, menu.ButtonLG, menu.ButtonQG));

        // Saved coins before No check that declining the new game keeps the saved data.
        PlayerPrefs.SetInt("SavedCoinsL01", 12);
        menu.No();
        Assert.Equal(0, Shown(menu.Text, menu.ButtonY, menu.ButtonN));
        Assert.Equal(3, Shown(menu.ButtonNG, menu.ButtonLG, menu.ButtonQG));
        Assert.Equal(12, PlayerPrefs.GetInt("SavedCoinsL01"));

        bool quit = false;
        // QuitGame is observed through the quitting event.
        Application.quitting += () => quit = true;
        menu.QuitGame();
        Assert.True(quit);

        // After Yes the saved coins are gone: QuitGame writes PlayerPrefs.txt without the key, and
        // the next frame shows IntroBegin loaded.
        menu.Yes();
        menu.QuitGame();
        Assert.DoesNotContain("SavedCoinsL01", System.IO.File.ReadAllText("PlayerPrefs.txt"));
        Run();
        Assert.Equal("IntroBegin", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("SavedCoinsL01"));

        // A new menu after Yes; LoadGame goes to the first map, Menu01.
        menu = StartMenu();
        Run();
        menu.LoadGame();
        Run();
        Assert.Equal("Menu01", Scene);
    }

    static M01 Map1() => Wire(Add<M01>("M01"));

    [Fact]
    public void MissionMap1ShowsStarsAndOpensMissions()
    {
        // With Wire's stars all active, the shown count is what the bands leave: 11 coins give 1
        // star, 30 and 19 give 2, and 106 gives 3.
        PlayerPrefs.SetInt("SavedCoinsL01", 11);
        PlayerPrefs.SetInt("SavedCoinsL02", 30);
        PlayerPrefs.SetInt("SavedCoinsL03", 19);
        PlayerPrefs.SetInt("SavedCoinsL04", 106);
        M01 map = Map1();
        Run();
        Assert.Equal(1, Shown(map.Estrella1L01, map.Estrella2L01, map.Estrella3L01));
        Assert.Equal(2, Shown(map.Estrella1L02, map.Estrella2L02, map.Estrella3L02));
        Assert.Equal(2, Shown(map.Estrella1L03, map.Estrella2L03, map.Estrella3L03));
        Assert.Equal(3, Shown(map.Estrella1L04, map.Estrella2L04, map.Estrella3L04));
        // 19 coins on level 3 are below the 20 that opens ButtonL04, while 30 on level 2 opens
        // ButtonL03.
        Assert.True(map.ButtonL02.activeSelf && map.ButtonL03.activeSelf && map.ButtonNM.activeSelf);
        Assert.False(map.ButtonL04.activeSelf);

        Clicks(Map1, (m => m.Mission01(), "Level01"), (m => m.Mission02(), "Level02"), (m => m.Mission03(), "Level03Prev"),
            (m => m.Mission04(), "Level04"), (m => m.GoMenu2(), "Menu02"), (m => m.Exit(), null));
        // Each visit sets the star counts again; they do not add up.
        Assert.Equal((1, 2, 2, 3), (LevelManager.nivel01_estrellas, LevelManager.nivel02_estrellas, LevelManager.nivel03_estrellas, LevelManager.nivel04_estrellas));
    }

    /// <summary>Each click on a fresh map loads its scene; a null scene is a quit.</summary>
    static void Clicks<T>(Func<T> make, params (Action<T> click, string scene)[] clicks)
    {
        foreach ((Action<T> click, string scene) in clicks)
        {
            // Each click gets an empty world and a fresh map, so the scene name starts empty and
            // no earlier click's objects remain.
            Engine.Reset();
            bool quit = false;
            // Each pass subscribes a new handler with its own flag, so a quit from an earlier pass
            // does not set this one.
            Application.quitting += () => quit = true;
            T map = make();
            Run();
            click(map);
            Run();
            // A quit loads no scene, so the name stays empty.
            Assert.Equal(scene ?? "", Scene);
            Assert.Equal(scene == null, quit);
        }
    }

    static T Map<T>() where T : Component => Wire(Add<T>("Map"));

    [Fact]
    public void MissionMap2ShowsStarsAndOpensMissions()
    {
        // 46 coins on level 5 give 2 stars and open ButtonL06; level 6, with nothing saved, shows
        // none, and ButtonNM stays shut.
        PlayerPrefs.SetInt("SavedCoinsL05", 46);
        M02 map = Map<M02>();
        Run();
        Assert.Equal(2, Shown(map.Estrella1L05, map.Estrella2L05, map.Estrella3L05));
        Assert.Equal(0, Shown(map.Estrella1L06, map.Estrella2L06, map.Estrella3L06));
        Assert.True(map.ButtonL06.activeSelf);
        Assert.False(map.ButtonNM.activeSelf);
        Clicks(Map<M02>, (m => m.Mission05(), "Level05"), (m => m.Mission06(), "Level06Prev"), (m => m.GoMenu1(), "Menu01"),
            (m => m.GoMenu3(), "Menu03"), (m => m.Exit(), null));
        Assert.Equal(2, LevelManager.nivel05_estrellas);
    }

    [Fact]
    public void MissionMap3ShowsStarsAndOpensMissions()
    {
        // Level 7's bands apply only with SavedMapCounter 1; level 8 has one band, so a single
        // coin gives 3 stars and opens ButtonL09.
        PlayerPrefs.SetInt("SavedCoinsL07", 70);
        PlayerPrefs.SetInt("SavedMapCounter", 1);
        PlayerPrefs.SetInt("SavedCoinsL08", 1);
        M03 map = Map<M03>();
        Run();
        Assert.Equal(2, Shown(map.Estrella1L07, map.Estrella2L07, map.Estrella3L07));
        Assert.Equal(3, Shown(map.Estrella1L08, map.Estrella2L08, map.Estrella3L08));
        Assert.Equal(0, Shown(map.Estrella1L09, map.Estrella2L09, map.Estrella3L09));
        Assert.True(map.ButtonL08.activeSelf && map.ButtonL09.activeSelf);
        Assert.False(map.ButtonNM.activeSelf);
        Clicks(Map<M03>, (m => m.Mission07(), "Level07Prev"), (m => m.Mission08(), "Level08Prev"), (m => m.Mission09(), "Level09"),
            (m => m.GoMenu2(), "Menu02"), (m => m.GoMenu4(), "Menu04"), (m => m.Exit(), null));
        Assert.Equal((2, 3), (LevelManager.nivel07_estrellas, LevelManager.nivel08_estrellas));
    }

    [Fact]
    public void MissionMap4ShowsStarsAndOpensMissions()
    {
        PlayerPrefs.SetInt("SavedCoinsL10", 204);
        PlayerPrefs.SetInt("SavedCoinsL11", 19);
        M04 map = Map<M04>();
        Run();
        Assert.Equal(3, Shown(map.Estrella1L10, map.Estrella2L10, map.Estrella3L10));
        Assert.Equal(1, Shown(map.Estrella1L11, map.Estrella2L11, map.Estrella3L11));
        Assert.True(map.ButtonL11.activeSelf && map.ButtonNM.activeSelf);
        Clicks(Map<M04>, (m => m.Mission10(), "Level10Prev"), (m => m.Mission11(), "Level11Prev"), (m => m.GoMenu3(), "Menu03"),
            (m => m.GoMenu5(), "Menu05"), (m => m.Exit(), null));
        Assert.Equal((3, 1), (LevelManager.nivel10_estrellas, LevelManager.nivel11_estrellas));
    }

    [Fact]
    public void MissionMap5ShowsStarsOnlyOnceKyleIsDead()
    {
        // Without SavedKyleDead the level 12 stars stay as placed, all 3, and the static stays 0;
        // once it is 1, 57 coins fall in the 2-star band.
        PlayerPrefs.SetInt("SavedCoinsL12", 57);
        M05 map = Map<M05>();
        Run();
        Assert.Equal(3, Shown(map.Estrella1L12, map.Estrella2L12, map.Estrella3L12));
        Assert.Equal(0, LevelManager.nivel12_estrellas);

        PlayerPrefs.SetInt("SavedKyleDead", 1);
        map = Map<M05>();
        Run();
        Assert.Equal(2, Shown(map.Estrella1L12, map.Estrella2L12, map.Estrella3L12));
        Clicks(Map<M05>, (m => m.Mission12(), "Level12"), (m => m.GoMenu4(), "Menu04"), (m => m.Exit(), null));
        Assert.Equal(2, LevelManager.nivel12_estrellas);
    }

    /// <summary>
    /// Indexed by level: the button that level's coins open; 0 and 12 have none to check.
    /// </summary>
    static readonly string[] Next = { null, "ButtonL02", "ButtonL03", "ButtonL04", "ButtonNM", "ButtonL06", "ButtonNM",
        "ButtonL08", "ButtonL09", "ButtonNM", "ButtonL11", "ButtonNM", null };

    /// <summary>
    /// The saved coins of one level on its map: the stars shown (a total past the top matches no
    /// band and leaves the stars as the scene placed them) and whether the next button opens.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 1, true), InlineData(1, 11, 1, true), InlineData(1, 12, 2, true), InlineData(1, 44, 2, true), InlineData(1, 45, 3, true), InlineData(1, 46, 3, false)]
    [InlineData(2, 1, 1, true), InlineData(2, 29, 1, true), InlineData(2, 30, 2, true), InlineData(2, 65, 2, true), InlineData(2, 66, 3, true), InlineData(2, 67, 3, false)]
    [InlineData(3, 1, 1, false), InlineData(3, 8, 1, false), InlineData(3, 9, 2, false), InlineData(3, 19, 2, false), InlineData(3, 20, 3, true), InlineData(3, 21, 3, false)]
    [InlineData(4, 1, 1, true), InlineData(4, 52, 1, true), InlineData(4, 53, 2, true), InlineData(4, 105, 2, true), InlineData(4, 106, 3, true), InlineData(4, 107, 3, false)]
    [InlineData(5, 1, 1, true), InlineData(5, 45, 1, true), InlineData(5, 46, 2, true), InlineData(5, 87, 2, true), InlineData(5, 88, 3, true), InlineData(5, 89, 3, false)]
    [InlineData(6, 1, 1, true), InlineData(6, 85, 1, true), InlineData(6, 86, 2, true), InlineData(6, 171, 2, true), InlineData(6, 172, 3, true), InlineData(6, 173, 3, false)]
    [InlineData(7, 1, 1, true), InlineData(7, 69, 1, true), InlineData(7, 70, 2, true), InlineData(7, 139, 2, true), InlineData(7, 140, 3, true), InlineData(7, 141, 3, false)]
    [InlineData(8, 1, 3, true), InlineData(8, 2, 3, false)]
    [InlineData(9, 1, 1, true), InlineData(9, 75, 1, true), InlineData(9, 76, 2, true), InlineData(9, 152, 2, true), InlineData(9, 153, 3, true), InlineData(9, 154, 3, false)]
    [InlineData(10, 1, 1, true), InlineData(10, 100, 1, true), InlineData(10, 101, 2, true), InlineData(10, 203, 2, true), InlineData(10, 204, 3, true), InlineData(10, 205, 3, false)]
    [InlineData(11, 1, 1, true), InlineData(11, 19, 1, true), InlineData(11, 20, 2, true), InlineData(11, 39, 2, true), InlineData(11, 40, 3, true), InlineData(11, 41, 3, false)]
    [InlineData(12, 1, 1, false), InlineData(12, 56, 1, false), InlineData(12, 57, 2, false), InlineData(12, 114, 2, false), InlineData(12, 115, 3, false), InlineData(12, 116, 3, false)]
    public void StarBandsEdges(int level, int coins, int stars, bool opens)
    {
        // For level 1, totals 1 to 11 give one star, 12 to 44 two and 45 three; at 46 Wire's three
        // active stars remain, but ButtonL02 stays shut.
        PlayerPrefs.SetInt($"SavedCoinsL{level:00}", coins);
        // Both flags are set to 1 so that the level 7 and level 12 bands apply.
        PlayerPrefs.SetInt("SavedMapCounter", 1);
        PlayerPrefs.SetInt("SavedKyleDead", 1);
        // Levels 1–4 are on M01, 5–6 on M02, 7–9 on M03, 10–11 on M04 and 12 on M05; the map type
        // is found by name in the Game assembly.
        int n = level <= 4 ? 1 : level <= 6 ? 2 : level <= 9 ? 3 : level <= 11 ? 4 : 5;
        Component map = Wire((Component)AddTo(Obj("Map"), Type.GetType("M0" + n + ", Game")));
        Run();
        // Reads a public field by name, since the map's type is known only at run time.
        GameObject Field(string name) => (GameObject)map.GetType().GetField(name).GetValue(map);
        Assert.Equal(stars, Shown(Field($"Estrella1L{level:00}"), Field($"Estrella2L{level:00}"), Field($"Estrella3L{level:00}")));
        if (Next[level] != null) Assert.Equal(opens, Field(Next[level]).activeSelf);
    }

    [Fact]
    public void Level7NeedsTheMapCounterOfOne()
    {
        // With 140 coins and no counter, ButtonL08 stays shut and no stars are recorded; with the
        // counter, 0 coins match no band, so all three stars stay, and still no button opens.
        PlayerPrefs.SetInt("SavedCoinsL07", 140);
        M03 map = Map<M03>();
        Run();
        Assert.False(map.ButtonL08.activeSelf);
        Assert.Equal(0, LevelManager.nivel07_estrellas);

        PlayerPrefs.SetInt("SavedCoinsL07", 0);
        PlayerPrefs.SetInt("SavedMapCounter", 1);
        map = Map<M03>();
        Run();
        Assert.Equal(3, Shown(map.Estrella1L07, map.Estrella2L07, map.Estrella3L07));
        Assert.False(map.ButtonL08.activeSelf);
    }
}

public class StartTests : Host
{
    [Fact]
    public void TheStartWalksFromTheStartMenuThroughMissionOneBackToTheMap()
    {
        // Program.Main's console output is captured; the finally block restores the real writer
        // even if Main throws, so later tests do not write into this buffer.
        var output = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            Program.Main();
        }
        finally
        {
            System.Console.SetOut(console);
        }
        string text = output.ToString();
        // The run starts on Menu01 with only mission 1 open and no stars, passes a spike in
        // Level01 whose x is matched loosely, and ends back on Menu01 with mission 2 open, one
        // star and 2 coins saved for level 1.
        Assert.Contains("[Menu01] open: ButtonL01; stars L01 0, L02 0, L03 0, L04 0", text);
        Assert.Matches(@"\[Level01\] Spike at x 1\.\d+: health 5, coins 1", text);
        Assert.EndsWith("[Menu01] open: ButtonL01, ButtonL02; stars L01 1, L02 0, L03 0, L04 0\n[Menu01] saved coins of level 1: 2\n", text);
    }
}
