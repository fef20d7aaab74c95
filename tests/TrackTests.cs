/*
 * Runs the driving and touch scenes through the host and checks the engine state: gear and engine
 * pitch from wheel rpm, torque and steering from input axes, track pieces moved ahead of the car,
 * wheel meshes and skid marks, and objects moved by touches.
 */
using System;
using UnityEngine;
using Xunit;

public class TrackTests
{
    /// <summary>
    /// Reads the world position of a scene object found by its name.
    /// </summary>
    static Vector3 Position(string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void GearsShiftWithRpmAndPitchIsCapped()
    {
        Host host = Play.Start("track");
        Player car = GameObject.Find("car").GetComponent<Player>();
        AudioSource engine = car.GetComponent<AudioSource>();
        host.Run("rpm BackWheel 2000");
        Assert.Equal(3, car.CurrentGear);
        Assert.Equal(2f, engine.pitch);
        host.Run("frame");
        // Pitch is held at 2 while the gear changes, then drops a little on the next frame.
        Assert.Equal(1.94f, engine.pitch, 2);
        host.Run("rpm BackWheel 300");
        Assert.Equal(0, car.CurrentGear);
        host.Run("rpm BackWheel 1000");
        Assert.Equal(1, car.CurrentGear);
        // Setting rpm on an object without a wheel is expected to throw.
        Assert.Throws<ArgumentException>(() => host.Run("rpm ground 1000"));
    }

    [Fact]
    public void AxesDriveAndSteeringNarrowsWithSpeed()
    {
        Host host = Play.Start("track");
        WheelCollider front = GameObject.Find("FrontWheel").GetComponent<WheelCollider>();
        host.Do("axis Vertical 1", "axis Horizontal 1", "frame");
        // Full throttle is expected to give a back-wheel torque of 380 divided by 4.31.
        Assert.Equal(380f / 4.31f, GameObject.Find("BackWheel").GetComponent<WheelCollider>().motorTorque, 3);
        Assert.Equal(10f, front.steerAngle);
        host.Do("velocity car 0 0 40", "frame");
        // At speed 40 the full steering input turns the front wheel only 2 degrees instead of 10.
        Assert.Equal(2f, front.steerAngle);
    }

    [Fact]
    public void TrackPiecesLeapfrog()
    {
        Host host = Play.Start("track");
        host.Run("frame");
        for (int i = 1; i <= 5; i++)
            Assert.Equal(50f * (i - 1), Position("track" + i).z);
        Assert.Equal(-50f, Position("track6").z);
        host.Run("move car 0 0 4");
        // A short move leaves track6 behind. The next move sends it to 250, one piece past track5
        // at 200, and a longer one sends track1 past it.
        Assert.Equal(-50f, Position("track6").z);
        host.Run("move car 0 0 10");
        Assert.Equal(250f, Position("track6").z);
        host.Run("move car 0 0 60");
        Assert.Equal(300f, Position("track1").z);
        Assert.Equal(50f, Position("track2").z);
    }

    [Fact]
    public void WheelsSitOnTheGroundOrHangAndSkid()
    {
        Host host = Play.Start("track");
        host.Run("frame");
        Assert.Equal(0.5f, Position("BackWheelMesh").y, 3);
        host.Run("move BackWheel 0 5 -1.5");
        // Lifted off the ground, the wheel mesh hangs below the collider instead of sitting at
        // 0.5.
        Assert.Equal(4.7f, Position("BackWheelMesh").y, 3);
        float turned = GameObject.Find("BackWheelMesh").transform.rotation.eulerAngles.x;
        host.Do("rpm BackWheel 100", "frame");
        Assert.NotEqual(turned, GameObject.Find("BackWheelMesh").transform.rotation.eulerAngles.x);
        // A slip of 3 leaves no skid mark, whether the wheel hangs or touches the ground.
        Assert.DoesNotContain("skid(Clone)", host.Run("slip BackWheel 3"));
        Assert.DoesNotContain("skid(Clone)", host.Do("slip BackWheel 2", "move BackWheel 0 0.5 -1.5"));
        // A slip of -3 on the ground drops a skid mark under the wheel at height 0, and the next
        // frame adds another.
        Assert.Contains("skid(Clone).position = (0, 0, -1.5)", host.Run("slip BackWheel -3"));
        Assert.Contains("skid(Clone)#2.position = (0, 0, -1.5)", host.Run("frame"));
    }

    [Fact]
    public void TouchMovesTheObjectToATouchOnACollider()
    {
        Host host = Play.Start("touch");
        host.Do("touch 0 Began 10 10", "touch 0 Ended 10 10");
        // A touch that hits nothing leaves the marker at the origin.
        Assert.Equal(Vector3.zero.ToString(), Position("marker").ToString());
        host.Run("touch 1 Began 400 240");
        Assert.Equal("(0, 1.5, 0)", Position("marker").ToString());
    }

    [Fact]
    public void DragMovesTheBoxUntilTheTouchEnds()
    {
        Host host = Play.Start("touch");
        host.Do("touch 0 Began 400 240", "touch 0 Moved 410 240", "touch 0 Moved 500 300");
        Assert.Equal("(1.88, 0.5, 1.25)", Position("box").ToString());
        host.Do("touch 0 Ended 500 300", "touch 1 Moved 700 400");
        // After finger 0 lifts, moves by other fingers leave the box where it stopped.
        Assert.Equal("(1.88, 0.5, 1.25)", Position("box").ToString());
        host.Run("touch 2 Moved 100 100");
        Assert.Equal("(1.88, 0.5, 1.25)", Position("box").ToString());
    }
}
