/*
 * Drives the menu scenes through the Game test base: each test opens a scene, feeds input strings,
 * then checks the current scene, shown objects, printed lines or stored preferences. The tests
 * cover the loading delay, the control choice, the exit panel, the links, the return from truck
 * selection and the kept ad manager.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void LoadingOpensMenuAfterFiveSeconds()
    {
        // The two waits add up to exactly 5 seconds, and 4.98 is just short, so the scene must not
        // change yet.
        Open("Loading", "wait 4.98");
        Assert.Equal("Loading", Host.Scene);
        Type("wait 0.02");
        Assert.Equal("Menu", Host.Scene);
    }

    [Fact]
    public void PlayChoosesTheControlStyle()
    {
        Open("Menu", "play");
        Assert.True(Shown("controlPanel"));
        Assert.False(Shown("buttons"));
        Type("back");
        Assert.True(Shown("buttons"));
        Assert.False(Shown("controlPanel"));
        // Choosing steering both stores the choice under the Control key and moves on to truck
        // selection.
        Type("play", "steeringControl");
        Assert.Equal("Steering", PlayerPrefs.GetString("Control"));
        Assert.Equal("TruckSelection", Host.Scene);
    }

    [Fact]
    public void ExitPanelQuitsOrReturns()
    {
        Open("Menu", "exited");
        Assert.True(Shown("exitPanel"));
        Assert.Equal(1, Printed("ad interstitial shown"));
        Type("no");
        Assert.True(Shown("buttons"));
        Assert.False(Shown("exitPanel"));
        Type("escape");
        Assert.True(Shown("exitPanel"));
        Assert.False(Shown("buttons"));
        Assert.False(Host.HasQuit);
        Type("yes");
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void LinksOpenPrivacyAndStorePages()
    {
        Open("Menu", "more", "rate");
        Assert.Equal(1, Printed("url https://privacy.example/policy"));
        Assert.Equal(1, Printed("url https://play.google.com/store/apps/details?id=com.example.trailergame"));
    }

    [Fact]
    public void BackFromTruckSelectionOpensControlPanelOnce()
    {
        Open("TruckSelection", "escape");
        Assert.Equal("Menu", Host.Scene);
        Assert.True(Shown("controlPanel"));
        Assert.False(Shown("buttons"));
        // A second plain load of the menu must show the normal buttons again, so the control-panel
        // state holds for one return only.
        Host.Load("Menu");
        Assert.True(Shown("buttons"));
        Assert.False(Shown("controlPanel"));
    }

    [Fact]
    public void AdManagerIsKeptOnceAndLoadsEachNextInterstitial()
    {
        Open("Menu", "exited", "no", "exited");
        Assert.Equal(2, Printed("ad interstitial shown"));
        ADManager first = ADManager.Instance;
        Host.Load("Loading");
        // The instance must be the same object after a scene load, and by then the banner-hidden
        // line has been printed once.
        Assert.Same(first, ADManager.Instance);
        Assert.Equal(1, Printed("ad banner TopLeft hidden"));
    }
}
