using UnityEngine;
using Xunit;

public class PowerUpTests : Launch
{
    [Fact]
    public void BallEndsEachPowerUpWhenItsTimerRunsOut()
    {
        var fish = new GameObject("Fish");
        var sprite = new GameObject("Sprite");
        sprite.transform.parent = fish.transform;
        var shields = new GameObject("Shields");
        shields.transform.parent = sprite.transform;
        SpriteRenderer renderer = sprite.AddComponent<SpriteRenderer>();
        renderer.color = new Color(1, 1, 1, .4f);
        fish.AddComponent<ball>();
        ball.IsCoinBoaster = ball.IsShield = ball.Isvisible = true;
        ball.timing = 0.2f;
        ball.Shieldtiming = 0.5f;
        ball.Invisibletiming = 0.8f;

        Seconds(0.3f);
        Assert.False(ball.IsCoinBoaster);
        Assert.True(ball.IsShield && shields.activeSelf);

        Seconds(0.3f);
        Assert.False(ball.IsShield || shields.activeSelf);
        Assert.True(ball.Isvisible);
        Assert.Equal(.4f, renderer.color.a);

        Seconds(0.3f);
        Assert.False(ball.Isvisible);
        Assert.Equal(1f, renderer.color.a);
    }

    [Fact]
    public void HomeScriptKeepsSavedWorms()
    {
        new GameObject("Home").AddComponent<HomeScript>();
        Assert.Equal(new int[5], PlayerPrefsX.GetIntArray("Worm"));

        PlayerPrefsX.SetIntArray("Worm", new[] { 2, 0, 1, 0, 3 });
        HomeScript.Worm = new int[5];
        new GameObject("Home").AddComponent<HomeScript>();
        Assert.Equal(new[] { 2, 0, 1, 0, 3 }, HomeScript.Worm);
    }
}
