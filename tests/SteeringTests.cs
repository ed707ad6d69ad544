/*
 * Runs the Steer2D behaviours on bare GameObjects with no scene loaded, while frames still move
 * them. Agent builds an object at a point with a SteeringAgent and one behaviour. Quarry builds an
 * agent with no behaviour and a preset CurrentVelocity, for Evade and Pursue to react to. Each
 * test sets positions and targets, plays some seconds, and checks where the agents ended up.
 */
using Steer2D;
using UnityEngine;
using Xunit;

public class SteeringTests : Launch
{
    static T Agent<T>(float x, float y) where T : SteeringBehaviour, new()
    {
        var go = new GameObject(typeof(T).Name);
        go.transform.position = new Vector3(x, y, 0f);
        go.AddComponent<SteeringAgent>();
        return go.AddComponent<T>();
    }

    static SteeringAgent Quarry(float x, float y, Vector2 velocity)
    {
        var go = new GameObject("Quarry");
        go.transform.position = new Vector3(x, y, 0f);
        SteeringAgent quarry = go.AddComponent<SteeringAgent>();
        quarry.CurrentVelocity = velocity;
        return quarry;
    }

    [Fact]
    public void SeekMovesTowardItsPointAndStopMotionHaltsIt()
    {
        Seek seek = Agent<Seek>(0f, 0f);
        seek.TargetPoint = new Vector2(5f, 0f);
        Seconds(1f);
        float moved = seek.transform.position.x;
        // One second toward (5, 0) must move the agent between 0.5 and 5 along x. Its y must stay
        // 0, since the point lies on its x axis.
        Assert.InRange(moved, 0.5f, 5f);
        Assert.Equal(0f, seek.transform.position.y);

        // StopMotion freezes the position and also zeroes the velocity.
        seek.GetComponent<SteeringAgent>().StopMotion = true;
        Seconds(0.5f);
        Assert.Equal(moved, seek.transform.position.x);
        Assert.Equal(Vector2.zero, seek.GetComponent<SteeringAgent>().CurrentVelocity);
    }

    [Fact]
    public void ArriveSlowsDownAndStopsAtItsPoint()
    {
        Arrive arrive = Agent<Arrive>(0f, 0f);
        arrive.TargetPoint = new Vector2(3f, 0f);
        Seconds(8f);
        // After 8 s the agent must be within StopRadius of the point and moving at less than 0.05.
        Assert.InRange(Vector2.Distance(arrive.transform.position, arrive.TargetPoint), 0f, arrive.StopRadius);
        Assert.InRange(arrive.GetComponent<SteeringAgent>().CurrentVelocity.magnitude, 0f, 0.05f);
    }

    [Fact]
    public void FleeAndEvadeMoveAwayOnlyWithinTheirRadius()
    {
        // Within the 0.5 s played, the agents 0.5 from the origin move beyond 0.6 away from it,
        // while those 3 away stay exactly where they were. The behaviours' reach therefore lies
        // between 0.5 and 3.
        Flee near = Agent<Flee>(0.5f, 0f), far = Agent<Flee>(3f, 0f);
        SteeringAgent quarry = Quarry(0f, 0f, Vector2.zero);
        Evade evading = Agent<Evade>(0f, -0.5f), distant = Agent<Evade>(0f, -3f);
        evading.TargetAgent = distant.TargetAgent = quarry;
        Seconds(0.5f);
        Assert.True(near.transform.position.x > 0.6f);
        Assert.True(evading.transform.position.y < -0.6f);
        Assert.Equal(new Vector3(3f, 0f, 0f), far.transform.position);
        Assert.Equal(new Vector3(0f, -3f, 0f), distant.transform.position);
    }

    [Fact]
    public void PursueHeadsForWhereItsTargetWillBe()
    {
        Pursue pursue = Agent<Pursue>(-4f, 0f);
        // The quarry at the origin moves up at 2. A pursuer starting at (-4, 0) that rises above y
        // 0.05 within 0.3 s is aiming ahead along that velocity.
        pursue.TargetAgent = Quarry(0f, 0f, new Vector2(0f, 2f));
        Seconds(0.3f);
        Assert.True(pursue.transform.position.x > -4f);
        Assert.True(pursue.transform.position.y > 0.05f);
    }
}
