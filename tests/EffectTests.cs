using UnityEngine;
using Xunit;

public class EffectTests : Launch
{
    [Fact]
    public void ArrowStandsTurnOnOneEveryStepAtTheArrowsPlace()
    {
        OpenLevel();
        Transform arrow = Find<GetPostion>().Arrow.transform;
        Seconds(1.3f);
        Assert.False(arrow.Find("ArrowStand_1").gameObject.activeSelf);
        // Stand i turns on by 1.3 + 1.4·i s, for example stand 1 by 2.7 s and stand 5 by 8.3 s.
        // Each one is checked before the next turns on.
        for (int i = 1; i < 6; i++)
        {
            Seconds(1.4f);
            Assert.True(arrow.Find("ArrowStand_" + i).gameObject.activeSelf);
            Assert.Equal(new Vector3(1f, 2f, 0f), arrow.Find("ArrowStand_" + i).localPosition);
            if (i < 5)
                Assert.False(arrow.Find("ArrowStand_" + (i + 1)).gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheCutFishHalvesFollowTheirPathsAndStopAtTheLastPoint()
    {
        OpenLevel();
        Transform cut = Find<test>().transform.Find("CutFish");
        // The back half is still moving at 0.75 s, has arrived by 1.55 s and is still there at
        // 2.55 s.
        Seconds(0.75f);
        Assert.NotEqual(new Vector3(0.07f, -6.30f, 0f), cut.Find("Back").localPosition);
        Seconds(0.8f);
        Assert.Equal(new Vector3(0.07f, -6.30f, 0f), cut.Find("Back").localPosition);
        Assert.Equal(new Vector3(1.18f, -6.15f, 0f), cut.Find("Front").localPosition);
        Seconds(1f);
        Assert.Equal(new Vector3(0.07f, -6.30f, 0f), cut.Find("Back").localPosition);
    }
}
