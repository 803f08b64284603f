/*
 * Runs the GamePlay scene through the same typed commands a player uses, then checks objects
 * shown, texts, time scale, PlayerPrefs and printed ad lines. Host.Reset does not touch the game's
 * static fields, so each test sets LevelSelection.LevelNo or CarSelecion.counter before Open and
 * relies on nothing left by an earlier test.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests : Game
{
    [Fact]
    public void LevelStartsAsChosen()
    {
        CarSelecion.counter = 1;
        // The colour starts at 1 and "next" makes it 2, hence carColor2 below. "wait 5" lets the
        // scenes that follow lv2 run their course into GamePlay.
        Open("Menu", "play", "tiltControl", "next", "select", "lv2", "wait 5");
        Assert.Equal("GamePlay", Host.Scene);
        Transform truck = GameObject.Find("Truck").transform;
        Assert.Equal(new Vector3(712.91f, 1.34f, 428.03f), truck.position);
        Assert.Equal(-90f, truck.rotation.eulerAngles.y);
        Assert.True(Shown("lv2"));
        Assert.False(Shown("lv1"));
        Assert.True(Shown("infoScreen"));
        Assert.Equal("Deliver the trailer to the drop point before the time runs out.", Text("MissionText"));
        Assert.Equal("02:09", Text("TimeDisplay"));
        Assert.Equal("skybox2", RenderSettings.skybox.name);
        Assert.Equal("carColor2", Colour("carBody"));
        Assert.Equal("carColor2", Colour("carBody1"));
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        // Newlines are normalised, so the check holds where Console writes "\r\n".
        Assert.EndsWith("ad banner TopLeft hidden\nad banner TopRight hidden\n", printed.ToString().Replace("\r", ""));
    }

    [Fact]
    public void DropPointCompletesTheLevel()
    {
        LevelSelection.LevelNo = 5;
        Open("GamePlay", "touch DropPoint");
        Assert.True(Shown("completePanel"));
        Assert.False(Shown("rccButtons"));
        // Time.timeScale is static and outlives the load; Host.Reset puts it back to 1 for the
        // next test.
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("lv5"));
        Assert.Equal(1, Printed("ad interstitial shown"));
        Assert.Equal(1, Printed("ad banner TopLeft shown"));
        Assert.Equal(1, Printed("ad banner TopRight shown"));
    }

    [Fact]
    public void TrafficAccidentFailsTheLevel()
    {
        LevelSelection.LevelNo = 1;
        Open("GamePlay", "touch TrafficCar");
        Assert.True(Shown("blackImgWait"));
        Assert.True(GameObject.Find("Truck").GetComponent<Rigidbody>().isKinematic);
        // 1.98 seconds is 99 frames, just short of two seconds, so the fail panel must still be
        // hidden; one more frame reaches two seconds and shows it.
        Type("wait 1.98");
        Assert.False(Shown("failPanel"));
        Type("wait 0.02");
        Assert.True(Shown("failPanel"));
        Assert.False(Shown("blackImgWait"));
    }

    [Fact]
    public void PauseAndResume()
    {
        LevelSelection.LevelNo = 1;
        Open("GamePlay", "pasue");
        Assert.True(Shown("pasuePanel"));
        Assert.False(Shown("map"));
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Equal(1, Printed("ad banner TopRight shown"));
        Type("resume");
        Assert.False(Shown("pasuePanel"));
        Assert.True(Shown("map"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(3, Printed("ad banner TopRight hidden"));
    }

    [Fact]
    public void AfterALevelRestartHomeAndMore()
    {
        LevelSelection.LevelNo = 4;
        Open("GamePlay", "touch DropPoint", "more");
        Assert.Equal(1, Printed("url https://play.google.com/store/apps/developer?id=Example+Studio"));
        Type("restart");
        Assert.Equal("GamePlay", Host.Scene);
        Assert.False(Shown("completePanel"));
        Assert.True(Shown("lv4"));
        Type("home");
        Assert.Equal("Loading", Host.Scene);
        Type("wait 5");
        Assert.Equal("Menu", Host.Scene);
    }

    [Fact]
    public void CameraButtonCyclesFourCameras()
    {
        Open("GamePlay");
        // Each press of camSecond moves the single shown camera one step, second, third, fourth,
        // rccCam, and back to second.
        foreach (string camera in new[] { "secondCam", "thirdCam", "forthCam", "rccCam", "secondCam" })
        {
            Type("camSecond");
            foreach (string other in new[] { "secondCam", "thirdCam", "forthCam", "rccCam" })
                Assert.Equal(other == camera, Shown(other));
        }
    }

    [Fact]
    public void HornSoundsThreeSecondsAndOkClosesInfo()
    {
        Open("GamePlay", "horn");
        Assert.True(Shown("truckhorn"));
        // 149 frames leave the horn on; the 150th frame completes three seconds and turns it off.
        Type("wait 2.98");
        Assert.True(Shown("truckhorn"));
        Type("wait 0.02");
        Assert.False(Shown("truckhorn"));
        Assert.True(Shown("infoScreen"));
        Type("ok");
        Assert.False(Shown("infoScreen"));
    }

    [Fact]
    public void MinimapMarkerFollowsTheTruckAt60()
    {
        Open("GamePlay");
        GameObject.Find("Truck").transform.position = new Vector3(3, 5, -7);
        Type("wait 0.02");
        // The marker copies the truck's x and z and keeps y at 60.
        Assert.Equal(new Vector3(3, 60, -7), GameObject.Find("MinimapMarker").transform.position);
    }

    [Fact]
    public void WheelsSpinAtAConstantRate()
    {
        Open("GamePlay", "wait 1");
        foreach (string wheel in new[] { "frontLeft", "frontRight", "backLeft", "backRight" })
            Assert.Equal(4000f, GameObject.Find(wheel).transform.rotation.eulerAngles.x, 1f);
    }

    [Fact]
    public void TimeOutFailsTheLevelOnce()
    {
        LevelSelection.LevelNo = 1;
        // Level 1's timer reads 00:01 after 88 seconds. It reaches zero within the next 2.02, and
        // the fail panel follows three seconds on.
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
        // The waits add up from 02:09, so each reading is the time left after all the waits so
        // far, across the 02:00 and 01:00 minute boundaries.
        foreach ((string wait, string reading) in new[] { ("8", "02:01"), ("1", "02:00"), ("1", "01:59"), ("49", "01:10"), ("10", "01:00"), ("1", "00:59"), ("50", "00:09"), ("9", "00:00") })
        {
            Type("wait " + wait);
            Assert.Equal(reading, Text("TimeDisplay"));
        }
    }
}
