/*
 * Drives each enemy, turret and missile script through frames and trigger messages, and checks
 * movement, attacks, shot velocities, deaths and coin payouts. Enemy builds the objects a level
 * would hold and stores the player, body and trigger children in fields that Stay, At and Watch
 * then use, so Enemy must run first in a test that uses them. The melee and ranged tests follow
 * one sequence: wake or chase, give up when the player leaves, fire once the attack timer passes,
 * then die and pay. Times come from Run's 0.02-second frames, so a speed of 3 moves 0.06 per
 * frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests : Host
{
    /// <summary>
    /// Set by Enemy. xUnit builds a new instance for each test case, so these start null every
    /// time, and watch stays null for enemies without a detector.
    /// </summary>
    GameObject player, body, zone, watch;

    static GameObject Prefab(string tag)
    {
        // Made inactive so that Shots, whose tag search skips inactive objects, never counts the
        // prefab itself, only the copies fired from it.
        GameObject prefab = Obj(tag, tag, active: false);
        // The Rigidbody2D is where the tests read each fired copy's velocity.
        prefab.AddComponent<Rigidbody2D>();
        return prefab;
    }

    static GameObject[] Shots(string tag) => GameObject.FindGameObjectsWithTag(tag);

    /// <summary>An enemy as a level holds it: a GameMaster, the player, and the enemy with its triggers as children.</summary>
    dynamic Enemy(Type type, Type attack, Type detector, float x)
    {
        // Wired so its UI fields exist; a death's payout is read back from the static
        // GameMaster.coins, which Host sets to 0.
        Wire(Add<GameMaster>("GameMaster", "GameMaster"));
        // Named and tagged as the player; Obj also gives it the Collider2D that Stay and Touch
        // send to the triggers.
        player = Obj("Aislinn", "Player");
        body = Obj(type.Name, "Enemy");
        body.transform.position = new Vector3(x, 0f);
        body.AddComponent<Animator>();
        // AddTo returns dynamic, so the field names set below bind at run time, and a misspelled
        // one fails only when the test runs.
        dynamic enemy = AddTo(body, type);
        // Health 100 lets one Damage(100) kill; wakeRange 2 decides the near and far cases in
        // Melee.
        enemy.maxHealth = 100;
        enemy.wakeRange = 2f;
        enemy.sound = new AudioClip { name = type.Name };
        // Both triggers are children of the body, so they move with it.
        AddTo(zone = Obj("Attack", parent: body, trigger: true), attack);
        if (detector != null) AddTo(watch = Obj("Detector", parent: body, trigger: true), detector);
        return enemy;
    }

    void Stay(GameObject trigger, int times, GameObject other = null)
    {
        // Each pass sends one stay message with the other side's collider; no frame runs between
        // the messages.
        for (int i = 0; i < times; i++) trigger.SendMessage("OnTriggerStay2D", (other ?? player).GetComponent<Collider2D>());
    }

    void At(float playerX, float playerY = 0f) => player.transform.position = new Vector3(playerX, playerY);

    // The detector's stay drives the enemy where there is one; the others watch the player each frame.
    void Watch()
    {
        if (watch != null) Stay(watch, 1);
        Run();
    }

    [Theory]
    [InlineData(typeof(CristianSoldier), typeof(AttackCristianSoldier), 5)]
    [InlineData(typeof(IrishEspadachin), typeof(AttackEspadachinIrish), 5)]
    [InlineData(typeof(Ninja), typeof(AttackNinja), 5)]
    [InlineData(typeof(Templar), typeof(AttackTemplar), 10)]
    [InlineData(typeof(IslamSoldier), typeof(AttackIslamSoldier), 5)]
    public void MeleeEnemiesWatchThePlayerRunAttackAndPay(Type type, Type attack, int coins) => Melee(type, attack, null, coins);

    [Theory]
    [InlineData(typeof(IceGigant), typeof(AttackIceGigant), typeof(DetectorIceGigant), 15)]
    [InlineData(typeof(Kyle), typeof(AttackKyle), typeof(DetectorKyle), 0)]
    [InlineData(typeof(Samurai), typeof(AttackSamurai), typeof(DetectorSamurai), 5)]
    [InlineData(typeof(Shaolin), typeof(AttackShaolin), typeof(DetectorShaolin), 5)]
    [InlineData(typeof(Skeleton_Warrior), typeof(AttackSkeletonWarrior), typeof(DetectorSkeletonWarrior), 5)]
    [InlineData(typeof(Viking), typeof(AttackViking), typeof(DetectorViking), 5)]
    [InlineData(typeof(VikingTocho), typeof(AttackVikingTocho), typeof(DetectorVikingTocho), 10)]
    public void MeleeEnemiesDrivenByDetectorsRunAttackAndPay(Type type, Type attack, Type detector, int coins) =>
        Melee(type, attack, detector, coins);

    void Melee(Type type, Type attack, Type detector, int coins)
    {
        // The body starts at x 4 and the player at the origin, 4 away, which is outside wakeRange
        // 2.
        dynamic enemy = Enemy(type, attack, detector, 4f);
        enemy.goAttack = 6f;
        enemy.attackInterval = 1f;
        enemy.swordSpeed = 5f;
        enemy.speed = 3f;
        enemy.swordhit = Prefab("Hit");
        enemy.HitPoint = body.transform;
        enemy.myBody = body;
        Run();
        if (watch != null)
        {
            // Something other than the player staying in the detector must leave the enemy where
            // it is.
            Stay(watch, 1, Obj("Rock"));
            Run();
            Assert.Equal(4f, body.transform.position.x);
        }
        float x = body.transform.position.x;
        Watch();
        // Speed 3 over one 0.02 s frame moves 0.06 toward the player at x 0, and a scale of -1
        // faces left.
        Assert.Equal(x - 0.06f, body.transform.position.x, 4);
        Assert.True(enemy.run);
        Assert.Equal(-1f, body.transform.localScale.x);
        // With the player at x 9 the enemy moves 0.06 back to the right, to x, and its scale flips
        // to 1.
        At(9f);
        Watch();
        Assert.Equal(x, body.transform.position.x, 4);
        Assert.Equal(1f, body.transform.localScale.x);

        // One unit away, inside wakeRange 2, it stops running and attacks; ten away it sleeps and
        // does not move.
        At(x - 1f);
        Watch();
        Assert.True(enemy.awake && enemy.attack && !enemy.run);
        At(x - 10f);
        Watch();
        Assert.False(enemy.awake || enemy.run);
        Assert.Equal(x, body.transform.position.x, 4);

        // The player is at offset (-3, 4) from the enemy, length 5, so swordSpeed 5 gives the
        // velocity (-3, 4) asserted below.
        At(x - 3f, 4f);
        // 49 stays from the player are not enough, and the rock's 5 must not count toward
        // attackInterval 1; 2 more player stays fire exactly one hit.
        Stay(zone, 49);
        Stay(zone, 5, Obj("Rock"));
        Assert.Empty(Shots("Hit"));
        Stay(zone, 2);
        Vector2 velocity = Assert.Single(Shots("Hit")).GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(-3f, velocity.x, 4);
        Assert.Equal(4f, velocity.y, 4);

        // Damage equal to maxHealth kills; after a frame the body is destroyed, which its bool
        // conversion reports as false.
        enemy.Damage(100);
        Run();
        Assert.False(body);
        // Only this death's coins are counted: Kyle pays none and sets KyleDead to 1 instead.
        Assert.Equal(coins, GameMaster.coins);
        Assert.Equal(type == typeof(Kyle) ? 1 : 0, LevelManager.KyleDead);
    }

    [Theory]
    [InlineData(typeof(CristianCrossbow), typeof(AttackCristianCrossbow))]
    [InlineData(typeof(IrishJaveliner), typeof(AttackJaveliner))]
    [InlineData(typeof(IslamArcher), typeof(AttackArcherIslam))]
    [InlineData(typeof(NinjaShuriken), typeof(AttackNinjaShuriken))]
    [InlineData(typeof(SamuraiBallesta), typeof(AttackSamuraiBallesta))]
    [InlineData(typeof(SkeletonArcher), typeof(AttackSkeletonArcher))]
    [InlineData(typeof(VikingAxes), typeof(AttackVikingAxes))]
    public void RangedEnemiesWakeByDistanceShootAtTheTargetAndPay(Type type, Type attack)
    {
        // Enemy at x 3 and player at 0 are within wakeRange 5, so two frames wake it, though it
        // has not shot yet.
        dynamic enemy = Enemy(type, attack, null, 3f);
        enemy.wakeRange = 5f;
        enemy.shootInterval = 0.5f;
        enemy.arrowSpeed = 10f;
        enemy.arrow = Prefab("Arrow");
        enemy.shotPoint = body.transform;
        enemy.target = player.transform;
        Run(2);
        Assert.True(enemy.awake);
        Assert.False(enemy.shot);
        body.transform.position = new Vector3(-3f, 0f);
        Run();
        Assert.True(enemy.shot);
        // Thirteen away, past wakeRange 5, it sleeps.
        At(10f);
        Run();
        Assert.False(enemy.awake);

        At(0f);
        // From the body at (3, 4) to the player at the origin is (-3, -4), length 5; scaled to
        // arrowSpeed 10 that is (-6, -8).
        body.transform.position = new Vector3(3f, 4f);
        // Rock stays must not count; 24 player stays fall short of shootInterval 0.5, 2 more fire,
        // and 3 more are too few for a second arrow.
        Stay(zone, 5, Obj("Rock"));
        Stay(zone, 24);
        Assert.Empty(Shots("Arrow"));
        Stay(zone, 2);
        Stay(zone, 3);
        Vector2 velocity = Assert.Single(Shots("Arrow")).GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(-6f, velocity.x, 4);
        Assert.Equal(-8f, velocity.y, 4);

        enemy.Damage(100);
        Run();
        Assert.False(body);
        Assert.Equal(5, GameMaster.coins);
    }

    [Fact]
    public void TurretsShootOnTheirTimersAndBoxesBreak()
    {
        // Turrets stay at the origin, so the target is 5 away and arrowSpeed 10 scales the offset
        // to (-6, -8).
        GameObject target = Obj("Aislinn", "Player");
        target.transform.position = new Vector3(-3f, -4f);
        // Ballesta and Catapult get the same settings and are found later by the names Obj gave
        // them.
        foreach (Type type in new[] { typeof(Ballesta), typeof(Catapult) })
        {
            dynamic turret = AddTo(Obj(type.Name), type);
            turret.maxHealth = 10;
            turret.shootInterval = 1f;
            turret.arrowSpeed = 10f;
            turret.target = target.transform;
            turret.arrow = Prefab(type.Name + "Shot");
            turret.shotPoint = turret.transform;
        }
        var trebol = Add<CañonTrebol>("Cañon");
        trebol.arrowSpeed = 50f;
        trebol.target = target.transform;
        trebol.arrow = Prefab("Trebol");
        trebol.shotPoint = trebol.transform;
        var box = Add<CajaMapa>("Caja");
        box.maxHealth = 50;
        // 49 frames are 0.98 s, short of shootInterval 1; two more frames pass it.
        Run(49);
        Assert.Empty(Shots("BallestaShot"));
        Run(2);
        foreach (string shot in new[] { "BallestaShot", "CatapultShot" })
            Assert.Equal(new Vector2(-6f, -8f).ToString(), Assert.Single(Shots(shot)).GetComponent<Rigidbody2D>().velocity.ToString());
        // Waits up to 1600 frames (32 s) for the first Trebol shot, whose expected velocity is the
        // offset (-3, -4) itself, not one scaled to arrowSpeed 50.
        for (int i = 0; i < 1600 && Shots("Trebol").Length == 0; i++) Run();
        Assert.Equal(new Vector2(-3f, -4f).ToString(), Shots("Trebol")[0].GetComponent<Rigidbody2D>().velocity.ToString());

        // Damage 10 equals each turret's maxHealth; the box survives 49 of its 50 and goes at the
        // 50th.
        GameObject.Find("Ballesta").SendMessage("Damage", 10);
        GameObject.Find("Catapult").SendMessage("Damage", 10);
        box.Damage(49);
        Run();
        Assert.True(box);
        box.Damage(1);
        Run();
        Assert.False(box);
        Assert.Null(GameObject.Find("Ballesta"));
        Assert.Null(GameObject.Find("Catapult"));
        // The total from both turrets and the box together.
        Assert.Equal(10, GameMaster.coins);
    }

    [Fact]
    public void KylesHealthShowsItsPortalAtZeroOrBelowAndThePortalEndsTheLevel()
    {
        Enemy(typeof(Kyle), typeof(AttackKyle), typeof(DetectorKyle), 4f);
        KyleMaster master = Wire(Add<KyleMaster>("KyleMaster"));
        master.portal.SetActive(false);
        master.portal.AddComponent<PortalEnd>();
        body.tag = "Kyle";
        // The player's attack trigger; Touch sends OnTriggerEnter2D both ways between it and the
        // body.
        GameObject hit = Obj("AttackTrigger", parent: player, trigger: true);
        hit.AddComponent<attackTriggerAislinn>();
        Run(2);
        Assert.Equal("100", master.liveText.text);
        Touch(hit, body);
        Run(2);
        // A plain hit takes 50 of 100, which is not enough to show the portal.
        Assert.Equal("50", master.liveText.text);
        Assert.False(master.portal.activeSelf);
        // With the orb a hit takes 100: the health goes below 0 and still shows the portal.
        LevelManager.kyleOrbe = 1;
        Touch(hit, body);
        Run(2);
        Assert.Equal("-50", master.liveText.text);
        Assert.True(master.portal.activeSelf);
        Assert.False(body);

        // An enemy on the portal saves nothing; only the player sets SavedKyleDead and loads
        // Level12Portal.
        Touch(Obj("Enemy", "Enemy"), master.portal);
        Run();
        Assert.Equal(0, PlayerPrefs.GetInt("SavedKyleDead"));
        Touch(player, master.portal);
        Run();
        Assert.Equal(1, PlayerPrefs.GetInt("SavedKyleDead"));
        Assert.Equal("Level12Portal", Scene);
    }

    [Theory]
    [InlineData(typeof(Sword), "Player", true, false)]
    [InlineData(typeof(Sword), "Ground", false, true)]
    [InlineData(typeof(HighSword), "Player", true, false)]
    [InlineData(typeof(HighSword), "Untagged", false, true)]
    [InlineData(typeof(Javelin), "Player", true, false)]
    [InlineData(typeof(Javelin), "Untagged", false, true)]
    [InlineData(typeof(Virote), "Untagged", false, false)]
    [InlineData(typeof(Virote), "Untagged", true, false)]
    [InlineData(typeof(Virote), "Virote", true, true)]
    [InlineData(typeof(RockCatapult), "Untagged", false, false)]
    [InlineData(typeof(RockCatapult), "Ground", false, true)]
    [InlineData(typeof(RockCatapult), "Ground", true, false)]
    [InlineData(typeof(RockCatapult), "RockCatapult", true, true)]
    [InlineData(typeof(Trebol), "Trebol", false, false)]
    [InlineData(typeof(Trebol), "Trebol", true, true)]
    public void MissilesIgnoreOrEndOnWhatTheyMeet(Type missile, string tag, bool trigger, bool destroyed)
    {
        // Each case sets the other side's tag and whether it is a trigger; destroyed says whether
        // the missile is gone after one frame, read as !shot because a destroyed object converts
        // to false.
        GameObject shot = Obj(missile.Name, trigger: true);
        AddTo(shot, missile);
        Touch(shot, Obj("Other", tag, trigger: trigger));
        Run();
        Assert.Equal(destroyed, !shot);
    }
}
