/*
 * Exercises the player character Aislinn and the objects around it: movement from the Horizontal
 * axis and on-screen buttons, jumps from the ground and in the air, and health with hearts and the
 * HUD. It also covers the sword attack and its trigger, pickups, and the heat gauge. Each test
 * builds objects with Player, Add and Obj, advances frames with Run, and sends contacts with Touch
 * or SendMessage. Many expected values are a per-frame amount times 0.02, the time these tests
 * take for one frame; for example, 205 × 0.02 = 4.1 is the upward speed one jump leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : Host
{
    /// <summary>
    /// Facing is read from the sign of localScale.x: 1 is right and -1 is left.
    /// </summary>
    static float Facing(Aislinn p) => p.transform.localScale.x;
    static Vector2 Velocity(Aislinn p) => p.GetComponent<Rigidbody2D>().velocity;

    [Fact]
    public void KeyboardSetsClampedSpeedAndFacingAndHeldButtonsPush()
    {
        Aislinn player = Player();
        Run();
        // A full axis either way gives a speed of exactly 3, and the sign of the axis sets facing.
        Input.SetAxis("Horizontal", -1f);
        Run();
        Assert.Equal(-3f, Velocity(player).x);
        Assert.Equal(-1f, Facing(player));
        Input.SetAxis("Horizontal", 1f);
        Run();
        Assert.Equal(3f, Velocity(player).x);
        Assert.Equal(1f, Facing(player));

        Input.SetAxis("Horizontal", 0f);
        // StartMoving drives the same clamped speed without the axis.
        player.StartMoving(-1f);
        Run();
        Assert.Equal(-3f, Velocity(player).x);
        player.StartMoving(0f);
        // MoveLeft and MoveRight mark the on-screen buttons as held; while both are held the
        // player keeps facing left.
        player.MoveLeft();
        Run(3);
        float x = player.transform.position.x;
        Assert.Equal(-1f, Facing(player));
        Assert.True(Velocity(player).x < 0f);
        player.MoveRight();
        Run(3);
        // Three frames with both buttons held leave the player 2.4 × 0.02 = 0.048 further left,
        // one frame's travel at 2.4.
        Assert.Equal(x - 2.4f * 0.02f, player.transform.position.x, 4);
        Assert.Equal(-1f, Facing(player));
        // Releasing left leaves right held, so the player turns and moves right. Releasing right
        // as well brings the horizontal speed to 0.
        player.UpLeft();
        Run(3);
        Assert.Equal(1f, Facing(player));
        Assert.True(Velocity(player).x > 0f);
        player.UpRight();
        Run(2);
        Assert.Equal(0f, Velocity(player).x);
    }

    [Fact]
    public void SmallAxisMovesBelowTheClampWithoutTurning()
    {
        Aislinn player = Player();
        Run();
        Input.SetAxis("Horizontal", -0.05f);
        Run();
        // An axis of -0.05 gives -2.5, under the clamp of 3, while facing stays 1.
        Assert.Equal(-2.5f, Velocity(player).x, 4);
        Assert.Equal(1f, Facing(player));
    }

    /// <summary>
    /// Grounds the player by sending its groundCheck child a trigger entry from a new Ground
    /// object's collider.
    /// </summary>
    static void Land(Aislinn player) => player.transform.GetComponentInChildren<groundCheck>().SendMessage("OnTriggerEnter2D", Obj("Ground").GetComponent<Collider2D>());

    [Fact]
    public void JumpKeyJumpsFromTheGroundAndOnceInTheAir()
    {
        Aislinn player = Player();
        // The stand-in has no gravity: the body is given a falling speed before each air jump.
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Vector2 falling = new Vector2(0f, -3f);
        Run();
        Land(player);
        Assert.True(player.grounded);
        Input.Press("Jump");
        Run(2);
        // A ground jump leaves 205 × 0.02 = 4.1 upward and clears grounded.
        Assert.Equal(205f * 0.02f, Velocity(player).y, 3);
        Assert.False(player.grounded);
        body.velocity = falling;
        Input.Press("Jump");
        Run(2);
        // The one air jump is stronger: 205 × 1.25 × 0.02 = 5.125.
        Assert.Equal(205f * 1.25f * 0.02f, Velocity(player).y, 3);
        body.velocity = falling;
        Input.Press("Jump");
        Run(2);
        // A second air jump is refused, so the falling speed of -3 stays.
        Assert.Equal(falling.y, Velocity(player).y, 3);

        // Landing gives no new air jump: only a jump from the ground does, so walking off an edge has none.
        Land(player);
        // Leaving a collider named Edge clears grounded without a jump.
        player.transform.GetComponentInChildren<groundCheck>().SendMessage("OnTriggerExit2D", Obj("Edge").GetComponent<Collider2D>());
        Assert.False(player.grounded);
        body.velocity = falling;
        Input.Press("Jump");
        Run(2);
        Assert.Equal(falling.y, Velocity(player).y, 3);
    }

    [Fact]
    public void OnScreenJumpAllowsNAlloJumpAirJumps()
    {
        Aislinn player = Player();
        Run();
        Land(player);
        // From the ground the on-screen Jump gives 4.1. With the default allowance one air jump
        // gives 4.1 again and sets dJumpCount to 1, and a third press leaves the speed as it was.
        player.Jump();
        Run();
        Assert.Equal(205f * 0.02f, Velocity(player).y, 3);
        player.Jump();
        Run();
        Assert.Equal(205f * 0.02f, Velocity(player).y, 3);
        Assert.Equal(1, player.dJumpCount);
        player.Jump();
        Run();
        Assert.Equal(205f * 0.02f, Velocity(player).y, 3);

        // With nAlloJump at 0, the two presses after landing add up to 2 × 4.1 = 8.2, and
        // dJumpCount stays 0.
        player.nAlloJump = 0;
        Land(player);
        player.Jump();
        Run();
        player.Jump();
        Run();
        Assert.Equal(205f * 0.02f * 2f, Velocity(player).y, 3);
        Assert.Equal(0, player.dJumpCount);
    }

    static Aislinn level;

    [Fact]
    public void DamageAndHeartsChangeHealthTheHudShowsItAndDeathReloads()
    {
        // The Level05 builder makes a player and a HUD with seven sprites named hearts 0 to hearts
        // 6; the HUD shows the sprite whose number equals curHealth.
        Engine.Scene("Level05", () =>
        {
            level = Player();
            HUD hud = Wire(Add<HUD>("HUD"));
            hud.HeartSprites = new Sprite[7];
            for (int i = 0; i < 7; i++) hud.HeartSprites[i] = new Sprite { name = "hearts " + i };
        });
        SceneManager.LoadScene("Level05");
        Run(2);
        Aislinn player = level;
        Image hearts = GameObject.Find("HeartUI").GetComponent<Image>();
        GameObject heart = Obj("Heart", "Heart", trigger: true);
        heart.AddComponent<Heart>();
        // A heart raises curHealth to 6 and is destroyed.
        Touch(player.gameObject, heart);
        Run();
        Assert.Equal(6, player.curHealth);
        Assert.False(heart);

        player.Damage(2);
        Run();
        Assert.Equal("hearts 4", hearts.sprite.name);
        // This heart carries only the Heart tag, with no Heart component, yet it still adds one: 4
        // + 1 = 5.
        heart = Obj("Heart", "Heart", trigger: true);
        Touch(player.gameObject, heart);
        Run();
        Assert.Equal(5, player.curHealth);
        Assert.Equal("hearts 5", hearts.sprite.name);

        GameMaster.coins = 9;
        MapMaster.map = 1;
        // The lethal hit clears the coin and map counters in that frame. On the next frame the
        // scene reloads, the old player is destroyed, and the new one starts at 6.
        player.Damage(5);
        Run();
        Assert.Equal(0, GameMaster.coins);
        Assert.Equal(0, MapMaster.map);
        Run();
        Assert.False(player);
        Assert.Equal(6, level.curHealth);
        Assert.Equal("Level05", Scene);
    }

    /// <summary>
    /// Builds a player whose AislinnAttack uses a trigger child carrying attackTriggerAislinn;
    /// withSound set to false leaves the clip null.
    /// </summary>
    static (Aislinn, AislinnAttack, attackTriggerAislinn) Fighter(bool withSound = true)
    {
        Aislinn player = Player();
        GameObject trigger = Obj("AttackTrigger", parent: player.gameObject, trigger: true);
        var attack = player.gameObject.AddComponent<AislinnAttack>();
        attack.AttackTrigger = trigger.GetComponent<Collider2D>();
        attack.sound = withSound ? new AudioClip { name = "sword" } : null;
        return (player, attack, trigger.AddComponent<attackTriggerAislinn>());
    }

    /// <summary>
    /// Makes a CajaMapa target at 200 health with the given tag; trigger turns its own collider
    /// into a trigger.
    /// </summary>
    static CajaMapa Target(string tag, bool trigger = false)
    {
        var target = Add<CajaMapa>("Target", tag);
        target.GetComponent<Collider2D>().isTrigger = trigger;
        target.maxHealth = 200;
        return target;
    }

    [Fact]
    public void AttackOpensTheTriggerForAThirdOfASecondAndHitsEnemies()
    {
        (Aislinn player, AislinnAttack attack, attackTriggerAislinn hit) = Fighter();
        CajaMapa enemy = Target("Enemy");
        Run();
        Assert.False(attack.AttackTrigger.enabled);
        // Go opens the trigger and sets Attacking; a hit on an Enemy takes 50, from 200 to 150.
        attack.Go();
        Run();
        Assert.True(attack.AttackTrigger.enabled);
        Assert.True(player.GetComponent<Animator>().GetBool("Attacking"));
        Touch(hit.gameObject, enemy.gameObject);
        Assert.Equal(150, enemy.curHealth);
        // The trigger is open for 16 frames, which is 0.32 s. It closes on the 17th, at 0.34 s,
        // the first frame past a third of a second, and it stays closed afterwards.
        Run(15);
        Assert.True(attack.AttackTrigger.enabled);
        Run();
        Assert.False(attack.AttackTrigger.enabled);
        Assert.False(player.GetComponent<Animator>().GetBool("Attacking"));
        Run();
        Assert.False(attack.AttackTrigger.enabled);
    }

    [Fact]
    public void AttackWithoutASoundClipNeverStarts()
    {
        (Aislinn _, AislinnAttack attack, attackTriggerAislinn _) = Fighter(withSound: false);
        Run();
        // Without a sound clip, Go never opens the trigger.
        attack.Go();
        Run(3);
        Assert.False(attack.AttackTrigger.enabled);
    }

    [Fact]
    public void AttackTriggerDamagesByTagTorchAndOrb()
    {
        (Aislinn _, AislinnAttack _, attackTriggerAislinn hit) = Fighter();
        // At first only Kyle is hurt. An Enemy with a trigger collider, an IceGigant and an
        // untagged wall all stay at 200.
        CajaMapa shield = Target("Enemy", trigger: true), giant = Target("IceGigant"), kyle = Target("Kyle"), wall = Target("Untagged");
        Run();
        foreach (CajaMapa t in new[] { shield, giant, kyle, wall }) Touch(hit.gameObject, t.gameObject);
        Assert.Equal(new[] { 200, 200, 150, 200 }, new[] { shield.curHealth, giant.curHealth, kyle.curHealth, wall.curHealth });

        // With torchCounter at 1 the giant takes 50; with kyleOrbe at 1 Kyle takes 100, from 150
        // to 50.
        LevelManager.torchCounter = 1;
        LevelManager.kyleOrbe = 1;
        Touch(hit.gameObject, giant.gameObject);
        Touch(hit.gameObject, kyle.gameObject);
        Assert.Equal(150, giant.curHealth);
        Assert.Equal(50, kyle.curHealth);
    }

    [Fact]
    public void PickupsCountOnlyForThePlayer()
    {
        Aislinn player = Player();
        GameMaster coins = Wire(Add<GameMaster>("GameMaster"));
        MapMaster maps = Wire(Add<MapMaster>("MapMaster"));
        var coin = Add<Coin>("Coin");
        var caldero = Add<Caldero>("Caldero");
        var orbe = Add<Orbe>("Orbe");
        var mapa = Add<ActivaMapa>("Mapa");
        // Each pickup's field points at its own object, which is destroyed once collected.
        coin.coin = coin.gameObject;
        caldero.caldero = caldero.gameObject;
        orbe.orbe = orbe.gameObject;
        mapa.mapaOb = mapa.gameObject;
        GameObject[] pickups = { coin.gameObject, caldero.gameObject, orbe.gameObject, mapa.gameObject };
        Run();
        // Touched by an Enemy-tagged object, no pickup counts or disappears.
        foreach (GameObject pickup in pickups) Touch(Obj("Enemy", "Enemy"), pickup);
        Run();
        Assert.Equal("0", coins.pointsText.text);
        Assert.Equal(0, LevelManager.kyleOrbe);

        // The player collects all four: coins read 31, the map text and mapCounter read 1,
        // kyleOrbe is 1, and every pickup is destroyed.
        foreach (GameObject pickup in pickups) Touch(player.gameObject, pickup);
        Run();
        Assert.Equal("31", coins.pointsText.text);
        Assert.Equal("1", maps.mapText.text);
        Assert.Equal(1, LevelManager.mapCounter);
        Assert.Equal(1, LevelManager.kyleOrbe);
        Assert.All(pickups, p => Assert.False(p));
    }

    static GameObject Pickup(string tag) => Obj(tag, tag, trigger: true);

    [Fact]
    public void HeatGaugeRisesFallsAndBurnsWhenFull()
    {
        Aislinn player = Player();
        player.maxHealth = 12;
        Termometro gauge = Add<Termometro>("Termometro");
        gauge.barra = Add<Image>("Barra");
        Run();
        // Fuente on an empty gauge keeps it at 0; each Calor adds 0.025 to the bar's y scale.
        Touch(player.gameObject, Pickup("Fuente"));
        Assert.Equal(0f, gauge.barra.transform.localScale.y);
        Touch(player.gameObject, Pickup("Calor"));
        Assert.Equal(0.025f, gauge.barra.transform.localScale.y, 5);
        // With 41 heat pickups the gauge would reach 1.025; the scale stops at 1.
        for (int i = 0; i < 40; i++) Touch(player.gameObject, Pickup("Calor"));
        Assert.Equal(1f, gauge.barra.transform.localScale.y);
        // With the gauge full, health reads 6 after one frame and 0 after the next, and the Calor
        // objects are gone.
        Run();
        Assert.Equal(6, player.curHealth);
        Run();
        Assert.Equal(0, player.curHealth);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Calor"));

        // From full, one Fuente takes off 0.4, leaving 0.6; two more would reach -0.2, which is
        // held at 0.
        Touch(player.gameObject, Pickup("Fuente"));
        Assert.Equal(0.6f, gauge.barra.transform.localScale.y, 5);
        Touch(player.gameObject, Pickup("Fuente"));
        Touch(player.gameObject, Pickup("Fuente"));
        Assert.Equal(0f, gauge.barra.transform.localScale.y);
    }
}
