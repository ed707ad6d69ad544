/*
 * Checks what pickups, power-ups and daily targets do. Pick moves instance 0 of a kind onto the
 * fish, triggers the contact, and asserts the pickup was moved to (-15, -25, 0), where taken
 * objects are put. Alphas reads the alpha of every SpriteRenderer under the fish, inactive ones
 * included, to show invisibility. Power-ups last 10 s of frames. The daily targets shrink only for
 * the day's kind and are saved to PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : Launch
{
    static void Pick(string kind)
    {
        GameObject pickup = Instance(kind, 0);
        pickup.transform.position = Fish.transform.position;
        Trigger(Fish, pickup);
        Assert.Equal(new Vector3(-15f, -25f, 0f), pickup.transform.position);
    }

    static float[] Alphas()
    {
        return Fish.GetComponentsInChildren(typeof(SpriteRenderer), true).Select(renderer => ((SpriteRenderer)renderer).color.a).ToArray();
    }

    [Fact]
    public void PickupsAddCoinsWormsAndPowerUpsThatRunOut()
    {
        StartRun();
        Pick("FoodBall");
        Pick("DoubFood");
        // Starting from the default 500, a FoodBall and a DoubFood give 515 both in memory and in
        // cashkey.
        Assert.Equal(515, levelstart.TotalFoodBalls);
        Assert.Equal(515, PlayerPrefs.GetInt("cashkey"));
        Pick("WaterWorm_3");
        Pick("WaterWorm_5");
        // WaterWorm_n sets slot n-1, so worms 3 and 5 fill slots 2 and 4 of the five saved.
        Assert.Equal(new[] { 0, 0, 1, 0, 1 }, PlayerPrefsX.GetIntArray("Worm"));

        Pick("Coin_Boaster");
        Pick("Shield");
        Pick("Invisible");
        Assert.True(ball.IsCoinBoaster && ball.IsShield && ball.Isvisible);
        Assert.Equal(new[] { 10f, 10f, 10f }, new[] { ball.timing, ball.Shieldtiming, ball.Invisibletiming });
        Assert.True(Fish.transform.Find("Sprite/Shields").gameObject.activeSelf);
        // While invisible, both renderers of the fish are at 0.4 alpha. Once invisibility ends
        // they are back at 1.
        Assert.Equal(new[] { .4f, .4f }, Alphas());

        // Each timer starts at 10: the effects still hold at 9.9 s and are gone by 10.1 s.
        Seconds(9.9f);
        Assert.True(ball.IsCoinBoaster && ball.IsShield && ball.Isvisible);
        Seconds(0.2f);
        Assert.False(ball.IsCoinBoaster || ball.IsShield || ball.Isvisible);
        Assert.False(Fish.transform.Find("Sprite/Shields").gameObject.activeSelf);
        Assert.Equal(new[] { 1f, 1f }, Alphas());

        // The worms are kept for the next launch.
        Relaunch();
        OpenLevel();
        // Relaunch keeps only PlayerPrefs, so the worms seen here were loaded back from the saved
        // array.
        Assert.Equal(new[] { 0, 0, 1, 0, 1 }, HomeScript.Worm);
    }

    [Fact]
    public void APickupOfTheDaysKindLowersItsTargetUntilCollected()
    {
        StartRun();
        // On day 0 the Shield, FoodBall and Invisible pickups leave target 0 at 1, and only the
        // Coin_Boaster lowers it. Reaching 0 saves IsCollected as 1.
        Assert.Equal(0, CollectingString.PowerupsTarget[CollectingString.Dailychallenge]);
        Pick("Shield");
        Pick("FoodBall");
        Pick("Invisible");
        Assert.Equal(1, CollectingString.DailyTarget[0]);
        Assert.Equal(0, CollectingString.IsCollected);
        Pick("Coin_Boaster");
        Assert.Equal(0, PlayerPrefsX.GetIntArray("DailyTarget")[0]);
        Assert.Equal(1, PlayerPrefs.GetInt("IsCollected"));

        // A distance day is collected when the run goes as far as its target.
        CollectingString.Dailychallenge = 1;
        CollectingString.IsCollected = 0;
        Assert.Equal(6, CollectingString.PowerupsTarget[1]);
        // The day is collected by where the gameplay object has moved to: at x -990 it is not yet
        // collected, and at -1000 it is.
        GameObject.Find("gameplay").transform.position = new Vector3(-990f, -3.41f, 0f);
        Program.Frames(1);
        Assert.Equal(0, CollectingString.IsCollected);
        GameObject.Find("gameplay").transform.position = new Vector3(-1000f, -3.41f, 0f);
        Program.Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("IsCollected"));
    }

    [Fact]
    public void CollectTakesOneFiveOrTenAndNothingForOtherPickupsInABoost()
    {
        StartRun();
        CollectingString.Dailychallenge = 2;
        Assert.Equal(1, CollectingString.PowerupsTarget[2]);
        Pick("FoodBall");
        Pick("DoubFood");
        Assert.Equal(90, CollectingString.DailyTarget[2]);
        Pick("Coin_Boaster");
        // This FoodBall is picked during the Coin_Boaster and takes 10, giving 90 - 10 = 80.
        Pick("FoodBall");
        Assert.Equal(80, CollectingString.DailyTarget[2]);

        CollectingString.Dailychallenge = 3;
        Assert.Equal(2, CollectingString.PowerupsTarget[3]);
        // The boost picked above is still running, so this worm takes nothing. After the boost
        // ends, the same worm takes 1, giving 20 to 19.
        Pick("WaterWorm_1");
        Assert.Equal(20, CollectingString.DailyTarget[3]);
        Seconds(10.1f);
        Pick("WaterWorm_1");
        Assert.Equal(19, CollectingString.DailyTarget[3]);

        // A target can go below zero, and then nothing more is taken.
        CollectingString.Dailychallenge = 2;
        CollectingString.DailyTarget[2] = 3;
        Pick("FoodBall");
        Pick("FoodBall");
        // 3 - 5 for the first FoodBall gives -2, and the second FoodBall takes nothing because the
        // target is already below zero.
        Assert.Equal(-2, PlayerPrefsX.GetIntArray("DailyTarget")[2]);
    }
}
