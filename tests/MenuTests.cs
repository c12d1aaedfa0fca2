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
        Assert.Equal(0, Shown(menu.Text, menu.ButtonY, menu.ButtonN));

        menu.NewGame();
        Assert.Equal(3, Shown(menu.Text, menu.ButtonY, menu.ButtonN));
        Assert.Equal(0, Shown(menu.ButtonNG, menu.ButtonLG, menu.ButtonQG));

        PlayerPrefs.SetInt("SavedCoinsL01", 12);
        menu.No();
        Assert.Equal(0, Shown(menu.Text, menu.ButtonY, menu.ButtonN));
        Assert.Equal(3, Shown(menu.ButtonNG, menu.ButtonLG, menu.ButtonQG));
        Assert.Equal(12, PlayerPrefs.GetInt("SavedCoinsL01"));

        bool quit = false;
        Application.quitting += () => quit = true;
        menu.QuitGame();
        Assert.True(quit);

        menu.Yes();
        Run();
        Assert.Equal("IntroBegin", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("SavedCoinsL01"));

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
        Assert.True(map.ButtonL02.activeSelf && map.ButtonL03.activeSelf && map.ButtonNM.activeSelf);
        Assert.False(map.ButtonL04.activeSelf);

        var clicks = new (Action<M01>, string)[] { (m => m.Mission01(), "Level01"), (m => m.Mission02(), "Level02"),
            (m => m.Mission03(), "Level03Prev"), (m => m.Mission04(), "Level04"), (m => m.GoMenu2(), "Menu02") };
        foreach ((Action<M01> click, string scene) in clicks)
        {
            map = Map1();
            Run();
            click(map);
            Run();
            Assert.Equal(scene, Scene);
        }
        bool quit = false;
        Application.quitting += () => quit = true;
        map = Map1();
        Run();
        map.Exit();
        Assert.True(quit);
    }
}

public class StartTests : Host
{
    [Fact]
    public void TheStartWalksFromTheStartMenuThroughMissionOneBackToTheMap()
    {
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
        Assert.Contains("[Menu01] open: ButtonL01; stars L01 0, L02 0, L03 0, L04 0", text);
        Assert.Matches(@"\[Level01\] Spike at x 1\.\d+: health 5, coins 1", text);
        Assert.EndsWith("[Menu01] open: ButtonL01, ButtonL02; stars L01 1, L02 0, L03 0, L04 0\n[Menu01] saved coins of level 1: 2\n", text);
    }
}
