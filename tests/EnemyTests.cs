/*
 * Runs enemy prefabs through trigger contacts and checks how they wake, chase, turn back and
 * animate. Each test calls Open first, which starts a run and plays one frame, so the Play
 * button's setup has been through an update before any contact is sent. Enemy and Instance find an
 * instance of a kind by its child index under "gameplay". The asserts treat a Target whose IsOnce
 * is true as resting: waking sets IsOnce to false, and a back contact sets it to true again. The
 * steps must come in order: a front contact, then at least one frame, then the back contact.
 */
using Steer2D;
using UnityEngine;
using Xunit;

public class EnemyTests : Launch
{
    /// <summary>
    /// This is the seek point a woken ElectricFish is asserted to hold whenever it must not chase
    /// the fish. The tests compare against it and never derive it.
    /// </summary>
    static readonly Vector2 Away = new Vector2(-13.5f, -3f);

    static Target Enemy(string kind, int j) { return Instance(kind, j).GetComponent<Target>(); }

    /// <summary>
    /// The extra frame lets the started run update once, so the first contact meets a live level.
    /// </summary>
    static void Open()
    {
        StartRun();
        Program.Frames(1);
    }

    [Fact]
    public void FrontCollidersWakeEnemiesThatChaseTheFish()
    {
        Open();
        // Each row pairs an enemy kind with the kind whose instance, when the fish touches it,
        // wakes that enemy. Only instance 1 is triggered, so instance 2 stays asleep with IsOnce
        // true, which shows a front collider wakes only its own enemy.
        string[,] fronts = { { "Shark", "FrontSharkCollider" }, { "ElectricFish", "FrontElectricCollider" }, { "Bird1", "FrontBird1Collider" }, { "Bird2", "FrontBird2Collider" } };
        for (int i = 0; i < 4; i++)
        {
            // Placing the enemy at (6, -1) keeps it close enough to end within 4 units of the fish
            // after the one second of chasing below.
            Instance(fronts[i, 0], 1).transform.position = new Vector3(6f, -1f, 0f);
            Trigger(Fish, Instance(fronts[i, 1], 1));
            Assert.False(Enemy(fronts[i, 0], 1).IsOnce);
            Assert.True(Enemy(fronts[i, 0], 2).IsOnce);
        }
        Instance("DogFish", 1).transform.position = new Vector3(6f, -1f, 0f);
        // A DogFish wakes differently: the scene's FrontCollider object receives the contact, with
        // the dogfish body as the other object.
        Trigger(GameObject.Find("FrontCollider"), Instance("DogFish", 1, "DogFishBody/DogFish_1"));
        Assert.False(Enemy("DogFish", 1).IsOnce);

        // Seconds turns one second into whole frames of Step, and every woken enemy steers during
        // those frames.
        Seconds(1f);
        foreach (string kind in new[] { "Shark", "ElectricFish", "Bird1", "Bird2", "DogFish" })
        {
            SteeringAgent agent = Enemy(kind, 1).AgentSteer[0];
            // The seek point equals the fish's position after a second, so each chasing enemy
            // keeps its point updated to follow the fish.
            Assert.Equal((Vector2)Fish.transform.position, Enemy(kind, 1).AgentSeek[0].TargetPoint);
            Assert.InRange(Vector2.Distance(agent.transform.position, Fish.transform.position), 0f, 4f);
        }

        // A FlyTrap does not chase. Its front collider starts TrapAnimation and swaps the mouth
        // sprites, turning Trap_1 off and Trap_3 on.
        Trigger(Fish, Instance("FlyTrap", 1, "FrontTrapCollider"));
        Assert.False(Enemy("FlyTrap", 1).IsOnce);
        Assert.Equal("TrapAnimation", Instance("FlyTrap", 1, "FlyTrap").GetComponent<Animation>().playing);
        Assert.False(Instance("FlyTrap", 1, "FlyTrap/trap_mouth/Trap_1").activeSelf);
        Assert.True(Instance("FlyTrap", 1, "FlyTrap/trap_mouth/Trap_3").activeSelf);
    }

