using UnityEngine;
using Xunit;

public class LevelTests : Host
{
    static Coin Coin()
    {
        var coin = Add<Coin>("Coin");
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
        Run(51);
        Assert.Equal(7, PlayerPrefs.GetInt(key));
        Assert.Equal(0, GameMaster.coins);
        Assert.Equal(scene, Scene);
        Assert.Equal(victory == "Victory_07" ? 1 : 0, PlayerPrefs.GetInt("SavedMapCounter"));
        Assert.Equal(victory == "Victory_07" ? 0 : 1, MapMaster.map);
    }
}
