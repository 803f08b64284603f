using UnityEngine;
using Xunit;

public class GamePlayTests : Game
{
    [Fact]
    public void TimeOutFailsTheLevelOnce()
    {
        LevelSelection.LevelNo = 1;
        Open("GamePlay", "wait 88");
        Assert.Equal("00:01", Text("TimeDisplay"));
        Type("wait 2.02");
        Assert.Equal("00:00", Text("TimeDisplay"));
        Assert.True(Shown("blackImgWait"));
        Assert.False(Shown("failPanel"));
        Type("wait 2", "wait 1");
        Assert.True(Shown("failPanel"));
        Assert.False(Shown("blackImgWait"));
        Assert.True(GameObject.Find("Truck").GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void TimerReadsEachSecondAcrossWholeMinutes()
    {
        LevelSelection.LevelNo = 2;
        Open("GamePlay");
        Assert.Equal("02:09", Text("TimeDisplay"));
        foreach ((string wait, string reading) in new[] { ("8", "02:01"), ("1", "02:00"), ("1", "01:59"), ("49", "01:10"), ("10", "01:00"), ("1", "00:59"), ("50", "00:09"), ("9", "00:00") })
        {
            Type("wait " + wait);
            Assert.Equal(reading, Text("TimeDisplay"));
        }
    }
}
