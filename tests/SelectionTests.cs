/*
 * Drives truck colour choice and level selection through the same Game test base, checking scenes,
 * shown objects, the static counter and level number, and stored level progress.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : Game
{
    [Fact]
    public void TruckColourStepsRoundBothWaysThenGoesOn()
    {
        // The counter is set before opening, so the first colour is carColor4; next wraps it to 0,
        // and two steps back go from 0 to 4 to 3, which select keeps.
        CarSelecion.counter = 4;
        Open("TruckSelection");
        Assert.Equal("carColor4", Colour("carBody"));
        Type("next");
        Assert.Equal("carColor0", Colour("carBody"));
        Type("previous", "previous");
        Assert.Equal("carColor3", Colour("carBody"));
        Type("select");
        Assert.Equal("LevelSelection", Host.Scene);
        Assert.Equal(3, CarSelecion.counter);
    }

    [Fact]
    public void LevelButtonOpensGamePlayFiveSecondsLater()
    {
        Open("LevelSelection", "escape");
        Assert.Equal("TruckSelection", Host.Scene);
        Host.Load("LevelSelection");
        Type("lv3");
        Assert.True(Shown("loading"));
        Assert.Equal(1, Printed("ad interstitial shown"));
        Type("wait 4.98");
        Assert.Equal("LevelSelection", Host.Scene);
        Type("wait 0.02");
        Assert.Equal("GamePlay", Host.Scene);
        Assert.Equal(3, LevelSelection.LevelNo);
        Assert.True(Shown("lv3"));
    }

    [Fact]
    public void CompletedLevelUnlocksOnlyTheNext()
    {
        Open("LevelSelection", "wait 0.02");
        Assert.True(Shown("4"));
        // Completing level 3 stores 1 under lv3; afterwards only the object named 4 is hidden,
        // while 3 and 5 stay shown.
        Type("lv3", "wait 5", "touch DropPoint", "next");
        Assert.Equal(1, PlayerPrefs.GetInt("lv3"));
        Assert.Equal("LevelSelection", Host.Scene);
        Type("wait 0.02");
        Assert.False(Shown("4"));
        Assert.True(Shown("3"));
        Assert.True(Shown("5"));
    }
}
