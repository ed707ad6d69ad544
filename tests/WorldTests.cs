/*
 * Tests the scrolling layers and the obstacle spawner by playing frames and reading scene objects.
 * Speeds measures each layer's speed over one frame, and NextTick plays frames until the spawner
 * next places anything. Obstacle names the single obstacle group among the kinds placed. Each test
 * starts from OpenLevel or StartRun, and the spawner tests pause the world so that only spawning
 * moves objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Launch
{
    static readonly string[] Layers = { "gameplay", "ScrollingBackFish", "ScrollingBackFish2", "ScrollingShadow", "ScrollingWaterWave", "SkyScrolling", "ThinWaveScrolling", "scrollingbackground" };

    // Three layers scroll to the right, the others to the left.
    static readonly float[] Left = { 1f, 1f, -1f, -1f, -1f, 1f, 1f, 1f };

    // Each layer's speed over one frame, in units a second along its own way.
    static float[] Speeds()
    {
        float[] before = Layers.Select(layer => GameObject.Find(layer).transform.position.x).ToArray();
        Program.Frames(1);
        // Speed is the x distance moved, multiplied by the layer's direction, divided by Step and
        // rounded to two places. Adding 0f turns -0 into 0, so a still layer compares equal to 0.
        // For example, a move of -0.01 on a layer whose sign is -1, at a Step of 0.02, gives 0.5.
        return Layers.Select((layer, i) => (float)System.Math.Round((before[i] - GameObject.Find(layer).transform.position.x) * Left[i] / Step, 2) + 0f).ToArray();
    }

    [Fact]
    public void TheWorldDriftsThenScrollsAndSlowsAfterGameOver()
    {
        OpenLevel();
        Assert.Equal(new[] { .5f, .5f, .5f, .5f, .5f, .5f, .5f, .5f }, Speeds());

        GameObject.Find("HomeScript").SendMessage("Play");
        Assert.Equal(new[] { 3.5f, 1.2f, 1.2f, .6f, 3f, 1f, 2f, 4f }, Speeds());
        float x = GameObject.Find("gameplay").transform.position.x;
        Program.Frames(1);
        // The label shows the distance run, which is the negated gameplay x divided by 10 and
        // rounded to two places; x = -123.456 gives "Menu12.35".
        Assert.Equal("Menu" + Mathf.Round(x * -1f / 10f * 100f) / 100f, GameObject.Find("UI Root/GamePlay/Run").GetComponent<UILabel>().text);

        Collide(Fish, Instance("ShipObstacle", 0, "Hanged"));
        Assert.Equal(new[] { .5f, .5f, .5f, .5f, .5f, .5f, .5f, .5f }, Speeds());
    }

    [Fact]
    public void EachScoreWindowRaisesTheSpeedOnceUpToEachLayersCap()
    {
        StartRun();
        levelstart.levelscore = 75;
        Assert.Equal(new[] { 4f, 1.4f, 1.4f, .8f, 3.5f, 1f, 2.5f, 4.5f }, Speeds());
        // A second frame in the same score window must not raise the speeds again.
        Assert.Equal(new[] { 4f, 1.4f, 1.4f, .8f, 3.5f, 1f, 2.5f, 4.5f }, Speeds());
        levelstart.levelscore = 175;
        // Jumping ahead to 175 changes nothing, while 125 then raises the speeds, so windows take
        // effect only in order.
        Assert.Equal(new[] { 4f, 1.4f, 1.4f, .8f, 3.5f, 1f, 2.5f, 4.5f }, Speeds());
        levelstart.levelscore = 125;
        Assert.Equal(new[] { 4.5f, 1.6f, 1.6f, 1f, 4f, 1f, 3f, 5f }, Speeds());
        for (int window = 3; window < 20; window++)
        {
            levelstart.levelscore = 25 + 50 * window;
            Program.Frames(1);
        }
        // After seventeen more windows every layer sits at its cap, and SkyScrolling has stayed at
        // 1 since the run began.
        Assert.Equal(new[] { 8f, 3f, 3f, 2.4f, 7.5f, 1f, 7f, 8.5f }, Speeds());
        Assert.Equal(8f, GroundScrolling.prespeed);
    }

    [Fact]
    public void PauseStopsTheLayersAndPlayGoesOn()
    {
        StartRun();
        GameObject.Find("HomeScript").SendMessage("Pause");
        Assert.True(HomeScript.OnPause);
        // While paused, no layer moves at all.
        Assert.Equal(new float[8], Speeds());
        GameObject.Find("HomeScript").SendMessage("Pause");
        Assert.False(HomeScript.OnPause);
        Assert.Equal(new[] { 3.5f, 1.2f, 1.2f, .6f, 3f, 1f, 2f, 4f }, Speeds());
    }

    // Plays to the spawner's next tick with the world paused, so that only placing moves an
    // instance out of the pool; gives the kinds placed and the frames it took.
    static (HashSet<int> kinds, int frames) NextTick()
    {
        // Assumes 26 pools, each with at least three children; moving every child below y = -20
        // marks it as unplaced.
        Transform[] parents = Find<repeatingpipe>().parents.Select(parent => parent.transform).ToArray();
        foreach (Transform instance in parents.SelectMany(parent => Enumerable.Range(0, 3).Select(parent.GetChild)))
            instance.position = new Vector3(-15f, -25f, 0f);
        for (int frames = 1; ; frames++)
        {
            Program.Frames(1);
            // A kind counts as placed when any of its three instances has risen above -20. The
            // loop has no limit and ends only when the spawner places something.
            var kinds = new HashSet<int>(Enumerable.Range(0, 26).Where(i => Enumerable.Range(0, 3).Any(j => parents[i].GetChild(j).position.y > -20f)));
            if (kinds.Count > 0)
                return (kinds, frames);
        }
    }

    /// <summary>
    /// Each row lists the kinds that together make up one obstacle, indexed by the value that
    /// Obstacle returns.
    /// </summary>
    static readonly int[][] Obstacles = { new[] { 5, 20, 25 }, new[] { 6, 24 }, new[] { 7, 23 }, new[] { 8 }, new[] { 12, 22 }, new[] { 13, 21 }, new[] { 14 } };

    static int Obstacle(HashSet<int> kinds)
    {
        // Single throws unless exactly one row has all of its kinds placed, so a tick must bring
        // exactly one obstacle.
        return Enumerable.Range(0, 7).Single(i => Obstacles[i].All(kinds.Contains));
    }

    [Fact]
    public void TheSpawnerPlacesOneOfEachGroupFromItsPoolsAtEachInterval()
    {
        Random.InitState(1);
        StartRun();
        repeatingpipe pipe = Find<repeatingpipe>();
        for (int i = 0; i < 26; i++)
        {
            Assert.Equal(Scenes.Kinds[i], pipe.parents[i].name);
            Assert.Equal(3, pipe.parents[i].transform.childCount);
            // Only these pools give their instances a "_" index suffix.
            bool numbered = i == 5 || i == 6 || i == 7 || i == 12 || i == 13 || i >= 20;
            for (int j = 0; j < 3; j++)
                Assert.Equal(numbered ? Scenes.Kinds[i] + "_" + j : Scenes.Kinds[i], pipe.parents[i].transform.GetChild(j).name);
        }
        HomeScript.OnPause = true;

        (HashSet<int> kinds, int frames) = NextTick();
        // Spawning is expected every 2.19 to 2.25 seconds of play.
        Assert.InRange(frames * Step, 2.19f, 2.25f);
        // Once the obstacle's own kinds are removed, the leftovers must hold at most one item from
        // each of the groups 9–11, the food kinds and the power-ups 2–4.
        kinds.ExceptWith(Obstacles[Obstacle(kinds)]);
        Assert.True(kinds.Count(kind => kind >= 9 && kind <= 11) <= 1);
        Assert.True(kinds.Count(kind => new[] { 0, 1, 15, 16, 17, 18, 19 }.Contains(kind)) <= 1);
        Assert.True(kinds.Count(kind => kind >= 2 && kind <= 4) <= 1);
        Assert.DoesNotContain(kinds, kind => kind > 19 || kind == 1 || kind >= 16);
    }

    [Fact]
    public void TheSpawnerRerollsRepeatsAndKeepsToWhatIsUnlocked()
    {
        Random.InitState(7);
        StartRun();
        HomeScript.OnPause = true;
        // A high ground speed and a zeroed power-up slot are set before the run.
        GroundScrolling.prespeed = 25f;
        HomeScript.PowerUpInd[2] = 0;
        int last = -1, lastPowerUp = -1;
        var seen = new HashSet<int>();
        for (int tick = 0; tick < 120; tick++)
        {
            HashSet<int> kinds = NextTick().kinds;
            int obstacle = Obstacle(kinds);
            Assert.False(tick == 0 && obstacle == 0);
            // Obstacles 0, 3, 4 and 5 may not come twice in a row.
            Assert.False(obstacle == last && new[] { 0, 3, 4, 5 }.Contains(obstacle), "repeat of " + obstacle);
            // Single also fails the test if two power-ups come in one tick.
            int powerUp = kinds.Where(kind => kind >= 2 && kind <= 4).DefaultIfEmpty(-1).Single();
            // Power-up 3 is never followed by another power-up, and power-up 2 is never followed
            // by another 2.
            Assert.False((lastPowerUp == 3 || lastPowerUp == 2 && powerUp == 2) && powerUp >= 0);
            last = obstacle;
            lastPowerUp = powerUp;
            seen.UnionWith(kinds);
        }
        Assert.Subset(new HashSet<int>(Enumerable.Range(0, 26).Except(new[] { 1, 4, 16, 17, 18, 19 })), seen);

        // A coin boost turns all food double, and brings no booster.
        HomeScript.FishLockArray[2] = 1;
        ball.IsCoinBoaster = true;
        ball.timing = 1000f;
        seen.Clear();
        for (int tick = 0; tick < 40; tick++)
            seen.UnionWith(NextTick().kinds);
        Assert.Contains(19, seen);
        Assert.DoesNotContain(15, seen);
        Assert.DoesNotContain(2, seen);
        Assert.DoesNotContain(0, seen);
    }
}
