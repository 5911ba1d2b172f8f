/*
 * Checks the enemy-side scripts on the stub engine: the baddie zone, a baddie's hits and death,
 * the monster's facing, animation and hurt fade, the flight trigger, the snowball, and the
 * player's stomping feet and blocking head. Each test builds objects with Scene's helpers, fires
 * triggers with Engine.Enter and Engine.Exit or sends messages, then advances time with
 * Engine.Step or Engine.Run and asserts what the scripts left behind.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
    /// <summary>Receives the messages a flight trigger sends; no script of the game does.</summary>
    class Flyer : MonoBehaviour
    {
        public string heard = string.Empty;
        void flyRight() { heard += "right "; }
        void flyLeft() { heard += "left "; }
    }

    static BadSpriteControl Baddie(int health)
    {
        BadSpriteControl bad = Make<BadSpriteControl>("baddie");
        bad.gameObject.tag = "baddie";
        bad.health = health;
        return bad;
    }

    [Fact]
    public void BaddieZoneSwitchesTheBaddieWithThePlayersPresence()
    {
        activateBaddie zone = Make<activateBaddie>();
        zone.baddie.SetActive(false);
        GameObject player = Player();
        // The untagged "rock" leaves the baddie off; the object from Player(), tagged "Player",
        // switches it on, and its exit switches it off.
        Engine.Enter(zone.gameObject, new GameObject("rock"));
        Assert.False(zone.baddie.active);
        Engine.Enter(zone.gameObject, player);
        Assert.True(zone.baddie.active);
        Engine.Exit(zone.gameObject, player);
        Assert.False(zone.baddie.active);

        // With destOnExit set, an entering player still switches the baddie on, and the zone
        // itself is expected gone after one step.
        zone.destOnExit = true;
        Engine.Enter(zone.gameObject, player);
        Engine.Step(0.02f);
        Assert.True(zone.baddie.active);
        Assert.True(zone == null);
    }

    [Fact]
    public void BaddieTakesHitsThenDiesInAPoof()
    {
        Player();
        BadSpriteControl bad = Baddie(2);
        Engine.Run(0.6f);
        bad.gameObject.SendMessage("snowball", 1, SendMessageOptions.DontRequireReceiver);
        Engine.Step(0.02f);
        Assert.Equal(1, bad.health);
        Assert.True(bad.baddieHitSound.isPlaying);
        Assert.True(bad != null);
        // Health 2 takes two hits of 1: after the first the baddie stays with its hit sound
        // playing, after the second it is gone within a step and a "particlePoof(Clone)" exists.
        bad.gameObject.SendMessage("snowball", 1, SendMessageOptions.DontRequireReceiver);
        Engine.Step(0.02f);
        Assert.True(bad == null);
        Assert.NotNull(GameObject.Find("particlePoof(Clone)"));
    }

    [Fact]
    public void MonsterFacesItsMotionAnimatesAndFadesWhenHurt()
    {
        MonsterFace face = Make<MonsterFace>("baddie");
        // The stub Animation's indexer gives null for a clip never added, so the clips are added
        // before the first step reads "attack".
        face.animationTarget.AddClip(new AnimationClip(), "land");
        face.animationTarget.AddClip(new AnimationClip(), "attack");
        Engine.Step(1f / 60);
        Assert.Equal(2, face.animationTarget["attack"].layer);
        // The stub controller keeps y at 0 and reports grounded, so a +1 move on x should turn the
        // monster to y = 90 and play "run".
        face.character.Move(new Vector3(1, 0, 0));
        Engine.Step(1f / 60);
        Assert.Equal(90, face.transform.eulerAngles.y);
        Assert.True(face.animationTarget.IsPlaying("run"));
        face.character.Move(new Vector3(-1, 0, 0));
        Engine.Step(1f / 60);
        Assert.Equal(270, face.transform.eulerAngles.y);
        face.SendMessage("waterSpeed");
        // A move to y = 2 leaves the controller ungrounded, so the monster should tilt to x = 35
        // while facing 270 and play "jump".
        face.character.Move(new Vector3(-1, 2, 0));
        Engine.Step(1f / 60);
        Assert.Equal(new Vector3(35, 270, 0), face.transform.eulerAngles);
        Assert.True(face.animationTarget.IsPlaying("jump"));

        // A hit drops the mesh alpha to 0.3; after two hits with no time between, it is still 0.3
        // at 0.9 s and back to 1 by 1.1 s.
        face.takeDamage = true;
        face.SendMessage("ApplyDamage");
        Assert.Equal(0.3f, face.charMesh.renderer.material.color.a);
        face.SendMessage("ApplyDamage");
        Engine.Run(0.9f);
        Assert.Equal(0.3f, face.charMesh.renderer.material.color.a);
        Engine.Run(0.2f);
        Assert.Equal(1f, face.charMesh.renderer.material.color.a);
    }

    [Fact]
    public void FlightTriggerTellsOnlyBaddiesToFly()
    {
        flightTrigger flight = Make<flightTrigger>();
        flight.flyRight = true;
        GameObject bird = new GameObject("bird");
        bird.tag = "baddie";
        Flyer flyer = bird.AddComponent<Flyer>();
        Flyer other = new GameObject("kite").AddComponent<Flyer>();
        Engine.Enter(flight.gameObject, bird);
        Engine.Enter(flight.gameObject, other.gameObject);
        flight.flyRight = false;
        flight.flyLeft = true;
        Engine.Enter(flight.gameObject, bird);
        // Each entry gives one message, chosen by the flag set at that moment; the untagged kite
        // hears none.
        Assert.Equal("right left ", flyer.heard);
        Assert.Equal(string.Empty, other.heard);
    }

    [Fact]
    public void SnowballHurtsBaddiesAndBreaksBlocksBeforeItGoes()
    {
        Player();
        BadSpriteControl bad = Baddie(3);
        Engine.Run(0.6f);
        snowball ball = Make<snowball>("ball");
        // Entry alone, with no step, takes health from 3 to 2; the ball is gone by 0.25 s.
        Engine.Enter(ball.gameObject, bad.gameObject);
        Assert.Equal(2, bad.health);
        Engine.Run(0.25f);
        Assert.True(ball == null);

        GameObject block = new GameObject("block");
        block.tag = "breakBlock";
        snowball slow = Make<snowball>("ball");
        // A ball that hits a "breakBlock" lasts longer: present at 0.3 s, gone by 0.55 s.
        Engine.Enter(slow.gameObject, block);
        Engine.Run(0.3f);
        Assert.True(slow != null);
        Engine.Run(0.25f);
        Assert.True(slow == null);
    }

    [Fact]
    public void FeetStompBaddiesAndBounceWhileTheHeadStopsTheJump()
    {
        PlatformController run = Engine.Wire(Player().AddComponent<PlatformController>());
        BadSpriteControl bad = Baddie(5);
        headbreak feet = Make<headbreak>("feet");
        feet.foot = true;
        feet.target = run.gameObject;
        Engine.Run(0.6f);
        // One stomp takes health from 5 to 3, and a frame later the runner is above y = 0.
        Engine.Enter(feet.gameObject, bad.gameObject);
        Engine.Step(1f / 60);
        Assert.Equal(3, bad.health);
        Assert.True(run.transform.position.y > 0);

        headbreak head = Make<headbreak>("head");
        head.head = true;
        head.target = run.gameObject;
        GameObject block = new GameObject("block");
        block.tag = "breakBlock";
        // The head hitting a block during a jump keeps the next frame's rise between 0 and
        // jumpSpeed / 2 / 60, half the jump speed over 1/60 s.
        run.jump();
        Engine.Enter(head.gameObject, block);
        float y = run.transform.position.y;
        Engine.Step(1f / 60);
        Assert.InRange(run.transform.position.y - y, 0, run.jumpSpeed / 2 / 60);
    }
}
