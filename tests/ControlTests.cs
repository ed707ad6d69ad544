using UnityEngine;
using Xunit;

public class ControlTests : Launch
{
    static Vector3 At(float x, float y) { return new Vector3(x, y, 0f); }

    [Fact]
    public void ATapMakesTheFishJumpAndTiltThenFall()
    {
        StartRun();
        // The fish must rise above this height within 0.1 s of the tap, and be below it again by
        // 3.1 s.
        float start = Fish.transform.position.y;
        Program.Touch(At(400, 300), At(400, 300), 1);
        Seconds(0.1f);
        Assert.True(Fish.transform.position.y > start);
        Assert.True(Fish.transform.GetChild(0).eulerAngles.z > 0f);

        Seconds(3f);
        Assert.True(Fish.transform.position.y < start);
        Assert.True(Fish.transform.GetChild(0).eulerAngles.z < 0f);
    }

    [Fact]
    public void DragsMoveTheFishWithinItsLimits()
    {
        StartRun();
        // A 100-pixel drag to the right must move the fish between 0.5 and 1 unit.
        Program.Touch(At(400, 300), At(500, 300), 6);
        Assert.InRange(Fish.transform.localPosition.x, 0.5f, 1f);
        // The long drags check the clamps with exact values: x stays within [-3.2, 3.3] and y
        // within [-6.03, 1].
        Program.Touch(At(400, 300), At(4000, 300), 6);
        Assert.Equal(3.3f, Fish.transform.localPosition.x);
        Program.Touch(At(400, 300), At(-8000, 300), 6);
        Assert.Equal(-3.2f, Fish.transform.localPosition.x);

        Program.Touch(At(400, 300), At(400, 4000), 6);
        Assert.Equal(1f, Fish.transform.localPosition.y);
        Program.Touch(At(400, 300), At(400, -8000), 6);
        Assert.Equal(-6.03f, Fish.transform.localPosition.y);

        // No sideways move while the fish is high.
        Fish.transform.position = new Vector3(0f, 1.6f, 0f);
        Program.Touch(At(400, 300), At(700, 300), 6);
        Assert.Equal(0f, Fish.transform.position.x);
    }
}
