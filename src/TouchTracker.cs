/*
 * Turns one finger's touch into car controls by writing PlayerCar_Script's static fields. The
 * constructor stores the finger id and runs Begin, then Update, with the first touch. Begin
 * hit-tests the press against static button rectangles and sets this tracker's flags. Update turns
 * those flags into throttle and brake values and should be called as the touch moves. End clears
 * only what this finger set.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchTracker
{
    [Serializable]
    public enum eDirections
    {
        Right,
        Left,
        Down,
        Up
    }

    public int fingerId;

    public Touch touch;

    public bool isDirty;

    public float totalTime;

    public Touch firstTouch;

    private Transform cube;

    private Camera cameraC;

    public bool gearChanged;

    public Transform target;

    public bool moveForward;

    public bool moveBackward;

    public bool brake;

    public PlayerCar_Script player;

    public bool Accelerate;

    public bool isSteering;

    public bool steer;

    public bool m = true;

    public bool cs;

    public TouchTracker(Touch firstTouch)
    {
        fingerId = firstTouch.fingerId;
        this.firstTouch = firstTouch;
        Begin(firstTouch);
        Update(firstTouch);
    }

    public virtual void Begin(Touch touch)
    {
        // Touch y counts up from the bottom of the screen, so subtracting it from Screen.height
        // measures from the top, the space the button rectangles are tested in; e.g. height 1080
        // and touch y 100 give 980.
        Vector2 pos = new Vector2(touch.position.x, Screen.height - touch.position.y);
        // The same forward button drives forward when isParkingGear is set and reverses otherwise.
        if (PlayerCar_Script.btnForwardRect.Contains(pos))
        {
            PlayerCar_Script.ForwardButtonPressed = true;
            if (PlayerCar_Script.isParkingGear)
                moveForward = true;
            else
                moveBackward = true;
        }
        if (PlayerCar_Script.btnBrakeRect.Contains(pos))
        {
            PlayerCar_Script.BrakeButtonPressed = true;
            brake = true;
        }
        // The gear toggles once per press, only when the touch begins.
        if (PlayerCar_Script.tglbtnParkingRect.Contains(pos))
        {

            isSteering = true;
            if (!PlayerCar_Script.isParkingGear)
                PlayerCar_Script.isParkingGear = true;
            else
                PlayerCar_Script.isParkingGear = false;
        }
    }


    public virtual void Update(Touch touch)
    {
        this.touch = touch;
        isDirty = true;

        // If the gear flipped while held, moveForward becomes moveBackward here and the next block
        // applies -0.9 in this same call; the opposite swap only takes effect on the following
        // Update, because the forward block has already run.
        if (moveForward)
        {
            if (PlayerCar_Script.isParkingGear)
                PlayerCar_Script.throttleValue = 0.9f;
            else
            {
                PlayerCar_Script.isParkingGear = false;
                moveForward = false;
                moveBackward = true;
            }

        }
        if (moveBackward)
        {
            if (PlayerCar_Script.isParkingGear == false)
                PlayerCar_Script.throttleValue = -0.9f;
            else
            {
                PlayerCar_Script.isParkingGear = true;
                moveForward = true;
                moveBackward = false;
            }
        }
        // The brake holds at 10 until End resets it to 0.
        if (brake)
            PlayerCar_Script.brakeValue = 10;
    }

    public virtual void Clean()
    {

        // Only the dirty mark is cleared; control flags stay until End.
        isDirty = false;
    }

    public virtual void End()
    {

        // Forward and backward both release the one forward button and zero the throttle.
        if (moveForward)
        {
            moveForward = false;
            PlayerCar_Script.ForwardButtonPressed = false;
            PlayerCar_Script.throttleValue = 0;

        }
        if (moveBackward)
        {
            moveBackward = false;
            PlayerCar_Script.ForwardButtonPressed = false;
            PlayerCar_Script.throttleValue = 0;
        }
        if (brake)
        {
            brake = false;
            PlayerCar_Script.BrakeButtonPressed = false;
            PlayerCar_Script.brakeValue = 0;
        }
    }
}
