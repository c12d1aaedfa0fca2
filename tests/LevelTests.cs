/*
 * Checks level objects against the player: coin pickups, the finish that saves coins and loads the
 * next scene after a delay, the torch countdown, and hazards and missiles that hurt. Objects come
 * from Host's helpers and time passes in 0.02-second frames, so a delay of n seconds takes 50n
 * frames. A touch from an object tagged Enemy comes first in several tests, so only the player
 * sets each object off.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Host
{
    static Coin Coin()
    {
        var coin = Add<Coin>("Coin");
        // The script's coin field is pointed at its own object, as the scene would set it.
        coin.coin = coin.gameObject;
        return coin;
    }

    static Meta Finish(string victory, int seconds)
    {
        var meta = Add<Meta>("Meta");
        meta.victory = victory;
        meta.seconds = seconds;
        return meta;
    }

    [Fact]
    public void ReachingTheFinishSavesTheCoinsAndLoadsTheNextSceneAfterTheDelay()
    {
        Aislinn player = Player();
        GameMaster master = Wire(Add<GameMaster>("GameMaster"));
        Coin first = Coin(), second = Coin();
        Meta finish = Finish("Victory_01", 2);
        Run();
        Touch(player.gameObject, first.gameObject);
        Touch(player.gameObject, second.gameObject);
        Touch(Obj("Enemy", "Enemy"), finish.gameObject);
        Run();
        Assert.Equal("2", master.pointsText.text);

        Touch(player.gameObject, finish.gameObject);
        // A delay of 2 s is 100 frames: after 99 (1.98 s) nothing is saved and no scene is loaded,
        // which shows as an empty name; the 100th saves 2, clears the coins and loads Menu01.
        Run(99);
        Assert.Equal(0, PlayerPrefs.GetInt("SavedCoinsL01"));
        Assert.Equal("", Scene);
        Run();
        Assert.Equal(2, PlayerPrefs.GetInt("SavedCoinsL01"));
        Assert.Equal(0, GameMaster.coins);
        Assert.Equal("Menu01", Scene);
    }

    [Theory]
    [InlineData("Victory_02", "SavedCoinsL02", "Menu01")]
    [InlineData("Victory_04", "SavedCoinsL04", "Level04Prev")]
    [InlineData("Victory_05", "SavedCoinsL05", "Menu02")]
    [InlineData("Victory_06", "SavedCoinsL06", "Level06End")]
    [InlineData("Victory_07", "SavedCoinsL07", "Menu03")]
    [InlineData("Victory_09", "SavedCoinsL09", "Level09End")]
    [InlineData("Victory_10", "SavedCoinsL10", "Menu04")]
    [InlineData("Victory_12", "SavedCoinsL12", "Level13")]
    public void EachVictorySavesItsLevelAndLoadsItsScene(string victory, string key, string scene)
    {
        Aislinn player = Player();
        Meta finish = Finish(victory, 1);
        Run();
        GameMaster.coins = 7;
        MapMaster.map = 1;
        Touch(player.gameObject, finish.gameObject);
        // 51 frames pass the 1-second delay, which takes 50.
        Run(51);
        Assert.Equal(7, PlayerPrefs.GetInt(key));
        Assert.Equal(0, GameMaster.coins);
        Assert.Equal(scene, Scene);
        // Only Victory_07 writes SavedMapCounter and clears MapMaster.map; the others leave map at
        // the 1 set above.
        Assert.Equal(victory == "Victory_07" ? 1 : 0, PlayerPrefs.GetInt("SavedMapCounter"));
        Assert.Equal(victory == "Victory_07" ? 0 : 1, MapMaster.map);
    }

    [Fact]
    public void TorchCountsDownElevenSecondsThenGoesOut()
    {
        Aislinn player = Player();
        Torch torch = Wire(Add<Torch>("Torch"));
        Run();
        Assert.False(torch.BarraTorch.activeSelf);
        Touch(Obj("Enemy", "Enemy"), torch.gameObject);
        Run();
        Assert.Equal(0, LevelManager.torchCounter);

        // Counting from this touch, 1 + 250 + 244 = 495 frames (9.9 s) show 1, so the second touch
        // at 5 s does not restart the count; 10 more frames (10.1 s) put it out, and time is 11.
        Touch(player.gameObject, torch.gameObject);
        Run();
        Assert.True(torch.BarraTorch.activeSelf);
        Assert.Equal("10", torch.UIText.text);
        Assert.Equal(10, TorchMaster.torch);
        Run(250);
        Touch(player.gameObject, torch.gameObject);
        Run(244);
        Assert.Equal("1", torch.UIText.text);
        Assert.Equal(1, LevelManager.torchCounter);
        Run(10);
        Assert.False(torch.BarraTorch.activeSelf);
        Assert.Equal(0, LevelManager.torchCounter);
        Assert.Equal(11f, torch.time);
    }

    [Fact]
    public void HazardsHurtThePlayerAndWaterRisesAndFalls()
    {
        Aislinn player = Player();
        player.maxHealth = 20;
        var water = Add<Water>("Water");
        water.speed = 1f;
        // The water moves between 0 and 0.5 at speed 1, 0.02 per frame, so the sampled ends may
        // overshoot by up to 0.03.
        water.pos1 = 0.5f;
        water.pos2 = 0f;
        GameObject spike = Add<Spike>("Spike").gameObject;
        Run();
        Touch(Obj("Enemy", "Enemy"), spike);
        Touch(Obj("Enemy", "Enemy"), water.gameObject);
        Assert.Equal(20, player.curHealth);

        Touch(player.gameObject, spike);
        Touch(player.gameObject, water.gameObject);
        // Spike and water together take 7 of 20.
        Assert.Equal(13, player.curHealth);
        foreach (System.Type missile in new[] { typeof(Sword), typeof(HighSword), typeof(Javelin), typeof(Virote), typeof(RockCatapult) })
        {
            GameObject shot = Obj(missile.Name, trigger: true);
            AddTo(shot, missile);
            Touch(player.gameObject, shot);
            Run();
            Assert.False(shot);
        }
        // Each missile is destroyed on the player; together the five take 7 more, down to 6.
        Assert.Equal(6, player.curHealth);

        float top = 0f, bottom = 1f;
        // Samples before each frame; 60 frames are 1.2 s, long enough to reach both ends.
        for (int i = 0; i < 60; i++, Run())
        {
            top = System.Math.Max(top, water.transform.position.y);
            bottom = System.Math.Min(bottom, water.transform.position.y);
        }
        Assert.InRange(top, 0.5f, 0.53f);
        Assert.InRange(bottom, -0.03f, 0f);
    }
}