    [Fact]
    public void BackCollidersSendEnemiesBackAndStopADogFish()
    {
        Open();
        Trigger(Fish, Instance("FlyTrap", 1, "FrontTrapCollider"));
        // The frame between the front and back contacts lets the trap's wake take effect before
        // the back collider reverses it.
        Program.Frames(1);
        Trigger(Fish, Instance("FlyTrap", 1, "BackTrapCollider"));
        Assert.True(Enemy("FlyTrap", 1).IsOnce);
        Assert.True(Enemy("FlyTrap", 1).AgentSteer[0].StopMotion);
        // After the back contact, the trap rests again: its agent is stopped, it seeks the same
        // point HitTests expects after a death, and the mouth sprites are back to Trap_1.
        Assert.Equal(new Vector2(-533.5f, -3f), Enemy("FlyTrap", 1).AgentSeek[0].TargetPoint);
        Assert.True(Instance("FlyTrap", 1, "FlyTrap/trap_mouth/Trap_1").activeSelf);
        Assert.False(Instance("FlyTrap", 1, "FlyTrap/trap_mouth/Trap_3").activeSelf);

        GameObject dogFish = Instance("DogFish", 2, "DogFishBody/DogFish_1");
        Trigger(GameObject.Find("FrontCollider"), dogFish);
        Program.Frames(1);
        // When the fish touches BackDogCollider, the dogfish is sent back to that point but is not
        // stopped.
        Trigger(Fish, Instance("DogFish", 2, "BackDogCollider"));
        Assert.True(Enemy("DogFish", 2).IsOnce);
        Assert.Equal(new Vector2(-533.5f, -3f), Enemy("DogFish", 2).AgentSeek[0].TargetPoint);
        // The dogfish stops only after the scene's BackCollider receives its body. StopMotion is
        // still false at 0.4 s and true by 0.6 s, so the stop is delayed by a time between those
        // two.
        Trigger(GameObject.Find("BackCollider"), dogFish);
        Seconds(0.4f);
        Assert.False(Enemy("DogFish", 2).AgentSteer[0].StopMotion);
        Seconds(0.2f);
        Assert.True(Enemy("DogFish", 2).AgentSteer[0].StopMotion);
        // Once the delayed stop has happened, the back collider's SecondStopCollisionForSomeTime
        // flag is false.
        Assert.False(Find<BackCollider>().SecondStopCollisionForSomeTime);
    }

    /// <summary>
    /// Returns the name of the clip an object's Animation is playing. The asserts show it is null
    /// when nothing plays.
    /// </summary>
    static string Playing(string path)
    {
        return GameObject.Find(path).GetComponent<Animation>().playing;
    }

    [Fact]
    public void ShipsArchersStartAtTheFrontAndStopAtTheBack()
    {
        Open();
        // Ship instance j drives Teer_j and ArrowStand_j. One FrontCollider contact with the
        // ship's Hanged part starts all three animations.
        Trigger(GameObject.Find("FrontCollider"), Instance("ShipObstacle", 1, "Hanged"));
        Assert.Equal("GunRotation", Playing("ShipObstacle_1/Character/Gun"));
        Assert.Equal("ArrowAnimation", Playing("Teer_1/Teer"));
        Assert.Equal("ArrowSand", Playing("gameplay/ArrowStand/ArrowStand_1"));

        // When the BackCollider meets the ship's Character, all three animations stop.
        Trigger(GameObject.Find("BackCollider"), Instance("ShipObstacle", 1, "Character"));
        Assert.Null(Playing("ShipObstacle_1/Character/Gun"));
        Assert.Null(Playing("Teer_1/Teer"));
        Assert.Null(Playing("gameplay/ArrowStand/ArrowStand_1"));

        Trigger(GameObject.Find("FrontCollider"), Instance("ShipObstacle", 2, "BoatDie"));
        // Ship 2 is woken through its BoatDie part and stopped by the fish touching
        // BackShipCollider. This path also hides Teer 2.
        Trigger(Fish, Instance("ShipObstacle", 2, "BackShipCollider"));
        Assert.Null(Playing("ShipObstacle_2/Character/Gun"));
        Assert.False(Instance("Teer", 2, "Teer").activeSelf);
        Assert.Null(Playing("gameplay/ArrowStand/ArrowStand_2"));

        // A shielded fish sets off no archer.
        ball.IsShield = true;
        ball.Shieldtiming = 5f;
        // Ship 0 gets the same front contact that started ship 1, yet its gun stays still while
        // the shield is on.
        Trigger(GameObject.Find("FrontCollider"), Instance("ShipObstacle", 0, "Hanged"));
        Assert.Null(Playing("ShipObstacle_0/Character/Gun"));
    }

