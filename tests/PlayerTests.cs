/*
 * Checks the player scripts: the running PlatformController's speed, auto-run, boost and fuel, the
 * coptor ship's climb, thrust and attack cooldowns, and the cameraWithYoffset follower. Runner and
 * Ship wire the scripts onto Scene's player object with Engine.Wire; tests call public methods or
 * move the CharacterController directly, step time and read positions, angles and timers.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
    static PlatformController Runner()
    {
        return Engine.Wire(Player().AddComponent<PlatformController>());
    }

    [Fact]
    public void PlayerRunsAtItsPowerUpSpeedStopsOnDeathAndTeleports()
    {
        PlatformController run = Runner();
        Engine.Step(1f / 60);
        Assert.Equal(new Vector3(0, -20, 0), Physics.gravity);
        // After speed1, one second covers about 8 units on x, so one 1/60 s frame covers about
        // 0.13.
        run.speed1();
        Engine.Run(1f);
        Assert.InRange(run.transform.position.x, 7.8f, 8.2f);
        float x = run.transform.position.x;
        // moveLeft takes x back about 0.13 for one frame, and the next frame brings it back to
        // within 0.01 of x.
        run.moveLeft();
        Engine.Step(1f / 60);
        Assert.InRange(run.transform.position.x, x - 0.14f, x - 0.12f);
        Engine.Step(1f / 60);
        Assert.InRange(run.transform.position.x, x - 0.01f, x + 0.01f);

        // After OnDeath x stays put for 0.5 s; portTo3 then moves the player at once onto
        // "portSpawn3".
        run.SendMessage("OnDeath");
        x = run.transform.position.x;
        Engine.Run(0.5f);
        Assert.Equal(x, run.transform.position.x);
        new GameObject("portSpawn3").transform.position = new Vector3(50, 20, 3);
        run.portTo3();
        Assert.Equal(new Vector3(50, 20, 3), run.transform.position);
    }

    [Fact]
    public void AutoRunSpeedsUpEveryTenSecondsAfterFive()
    {
        PlatformController run = Runner();
        Engine.Run(5.5f);
        // howFast reads 0.5 at 5.5 s and 1 at 15.5 s.
        Assert.Equal(0.5f, run.howFast);
        Engine.Run(10f);
        Assert.Equal(1f, run.howFast);
    }

    [Fact]
    public void BoostClimbsBelowHeightEightyAndBurnsFuel()
    {
        PlatformController run = Runner();
        Engine.Step(1f / 60);
        Assert.Equal(0.02f, run.fuelbar.transform.localScale.x, 4);
        // Sixty frames of jump, one second of boost, lift the player to between 15 and 25 and burn
        // about one unit of fuel.
        for (int frame = 0; frame < 60; frame++)
        {
            run.jump();
            Engine.Step(1f / 60);
        }
        Assert.InRange(run.transform.position.y, 15f, 25f);
        Assert.InRange(run.fuel, 98.9f, 99.1f);
        Engine.Run(1f);
        float top = run.transform.position.y;
        Engine.Run(1f);
        // After a second's wait, the next second moves y by fallspeed within 0.01.
        Assert.InRange(run.transform.position.y, top + run.fallspeed - 0.01f, top + run.fallspeed + 0.01f);

        PlatformController high = Runner();
        // Above height 80 a jump does not climb: y is lower after the frame.
        high.transform.position = new Vector3(0, 85, 0);
        Engine.Step(1f / 60);
        float y = high.transform.position.y;
        high.jump();
        Engine.Step(1f / 60);
        Assert.True(high.transform.position.y < y);
    }

    [Fact]
    public void LowFuelSwitchesTheBoostersOffForASecond()
    {
        PlatformController run = Runner();
        Engine.Step(1f / 60);
        run.fuel = 2;
        Engine.Step(1f / 60);
        // Fuel 2 switches the boosters and boosting off; boosting returns within a second, and
        // fuel set to 2 again stops it inside 0.5 s, after which boosters, boosting and fuel above
        // 5 return.
        Assert.False(run.boosters.active);
        Assert.False(run.canboost);
        Engine.Run(1f);
        Assert.True(run.canboost);
        run.fuel = 2;
        Engine.Run(0.5f);
        Assert.False(run.canboost);
        Engine.Run(1f);
        Assert.True(run.boosters.active);
        Assert.True(run.canboost);
        Assert.True(run.fuel > 5);
    }

    static coptor Ship(out GameObject cameraObject)
    {
        cameraObject = new GameObject("camera");
        cameraWithYoffset follow = cameraObject.AddComponent<cameraWithYoffset>();
        coptor ship = Player().AddComponent<coptor>();
        follow.target = ship.transform;
        ship.character = ship.gameObject.AddComponent<CharacterController>();
        // The camera follower, controller and thrust emitter are set by hand, so the tests can
        // read what the ship does to them.
        ship.camScript = follow;
        ship.thrust = new GameObject("thrust");
        ship.thrust.AddComponent<ParticleEmitter>();
        return Engine.Wire(ship);
    }

    [Fact]
    public void ClimbingTiltsZoomsAndThrustsUntilFalling()
    {
        coptor ship = Ship(out GameObject cameraObject);
        Engine.Step(1f / 60);
        // Ten frames each moved up 0.1 should set the camera's up flag, start thrust and tilt the
        // ship to between 5 and 35 on z; a downward move turns both off.
        for (int frame = 0; frame < 10; frame++)
        {
            ship.character.Move(new Vector3(0, 0.1f, 0));
            Engine.Step(1f / 60);
        }
        Assert.True(ship.camScript.up);
        Assert.True(ship.thrust.particleEmitter.emit);
        Assert.InRange(ship.transform.eulerAngles.z, 5f, 35f);
        ship.character.Move(new Vector3(0, -0.5f, 0));
        Engine.Step(1f / 60);
        Assert.False(ship.camScript.up);
        Assert.False(ship.thrust.particleEmitter.emit);
    }

    [Fact]
    public void SwordAndThrowAttacksKeepTheirCooldowns()
    {
        coptor ship = Ship(out _);
        Engine.Step(1f / 60);
        // The slice spawns a projectile at once and ends by 0.35 s.
        ship.atkSword();
        Assert.True(ship.slicing);
        Assert.NotNull(GameObject.Find("projectile(Clone)"));
        Engine.Run(0.35f);
        Assert.False(ship.slicing);

        ship.atkThrow();
        GameObject star = GameObject.Find("projectile2(Clone)");
        Assert.NotNull(star);
        // The star is destroyed so a later spawn shows: a throw 0.2 s after the first spawns none,
        // one at 0.45 s does.
        Object.Destroy(star);
        Engine.Run(0.2f);
        ship.atkThrow();
        Assert.Null(GameObject.Find("projectile2(Clone)"));
        Engine.Run(0.25f);
        ship.atkThrow();
        Assert.NotNull(GameObject.Find("projectile2(Clone)"));
    }

    [Fact]
    public void CameraFollowsXAndEasesYOnlyInsideTheHeightBand()
    {
        GameObject target = new GameObject("target");
        target.transform.position = new Vector3(30, 60, 0);
        cameraWithYoffset follow = Engine.Wire(new GameObject("camera").AddComponent<cameraWithYoffset>());
        follow.target = target.transform;
        follow.transform.position = new Vector3(0, 55, -10);
        Engine.Step(1f / 60);
        // One frame snaps x to the target's 30 and eases y partway from 55 toward 60.
        Assert.Equal(30, follow.transform.position.x);
        Assert.InRange(follow.transform.position.y, 55.01f, 59.99f);
        Engine.Run(1f);
        Assert.Equal(60, follow.transform.position.y, 2);

        target.transform.position = new Vector3(40, 80, 0);
        follow.up = true;
        Engine.Run(0.5f);
        // With up set and the target at 80, x follows to 40 but y holds at 60, while z eases from
        // -10 toward 0.
        Assert.Equal(new Vector3(40, 60, 0), new Vector3(follow.transform.position.x, (float)System.Math.Round(follow.transform.position.y, 2), 0));
        Assert.InRange(follow.transform.position.z, -9.9f, 0f);

        Player().transform.position = new Vector3(7, 0, 0);
        // followPlayer retargets the object tagged "Player", here at x = 7.
        follow.followPlayer();
        Engine.Step(1f / 60);
        Assert.Equal(7, follow.transform.position.x);
    }
}
