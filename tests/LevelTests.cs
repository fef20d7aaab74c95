/*
 * Plays the level1 scene through a Host fed with text commands and checks the text it returns:
 * GUI.drawn-style entries such as Box "Speed : 5" and Engine.log lines such as LoadLevel. Wheel
 * torques, PlayerPrefs values and GUIManager's dialog state are checked as well. Each test starts
 * the level with Play.Start and sends its inputs in order, mostly opening with a frame. The cases
 * cover driving by touch, parking, crashes, the clock running out, pausing and the horn.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// GameObject.Find only sees active objects, so an inactive or missing wheel makes this throw a
    /// NullReferenceException instead of failing an assertion.
    /// </summary>
    static float Torque(string wheel) => GameObject.Find(wheel).GetComponent<WheelCollider>().motorTorque;

    static float Brake(string wheel) => GameObject.Find(wheel).GetComponent<WheelCollider>().brakeTorque;

    [Fact]
    public void TouchButtonsDriveTheWheels()
    {
        Host host = Play.Start("level1");
        Assert.Contains("Box \"Speed : 5\"", host.Do("frame", "velocity sattelzugmaschine_02 0 0 5"));
        host.Run("touch 0 Began 760 80");
        // The third argument rounds both values to three decimal places before they are compared.
        Assert.Equal(45f, Torque("BackLeftWheel"), 3);
        Assert.Equal(45f, Torque("BackRightWheel"), 3);
        host.Do("touch 0 Ended 760 80", "frame");
        Assert.Equal(0f, Torque("BackLeftWheel"));
        // After a tap at 700,240 has ended, the same press at 760,80 drives the back wheels with
        // -45 instead of 45.
        host.Do("touch 1 Began 700 240", "touch 1 Ended 700 240", "touch 2 Began 760 80");
        Assert.Equal(-45f, Torque("BackRightWheel"), 3);
        host.Do("touch 2 Ended 760 80", "frame", "touch 3 Began 690 40");
        Assert.Equal(0f, Torque("BackLeftWheel"));
        // While 690,40 is held, every wheel carries a brake torque of 10, and releasing it and
        // running a frame brings the front left brake back to 0.
        foreach (string wheel in new[] { "FrontLeftWheel", "FrontRightWheel", "BackLeftWheel", "BackRightWheel" })
            Assert.Equal(10f, Brake(wheel));
        host.Do("touch 3 Ended 690 40", "frame");
        Assert.Equal(0f, Brake("FrontLeftWheel"));
    }

    [Fact]
    public void ParkingCompletesTheLevelAndOpensTheNext()
    {
        Host host = Play.Start("level1");
        string success = host.Do("frame", "move sattelzugmaschine_02 0.5 0 39.5", "frame");
        Assert.Contains("DrawTexture level-cmplted-frame", success);
        Assert.DoesNotContain("Speed :", success);
        Assert.Equal(159, PlayerPrefs.GetInt("level1"));
        // With level-cmplted-frame shown, the buttons at y 227 ask for level 2 at x 270, a reload
        // of level1 at x 395 and the manue scene at x 520.
        Assert.Contains("LoadLevel 2", host.Run("click 270 227"));
        Assert.Equal("level2", Application.loadedLevelName);

        host = new Host("level1");
        host.Do("frame", "move sattelzugmaschine_02 0 0 40", "frame");
        Assert.Contains("LoadLevel level1", host.Run("click 395 227"));
        host.Do("frame", "move sattelzugmaschine_02 0 0 40", "frame");
        Assert.Contains("LoadLevel manue", host.Run("click 520 227"));
        string map = host.Do("click 600 180", "frame");
        Assert.Equal(3, Play.Count(map, "DrawTexture on-stars"));
        Assert.DoesNotContain("Button LevelsMenu/lock at 400,245", map);
        Assert.Contains("Button LevelsMenu/lock at 570,245", map);
    }

    [Fact]
    public void NearTheParkingAreaIsNotParked()
    {
        Host host = Play.Start("level1");
        // Parking at 0.5,0,39.5 or 0,0,40 completes the level, but an offset of 0.9 on x or a z of
        // 40.9 does not.
        Assert.DoesNotContain("level-cmplted-frame", host.Do("frame", "move sattelzugmaschine_02 0.9 0 40", "frame"));
        Assert.DoesNotContain("level-cmplted-frame", host.Do("move sattelzugmaschine_02 0 0 40.9", "frame"));
    }

    [Theory]
    [InlineData("Aicar", "sattelzugmaschine_02", true)]
    [InlineData("trafic", "sattelzugmaschine_02", true)]
    [InlineData("drum", "trafic", true)]
    [InlineData("wood", "ground", true)]
    [InlineData("ground", "sattelzugmaschine_02", false)]
    public void HitsThatCrash(string a, string b, bool crashes)
    {
        Host host = Play.Start("level1");
        string report = host.Do("frame", "collide " + a + " " + b, "frame");
        // Only the hit between ground and the truck leaves play running; every other pair draws
        // failed-frame and sets GUIManager's dialog to Crashed.
        Assert.Equal(crashes, report.Contains("DrawTexture failed-frame"));
        Assert.Equal(crashes, GUIManager.Instance.isDialog && GUIManager.Instance.dialog == eDialogs.Crashed);
    }

    [Fact]
    public void CrashedDialogAndNoCrashCarriedIntoTheNextLevel()
    {
        Host host = Play.Start("level1");
        host.Do("frame", "collide Aicar sattelzugmaschine_02");
        Assert.Contains("LoadLevel manue", host.Run("click 470 227"));
        string level = host.Do("click 600 180", "click 200 230", "frame");
        Assert.Equal("level1", Application.loadedLevelName);
        Assert.DoesNotContain("failed-frame", level);
        host.Run("collide trafic sattelzugmaschine_02");
        Assert.Contains("LoadLevel level1", host.Run("click 300 227"));
        Assert.DoesNotContain("failed-frame", host.Run("frame"));
    }

    [Fact]
    public void TimeRunsOut()
    {
        Host host = Play.Start("level1");
        // 02:30 is 150 seconds in FormatTime's mm:ss, since 150 / 60 = 2 and 150 % 60 = 30; 148
        // seconds more leave 2, shown as 00:02, and 2 more bring the TimeOver dialog.
        Assert.Contains("Box \"Time : 02:30\"", host.Run("wait 10"));
        Assert.Contains("Box \"Time : 00:02\"", host.Run("wait 148"));
        string over = host.Run("wait 2");
        Assert.Contains("DrawTexture failed-frame", over);
        Assert.Equal(eDialogs.TimeOver, GUIManager.Instance.dialog);
        Assert.Contains("LoadLevel manue", host.Run("click 470 227"));
    }

    [Fact]
    public void PauseHoldsTheClockAndResumeCarriesOn()
    {
        Host host = Play.Start("level1");
        host.Run("wait 10");
        // The button at 760,40 pauses play, and the clock holds at 02:29 through ten paused
        // seconds and through resuming at 270,227. Ten seconds of play then bring it to 02:18.
        string paused = host.Do("click 760 40", "wait 10");
        Assert.Contains("DrawTexture pause-menu-frame", paused);
        Assert.Contains("Box \"Time : 02:29\"", paused);
        string resumed = host.Run("click 270 227");
        Assert.DoesNotContain("pause-menu-frame", resumed);
        Assert.Contains("Box \"Time : 02:29\"", resumed);
        Assert.Contains("Box \"Speed : 0\"", resumed);
        Assert.Contains("Box \"Time : 02:18\"", host.Run("wait 10"));
        Assert.Contains("LoadLevel manue", host.Do("click 760 40", "click 520 227"));
    }

    [Fact]
    public void TriggerSoundsTheHorn()
    {
        Host host = Play.Start("level1");
        Assert.Contains("sattelzugmaschine_02 plays horn", host.Do("frame", "trigger sattelzugmaschine_02 trigger"));
    }
}
