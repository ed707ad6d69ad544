/*
 * Collides the fish with each hazard and checks how the run ends. Every case must set Gameover to
 * 1, hide Pause, disable SimpleInfo and play its own death sound. Die is an index into
 * ontouch.Die, or -1 for none. Shown is a path under the kind's instance to an object that must be
 * visible, or null. AtOnce says whether isgameover is set at the moment of the hit or only later,
 * within 1.6 s. A second test shows that shield, invisibility and scenery hits end nothing.
 */
using UnityEngine;
using Xunit;

public class HitTests : Launch
{
    [Theory]
    [InlineData("FlyTrap", "FlyTrap/trap_mouth/Trap_3", "PlantCatchSound", -1, "FlyTrap/trap_mouth/Trap_1/FishBody", true)]
    [InlineData("ElectricFish", "ElectricFish", "ElectricdeadSound", 0, null, true)]
    [InlineData("Shark", "Shark/Eating/Sharkfish_body", "HitObjectSound", 3, null, true)]
    [InlineData("DogFish", "DogFishBody/DogFish_1", "DogFishSound", 2, null, false)]
    [InlineData("Bird1", "Bird_1", "Dead_1_Sound", -1, "Bird_1/Animation/DieFish", true)]
    [InlineData("Bird2", "Bird_2", "Dead_2_Sound", -1, "Bird_2/Eating/DieFish", true)]
    [InlineData("ShipObstacle", "Hanged", "BoatUpperSound", 1, null, true)]
    [InlineData("Teer", "Teer", "ArrowShotSound", 5, null, false)]
    [InlineData("Shark", "Shark", "SharkEatSound", 6, null, false)]
    [InlineData("ElectricFish", "ElectricFish/BackWing/Fin", "DeadSplitSound", 4, null, false)]
    public void EachHazardEndsTheRunInItsOwnWay(string kind, string part, string sound, int die, string shown, bool atOnce)
    {
        // With Ismusic on, sounds reach PlayedAtPoint. SoundTests shows that nothing is recorded
        // while it is unset.
        PlayerPrefs.SetInt("Ismusic", 1);
        StartRun();
        Program.Frames(1);
        ontouch touch = Find<ontouch>();
        Collide(Fish, Instance(kind, 0, part));

        Assert.Equal(1, ontouch.Gameover);
        Assert.False(touch.Pause.activeSelf);
        Assert.False(Find<SimpleInfo>().enabled);
        Assert.Equal(sound, AudioSource.PlayedAtPoint[AudioSource.PlayedAtPoint.Count - 1].name);
        if (die >= 0)
            Assert.True(touch.Die[die].activeSelf);
        if (shown != null)
            Assert.True(Instance(kind, 0, shown).activeSelf);
        Target enemy = Instance(kind, 0).GetComponent<Target>();
        // A kind whose root has no Target has no chase to stop, so only enemies are checked for
        // being sent back.
        if (enemy != null)
        {
            Assert.True(enemy.IsOnce);
            Assert.Equal(new Vector2(-533.5f, -3f), enemy.AgentSeek[0].TargetPoint);
        }
        Assert.Equal(atOnce, levelstart.isgameover);
        // The cases with atOnce false set isgameover at some point within 1.6 s of the hit.
        Seconds(1.6f);
        Assert.True(levelstart.isgameover);

        // A second hit plays no second death.
        Collide(Fish, Instance("ShipObstacle", 1, "Hanged"));
        // Single means the list holds exactly one sound, the first death's. The ship hit after it
        // adds nothing.
        Assert.Single(AudioSource.PlayedAtPoint);
    }

    [Fact]
    public void AProtectedFishAndSceneryNeverKill()
    {
        StartRun();
        Program.Frames(1);
        ball.IsShield = true;
        ball.Shieldtiming = 5f;
        Collide(Fish, Instance("Shark", 0, "Shark"));
        ball.IsShield = false;
        ball.Isvisible = true;
        ball.Invisibletiming = 5f;
        Collide(Fish, Instance("Bird1", 0, "Bird_1"));
        ball.Isvisible = false;
        // Each "Big" name contains a scenery word. None of these contacts, nor the shark and bird
        // hits made under protection, leave a game over behind.
        foreach (string name in new[] { "ground", "Background", "Collider", "Plant", "Stone", "Water" })
        {
            var scenery = new GameObject("Big" + name);
            scenery.AddComponent<Collider2D>();
            Collide(Fish, scenery);
        }
        Assert.Equal(0, ontouch.Gameover);
        Assert.False(levelstart.isgameover);
        Assert.True(Find<SimpleInfo>().enabled);
    }
}
