/*
 * Drives three mini-game levels through whole play sessions: the Level03 runner, the Level11
 * shooter and the Level08 puzzle. Each level builder is registered with Engine.Scene, so every
 * SceneManager.LoadScene reruns it and reassigns the static fields. The tests read those fields to
 * reach the objects of the newest load. Play advances with Run, Tap and Touch. The asserts check
 * game state, UI text, PlayerPrefs saves, Time.timeScale and the scene name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MiniGameTests : Host
{
    /// <summary>
    /// These are static so that Level03, which reruns on each load, can point them at the new
    /// scene's objects; after the reload in the runner test they name the second instance.
    /// </summary>
    static GameController03 game;
    static PlayerControlerParallax runner;
    static GameObject destroyer;

    // Level03 as its scene holds it: the runner, the controller, the rock generator and its rock.
    static void Level03()
    {
        runner = Add<PlayerControlerParallax>("Player", "Player");
        runner.gameObject.AddComponent<Animator>();
        runner.gameObject.AddComponent<AudioSource>();
        // The rock template stays inactive, and FindGameObjectsWithTag returns only active
        // objects, so Rocks never counts the template itself.
        GameObject rock = Obj("Rock", "Rock", active: false);
        rock.AddComponent<Rigidbody2D>();
        rock.AddComponent<EnemyController03>();
        // The PointRock trigger hangs under the rock; touching it with the runner scores one
        // point.
        Obj("PointRock", "PointRock", rock, trigger: true);
        var generator = Add<RockGenerator>("RockGenerator");
        generator.rockPrefab = rock;
        // The generator stands at x = 10, the start from which the rock position is checked later.
        generator.transform.position = new Vector3(10f, 0f);
        game = Wire(Add<GameController03>("GameController"));
        game.button.SetActive(false);
        game.player = runner.gameObject;
        // The controller and the runner share this one generator object.
        game.rockGenerator = runner.rockGenerator = generator.gameObject;
        runner.game = game.gameObject;
        destroyer = Obj("DestroyerRock", "DestroyerRock", trigger: true);
    }

    static GameObject[] Rocks => GameObject.FindGameObjectsWithTag("Rock");

    static void Tap()
    {
        Input.Press("up");
        Run();
    }

    [Fact]
    public void RunnerScoresStopsAtEighteenEndsAtTwentyAndRestartsAfterADeath()
    {
        Engine.Scene("Level03", Level03);
        SceneManager.LoadScene("Level03");
        // Two frames let the scene start; the first tap then moves the game from idle to playing
        // and spawns one rock.
        Run(2);
        Tap();
        Assert.Equal(GameState.Playing, game.gameState);
        Assert.False(game.uiIdle.activeSelf);
        Assert.Equal("PlayerRun", runner.GetComponent<Animator>().state);
        Assert.Single(Rocks);
        Run(88);
        Assert.Equal(2, Rocks.Length);
        GameObject first = Rocks[0];
        // The expected x is 10 − 2 × 1.76 = 6.48, which is 3.52 left of the generator; the last
        // argument compares to two decimals.
        Assert.Equal(10f - 2f * 1.76f, first.transform.position.x, 2);
        // Both scrolling images have moved in uvRect.x, the platform further than the background.
        Assert.True(game.background.uvRect.x > 0f && game.platform.uvRect.x > game.background.uvRect.x);
        Touch(first, destroyer);
        Run();
        Assert.Single(Rocks);

        GameObject point = GameObject.FindGameObjectWithTag("PointRock");
        // Eighteen point triggers; after one frame the score, the saved coins and the record all
        // read 18.
        for (int i = 0; i < 18; i++) Touch(runner.gameObject, point);
        Run();
        Assert.Equal("18", game.pointsText.text);
        Assert.Equal(18, PlayerPrefs.GetInt("SavedCoinsL03"));
        Assert.Equal("BEST: 18", game.recordText.text);
        // After 250 more frames there is still only one rock, so none is added at 18 points, and
        // time runs at 1.25.
        Run(250);
        Assert.Single(Rocks);
        Assert.Equal(1.25f, Time.timeScale);

        // Points 19 and 20 end the run: rocks are cleared, time scale returns to 1 and the button
        // shows.
        Touch(runner.gameObject, point);
        Touch(runner.gameObject, point);
        Run();
        Assert.Empty(Rocks);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(game.button.activeSelf);

        // The reload reruns Level03, so game and runner now name new objects; the record kept in
        // PlayerPrefs carries over.
        SceneManager.LoadScene("Level03");
        Run(2);
        Tap();
        Run(100);
        Assert.Equal(2, Rocks.Length);
        // Touching a rock ends the game at once, before any frame runs.
        Touch(runner.gameObject, Rocks[0]);
        Assert.Equal(GameState.Ended, game.gameState);
        Assert.Equal("PlayerDie", runner.GetComponent<Animator>().state);
        Run(100);
        Assert.Empty(Rocks);
        // A tap while Ended changes nothing; only after the GameReady message does a tap bring the
        // game back to Idle.
        Tap();
        Assert.Equal(GameState.Ended, game.gameState);

        runner.SendMessage("GameReady");
        Tap();
        Run();
        Assert.Equal(GameState.Idle, game.gameState);
        // The best of 20 comes from the first session, before the reload.
        Assert.Equal("BEST: 20", game.recordText.text);
        game.EndLevel();
        Run();
        Assert.Equal("Level03End", Scene);
    }

    /// <summary>
    /// Like the Level03 fields, these are reassigned by Level11 on each load.
    /// </summary>
    static ShipMaster shipCount;
    static LivesMaster lives;
    static DamagedByCollision ship;

    // Level11 as its scene holds it: the counters, the player's ship and the enemy spawner.
    static void Level11()
    {
        shipCount = Wire(Add<ShipMaster>("ShipMaster"));
        lives = Wire(Add<LivesMaster>("LivesMaster"));
        ship = Add<DamagedByCollision>("PlayerShip", "PlayerShip");
        ship.health = 3;
        ship.gameObject.AddComponent<SpriteRenderer>();
        GameObject enemy = Obj("Enemy", "Enemy", active: false);
        enemy.AddComponent<DamagedByCollision>();
        enemy.AddComponent<FacesPlayer>();
        Add<EnemySpawner>("Spawner").enemyPrefab = enemy;
    }

    static GameObject[] Enemies => GameObject.FindGameObjectsWithTag("Enemy");

    [Fact]
    public void ShooterCountsShipsSavesThemAndEndsAtForty()
    {
        Engine.Scene("Level11", Level11);
        SceneManager.LoadScene("Level11");
        // After 53 frames exactly one enemy exists, 10 units from the origin.
        Run(53);
        Transform enemy = Assert.Single(Enemies).transform;
        Assert.Equal(10f, enemy.position.magnitude, 3);
        Run(110);
        Assert.Equal(2, Enemies.Length);
        // A dot product of 1 means the enemy's local up points straight at the origin, the
        // direction taken here as toward the ship.
        Vector3 facing = enemy.rotation * Vector3.up, toShip = -enemy.position.normalized;
        Assert.Equal(1f, facing.x * toShip.x + facing.y * toShip.y, 3);
        Assert.Equal("3", lives.pointsText.text);

        // One crash costs a life, counts one ship and saves it. The ship moves to layer 10; 25
        // frames later it is back on layer 0 with its renderer enabled.
        Touch(ship.gameObject, enemy.gameObject);
        Run(2);
        Assert.Equal(10, ship.gameObject.layer);
        Assert.Equal("2", lives.pointsText.text);
        Assert.Equal("1", shipCount.pointsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("SavedCoinsL11"));
        Run(25);
        Assert.Equal(0, ship.gameObject.layer);
        Assert.True(ship.GetComponent<SpriteRenderer>().enabled);

        // The last health lost in a crash: the ship and the enemy die in the same frame.
        ship.SendMessage("OnTriggerEnter2D");
        Touch(ship.gameObject, Add<DamagedByCollision>("Enemy", "Enemy").gameObject);
        Run(2);
        // The crash that kills the ship leaves the scene named Level11, with the ship count at
        // zero and three lives shown.
        Assert.Equal("Level11", Scene);
        Assert.Equal(0, ShipMaster.ships);
        Assert.Equal("3", lives.pointsText.text);

        // Forty enemies destroyed at once end the level: the scene becomes Level11End, 40 ships
        // are saved and the static count is zeroed.
        var fleet = new DamagedByCollision[40];
        for (int i = 0; i < 40; i++) fleet[i] = Add<DamagedByCollision>("Enemy", "Enemy");
        Run();
        foreach (DamagedByCollision e in fleet) e.SendMessage("OnTriggerEnter2D");
        Run(2);
        Assert.Equal("Level11End", Scene);
        Assert.Equal(0, ShipMaster.ships);
        Assert.Equal(40, PlayerPrefs.GetInt("SavedCoinsL11"));
        // A new M04 map then shows all three Level11 stars.
        M04 map = Wire(Add<M04>("M04"));
        Run();
        Assert.Equal(3, Shown(map.Estrella1L11, map.Estrella2L11, map.Estrella3L11));
    }

    static Level08Mecanics puzzle;

    static void Level08()
    {
        // Only the puzzle component is built; the lambda refreshes puzzle on every load, including
        // reloads.
        Engine.Scene("Level08", () => puzzle = Wire(Add<Level08Mecanics>("Level08")));
        SceneManager.LoadScene("Level08");
        Run(2);
    }

    static int Letters => Shown(puzzle.Letra01, puzzle.Letra02, puzzle.Letra03);

    [Fact]
    public void PuzzleLightsALetterPerRightGroupAndOpensWithAllThree()
    {
        Level08();
        // Before StartButton, the timer does not move over 100 frames and the intro panel stays
        // up.
        float frozen = puzzle.time;
        Run(100);
        Assert.Equal(frozen, puzzle.time);
        Assert.True(puzzle.panelIntro.activeSelf);
        puzzle.StartButton();
        Assert.False(puzzle.panelIntro.activeSelf);

        // Lever 1, lever 3 and the lower rhombus light two letters. Lock button 3 lights the third
        // and shows the open button.
        puzzle.Palanca01Mec();
        puzzle.Palanca03Mec();
        puzzle.RomboDownMec();
        Run();
        Assert.Equal(2, Letters);
        Assert.False(puzzle.buttonAbrir.activeSelf);
        puzzle.LockButton3();
        Run();
        Assert.Equal(3, Letters);
        Assert.True(puzzle.buttonAbrir.activeSelf);
        // The countdown text reads 10 at this point.
        Assert.Equal("10", puzzle.UIText.text);

        // Opening saves one coin for Level08 and loads Level08End.
        puzzle.OpenButton();
        Run();
        Assert.Equal(1, PlayerPrefs.GetInt("SavedCoinsL08"));
        Assert.Equal("Level08End", Scene);
    }

    [Fact]
    public void PuzzleGroupsNeedTheirExactStateVictoryStaysAndTheCountdownReloads()
    {
        Level08();
        puzzle.StartButton();
        puzzle.Palanca01Mec();
        puzzle.Palanca03Mec();
        puzzle.RomboDownMec();
        puzzle.LockButton3();
        Run();
        // Victory is 1 once all three letters are lit.
        Assert.Equal(1, puzzle.Victory);
        // These other control combinations light no letters, and Victory keeps its value.
        puzzle.Palanca02Mec();
        puzzle.RomboTopMec();
        puzzle.LockButton0();
        Run();
        Assert.Equal(0, Letters);
        puzzle.Palanca05Mec();
        puzzle.EscudoTopMec();
        puzzle.LockButton4();
        puzzle.Palanca04Mec();
        puzzle.EscudoDownMec();
        puzzle.LockButton7();
        Run();
        Assert.Equal(0, Letters);
        Assert.Equal(1, puzzle.Victory);

        Level08Mecanics first = puzzle;
        // After 545 more frames the countdown shows 0. Eight frames later Level08 has reloaded
        // with a new Level08Mecanics, the old one is destroyed, and time scale is 0.
        Run(545);
        Assert.Equal("0", puzzle.UIText.text);
        Run(8);
        Assert.Equal("Level08", Scene);
        Assert.True(!first && puzzle);
        Assert.Equal(0f, Time.timeScale);
    }
}