    [Fact]
    public void NearBirdsPlayTheirEatingAnimation()
    {
        Open();
        GameObject front = GameObject.Find("FrontCollider");
        // At the bird's starting position a front contact plays no eating animation. Only after
        // both birds are moved to (4, 2) does the same contact play them, so whether a bird eats
        // depends on where it is at contact time.
        Trigger(front, Instance("Bird1", 0, "Bird_1"));
        Assert.Null(Instance("Bird1", 0, "Bird_1/Animation").GetComponent<Animation>().playing);
        Instance("Bird1", 0).transform.position = new Vector3(4f, 2f, 0f);
        Instance("Bird2", 0).transform.position = new Vector3(4f, 2f, 0f);
        Trigger(front, Instance("Bird1", 0, "Bird_1"));
        // Bird2's contact goes through its Bird_2/Eating part, while Bird1's goes through Bird_1.
        Trigger(front, Instance("Bird2", 0, "Bird_2/Eating"));
        Assert.Equal("EatingBird", Instance("Bird1", 0, "Bird_1/Animation").GetComponent<Animation>().playing);
        Assert.Equal("EatingBird2", Instance("Bird2", 0, "Bird_2/Eating").GetComponent<Animation>().playing);
    }

    [Fact]
    public void EnemiesChaseOnlyALowUnprotectedFishInARunningGame()
    {
        Open();
        // With the shield on, the Shark does not wake, but the ElectricFish does. After one frame,
        // though, the ElectricFish aims at Away rather than at the fish.
        ball.IsShield = true;
        ball.Shieldtiming = 100f;
        Trigger(Fish, Instance("FrontSharkCollider", 0));
        Trigger(Fish, Instance("FrontElectricCollider", 0));
        Assert.True(Enemy("Shark", 0).IsOnce);
        Assert.False(Enemy("ElectricFish", 0).IsOnce);
        Program.Frames(1);
        Assert.Equal(Away, Enemy("ElectricFish", 0).AgentSeek[0].TargetPoint);

        ball.IsShield = false;
        // The fish at local height 1.6 is still ignored, while at 1.5 it is chased. The height
        // limit therefore lies between these two values, and each new frame re-checks it.
        Fish.transform.localPosition = new Vector3(0f, 1.6f, 0f);
        Program.Frames(1);
        Assert.Equal(Away, Enemy("ElectricFish", 0).AgentSeek[0].TargetPoint);
        Fish.transform.localPosition = new Vector3(0f, 1.5f, 0f);
        Program.Frames(1);
        Assert.Equal(new Vector2(0f, 1.5f), Enemy("ElectricFish", 0).AgentSeek[0].TargetPoint);
        Assert.False(Enemy("ElectricFish", 0).AgentSteer[0].StopMotion);

        // Invisibility, and then a game over, each turn the chase back to Away within one frame.
        ball.Isvisible = true;
        ball.Invisibletiming = 100f;
        Program.Frames(1);
        Assert.Equal(Away, Enemy("ElectricFish", 0).AgentSeek[0].TargetPoint);
        ball.Isvisible = false;
        levelstart.isgameover = true;
        Program.Frames(1);
        Assert.Equal(Away, Enemy("ElectricFish", 0).AgentSeek[0].TargetPoint);
    }
}
