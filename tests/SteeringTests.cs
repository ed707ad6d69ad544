using Steer2D;
using UnityEngine;
using Xunit;

public class SteeringTests : Launch
{
    [Fact]
    public void SeekMovesTowardItsPointAndStopMotionHaltsIt()
    {
        var trap = new GameObject("Trap_1");
        SteeringAgent agent = trap.AddComponent<SteeringAgent>();
        trap.AddComponent<Seek>().TargetPoint = new Vector2(5f, 0f);

        Seconds(1f);
        float moved = trap.transform.position.x;
        Assert.InRange(moved, 0.1f, 5f);
        Assert.Equal(0f, trap.transform.position.y, 3);

        agent.StopMotion = true;
        Seconds(0.5f);
        Assert.Equal(moved, trap.transform.position.x, 3);
        Assert.Equal(0f, agent.CurrentVelocity.magnitude);
    }
}
