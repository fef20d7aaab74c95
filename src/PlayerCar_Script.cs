/*
 * Drives the truck and runs its level. Update copies the speed into GameConstants, flags
 * completion when the truck is within 0.8 of the parking area, keeps one TouchTracker per finger,
 * and turns the static throttleValue and brakeValue into wheel torque. Each GUI pass, showgui
 * draws the pause button and timer while playing. On completion, crash, time-out or pause it
 * sleeps the body, hides the speedometer and asks GUIManager once for a dialog. GUIManager then
 * calls ShowDialog, whose buttons load levels. Static flags outlive a reload, which is why Start
 * resets some of them.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
    public WheelCollider FrontLeftWheel;

    public WheelCollider FrontRightWheel;

    public WheelCollider BackLeftWheel;

    public WheelCollider BackRightWheel;

    public Texture Starttexture;

    public Texture buttontexture;

    public GUIStyle labels;

    public AudioClip horn;

    public Texture ForwardButtonNormalText;

    public Texture ForwardButtonActiveText;

    public Texture2D TitleTexture;

    public Texture2D warningtexture;

    public Texture2D levelfailedtxture;

    public Texture2D LevelPausedTexture;

    public Texture ParkingToggleBtn;

    public Texture ReverseToggleBtn;

    public GUIStyle CameraButtonStyle;

    public GUIStyle RestartButtonStyle;

    public GUIStyle LevelsButtonStyle;

    public GUIStyle NextButtonStyle;

    public GUIStyle PausedButtonStyle;

    public GUIStyle ResumeButtonStyle;

    public Texture BrakeButtonNormalText;

    public Texture BrakeButtonActiveText;

    [NonSerialized]
    public static bool ForwardButtonPressed;

    [NonSerialized]
    public static bool BackwardButtonPressed;

    [NonSerialized]
    public static bool CameraViewChanged;

    [NonSerialized]
    public static bool BrakeButtonPressed;

    /// <summary>
    /// Set by Update once the truck is parked and never cleared here; showgui reads it every pass.
    /// </summary>
    public bool levelCompleted;

    /// <summary>
    /// Static and set by any contact with an "Aicar" collider. GUIManager.GameOver uses it to
    /// choose Crashed over TimeOver, and Start clears it because a static survives reloading the
    /// level.
    /// </summary>
    [NonSerialized]
    public static bool isCrashed;

    /// <summary>
    /// Set once startTime reaches timeDuration, and never cleared.
    /// </summary>
    public bool timeOver;

    [NonSerialized]
    public static Rect btnForwardRect;

    [NonSerialized]
    public static Rect btnForwardRect1;

    [NonSerialized]
    public static Rect btnBackwardRect;

    [NonSerialized]
    public static Rect tglbtnParkingRect;

    [NonSerialized]
    public static Rect btnBrakeRect;

    [NonSerialized]
    public static Rect btnBrakeRect1;

    private Rect GroupRect;

    private Rect CameraRect;

    private Rect pauseRect;

    private Rect DialogBoxRect;

    public float[] GearRatio;

    public int CurrentGear;

    public int score;

    /// <summary>
    /// Acts as a one-shot latch, so GameOver is requested once even though showgui runs every GUI
    /// pass. It is shared by the crash and time-over paths.
    /// </summary>
    public bool isDeathAds = true;

    public bool ischartboostAds = true;

    [NonSerialized]
    public static bool TrailerParked;

    [NonSerialized]
    public static bool cemracollision;

    /// <summary>
    /// trackers holds the live TouchTracker objects, and trackerLookup maps a fingerId to its
    /// tracker, or to null after it ended.
    /// </summary>
    public System.Collections.ArrayList trackers = new System.Collections.ArrayList();

    public System.Collections.Hashtable trackerLookup = new System.Collections.Hashtable();

    public bool Isresume;

    public float EngineTorque = 50f;

    public float MaxEngineRPM = 300f;

    public float MinEngineRPM = 100f;

    /// <summary>
    /// Update scales EngineTorque by this to get the back wheels' motor torque: 0.5 gives 25 with
    /// the default 50.
    /// </summary>
    [NonSerialized]
    public static float throttleValue;

    /// <summary>
    /// Applied unscaled as brake torque on all four wheels.
    /// </summary>
    [NonSerialized]
    public static float brakeValue;

    private float EngineRPM;

    [NonSerialized]
    public static bool isParkingGear = true;

    [NonSerialized]
    public static bool crashed = true;

    [NonSerialized]
    public static bool cemratuch = true;

    public GUISkin mainskin;

    private bool doWindow0 = false;

    public GUIStyle style;

    private eCameraAngles cameraCurrentView = eCameraAngles.steeringview;

    private egamestate gmstate = egamestate.play;

    [NonSerialized]
    public static float xAxis;

    public AudioSource aud;

    public AudioClip diconnectbodysounds;

    public AudioClip enginstartsound;

    public AudioClip Idlesound;

    public bool isPaused;

    public bool isAdCalled;

    public bool issleepede;

    /// <summary>
    /// Latch that keeps LevelComplete to one call.
    /// </summary>
    private bool isleadAds = true;

    public bool isMenuAds = true;

    public int w;

    public int h;

    /// <summary>
    /// Whole seconds since level load, plus one. showgui refreshes it only while nothing has
    /// stopped play, so the clock freezes on crash, pause or completion.
    /// </summary>
    public int startTime;

    public int Etimer;

    /// <summary>
    /// The startTime at the moment of pausing; on resume the time spent paused is added to
    /// timeDuration.
    /// </summary>
    public int timer;

    [NonSerialized]
    public static int time1;

    public bool timenoted;

    /// <summary>
    /// Level time limit in seconds.
    /// </summary>
    public double timeDuration = 160f;

    public ConfigurableJoint myJoint;

    public virtual void Awake()
    {
        startTime = (int)Time.time;
    }

    public virtual void Start()
    {
        // Needs GUIManager.Instance, which GUIManager sets in Awake.
        GUIManager.Instance.loading.SetActive(false);
        Time.timeScale = 1f;
        w = Screen.width;
        h = Screen.height;
        // Both are statics, so values left over from a previous run of the level would otherwise
        // carry over.
        TrailerParked = false;
        isCrashed = false;
        // Lowers the centre of mass 0.5 below the body's origin.
        GetComponent<Rigidbody>().centerOfMass = new Vector3(0.0f, -0.5f, 0.0f);
        BrakeButtonNormalText = (Texture)Resources.Load("brake");
        BrakeButtonActiveText = (Texture)Resources.Load("brake");
        TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
        warningtexture = (Texture2D)Resources.Load("warning");
        levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
        buttontexture = (Texture)Resources.Load("button");
        CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");
        diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-sound-001");
        enginstartsound = (AudioClip)Resources.Load("startsound");
        Idlesound = (AudioClip)Resources.Load("EngineIdle");
        LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
        RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
        RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
        RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
        LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
        LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
        LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
        NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
        NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
        NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
        PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
        PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
        PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");
        ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
        ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
        ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
        // Rects are laid out on an 800×480 design and scaled to the screen by GetWidth and
        // GetHeight. On a 1600-wide screen, GetWidth(735) is 1470 and GetWidth(150) is 300.
        btnForwardRect = new Rect(GetWidth(735f), GetHeight(335f), GetWidth(50f), GetHeight(139f));
        btnForwardRect1 = new Rect(GetWidth(735f), GetHeight(350f), GetWidth(50f), GetHeight(125f));
        btnBackwardRect = new Rect(GetWidth(180f), GetHeight(40f), GetWidth(150f), GetHeight(69f));
        tglbtnParkingRect = new Rect(GetWidth(660f), GetHeight(180f), GetWidth(130f), GetHeight(130f));
        btnBrakeRect = new Rect(GetWidth(655f), GetHeight(405f), GetWidth(70f), GetHeight(69f));
        btnBrakeRect1 = new Rect(GetWidth(655f), GetHeight(415f), GetWidth(70f), GetHeight(59f));
        GroupRect = new Rect(0.0f, 0.0f, GetWidth(800f), GetHeight(480f));
        // Unlike the others, this rect is in raw pixels and uses integer halves of the screen
        // size: 1600×960 gives x 420 and y 230.
        DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300f, 300f);
        CameraRect = new Rect(GetWidth(730f), GetHeight(10f), GetWidth(60f), GetHeight(59f));
        // Same area as CameraRect; only pauseRect gets a button, in playstate.
        pauseRect = new Rect(GetWidth(730f), GetHeight(10f), GetWidth(60f), GetHeight(59f));
        CameraViewChanged = false;
        cameraCurrentView = eCameraAngles.Normal;
        labels.normal.textColor = Color.white;
        // showgui sets labels.fontSize again from TimerFormat before drawing the timer.
        labels.fontSize = GetWidth(36f);
        labels.font = (Font)Resources.Load("28 Days Later_0");
        myJoint = GetComponent<ConfigurableJoint>();
        // The start sound plays once, then the idle clip becomes the source's clip and starts 2 s
        // later.
        GetComponent<AudioSource>().PlayOneShot(enginstartsound);
        GetComponent<AudioSource>().clip = Idlesound;
        GetComponent<AudioSource>().PlayDelayed(2f);

    }

    public virtual void Update()
    {
        // A stored Resume of 1 resumes play like the dialog's Resume button. It is set back to 0
        // so it acts only once.
        if (PlayerPrefs.GetInt("Resume") == 1)
        {
            PlayerPrefs.SetInt("Resume", 0);
            isPaused = false;
            gmstate = egamestate.play;
            print("PAused completed");
            // Adds the paused span to the limit, as in ShowDialog: paused at startTime 31 and
            // resumed at 41.0 s gives 160 + 41 − 31 = 170.
            timeDuration += Time.timeSinceLevelLoad - timer;
        }

        GameConstants.PlayerCarSpeed = GetComponent<Rigidbody>().velocity.magnitude;
        GameObject parkingarea = GameObject.Find("parkingarea");
        GameObject sattelzugmaschine_02 = GameObject.Find("sattelzugmaschine_02");

        // The test checks x and z within ±0.8 of the parking area and ignores y. With the area at
        // (0, 0, 40), a truck at (0.5, 0, 39.5) completes the level.
        if (sattelzugmaschine_02.transform.position.x <= parkingarea.transform.position.x + 0.8f && sattelzugmaschine_02.transform.position.x >= parkingarea.transform.position.x - 0.8f && sattelzugmaschine_02.transform.position.z <= parkingarea.transform.position.z + 0.8f && sattelzugmaschine_02.transform.position.z >= parkingarea.transform.position.z - 0.8f)
        {
            print("level completed");
            levelCompleted = true;
        }



        #region Touch codes   
        // Every tracker is cleaned first. Then each touch present this frame updates its tracker,
        // or begins one if there is none, and any tracker whose isDirty is still false is ended.
        foreach (TouchTracker tracker in trackers)
        {
            tracker.Clean();
        }

        foreach (Touch touch in Input.touches)
        {
            // The Hashtable indexer gives null both for an unseen finger and for one EndTracking
            // has set to null, so both start a new tracker.
            TouchTracker t = (TouchTracker)trackerLookup[touch.fingerId];

            if (t != null)
                t.Update(touch);
            else
                BeginTracking(touch);
        }

        // Ended trackers are gathered first because EndTracking removes from trackers, which the
        // loop above is enumerating.
        System.Collections.ArrayList finishedTrackers = new System.Collections.ArrayList();

        foreach (TouchTracker t in trackers)
        {
            if (!t.isDirty)
                finishedTrackers.Add(t);
        }

        foreach (TouchTracker t in finishedTrackers)
        {
            EndTracking(t);
        }
        #endregion
        // Only the back wheels are driven.
        BackLeftWheel.motorTorque = BackRightWheel.motorTorque = EngineTorque * throttleValue;
        FrontLeftWheel.brakeTorque = FrontRightWheel.brakeTorque = BackLeftWheel.brakeTorque = BackRightWheel.brakeTorque = brakeValue;
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Any one contact whose collider is tagged "Aicar" is enough.
        foreach (ContactPoint contact in collision.contacts)
        {
            if (contact.otherCollider.tag.Equals("Aicar"))
                isCrashed = true;
        }
    }

    /// <summary>
    /// Any collider entering any trigger on the truck sounds the horn.
    /// </summary>
    public virtual void OnTriggerEnter(Collider player)
    {
        GetComponent<AudioSource>().PlayOneShot(horn);
    }

    public virtual TouchTracker BeginTracking(Touch touch)
    {
        TouchTracker tracker = new TouchTracker(touch);
        trackers.Add(tracker);
        trackerLookup[touch.fingerId] = tracker;
        return tracker;
    }

    public virtual void EndTracking(TouchTracker tracker)
    {
        tracker.End();
        trackers.Remove(tracker);
        // The key is kept with a null value rather than removed; the lookup above treats both
        // alike.
        trackerLookup[tracker.fingerId] = null;
    }

    public virtual void OnGUI()
    {
        showgui();
        // Worked out after showgui has drawn, so the timer shown lags one GUI pass. Mid-play,
        // timeDuration 160 and startTime 31 give 129.
        Etimer = (int)(timeDuration - startTime);
    }

    public virtual void showgui()
    {

        if (gmstate == egamestate.play)
        {
            playstate();
            Time.timeScale = 1f;
            GetComponent<SpeedMeter>().enabled = true;
        }
           
        if (levelCompleted && !isCrashed && !isPaused)
        {
            PlayerPrefs.SetInt(Application.loadedLevelName, score);
            // Stores the current index under the next index's key: finishing level3, at index 3,
            // writes LockedLevel4 = 3.
            PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel);
            PlayerPrefs.Save();
            GetComponent<Rigidbody>().Sleep();
            score = (int)(timeDuration - startTime);
            GetComponent<SpeedMeter>().enabled = false;
            gmstate = egamestate.nonplay;
            if (isleadAds)
            {
                GUIManager.Instance.LevelComplete();

                isleadAds = false;
            }
        }
        else if (isCrashed && !isPaused && !levelCompleted)
        {
            GetComponent<SpeedMeter>().enabled = false;
            if (isDeathAds)
            {
                GUIManager.Instance.GameOver();
                isDeathAds = false;
            }
            gmstate = egamestate.nonplay;

            if (!timenoted)
            {
                // Noted only once, 1.5 s after the crash, and truncated to whole seconds.
                time1 = (int)(Time.time + 1.5f);
                timenoted = true;
            }
        }

        if (!isCrashed && !isPaused && !levelCompleted)
            startTime = (int)Time.timeSinceLevelLoad + 1;
        // Without a pause the limit is reached when startTime hits 160, which happens at 159 s
        // since load.
        if (startTime < this.timeDuration)
        {
            labels.fontSize = TimerFormat.getFontSize(20);

            GUI.Box(new Rect(0.65f * w, 0.02f * h, 200f, 40f), "Time : " + TimerFormat.FormatTime(Etimer), labels);

        }
        else
            timeOver = true;
        // Shares the isDeathAds latch with the crash path, so only one GameOver request is made.
        if (timeOver && !isCrashed)
        {
            print("timeover");
            GetComponent<Rigidbody>().Sleep();
            gmstate = egamestate.nonplay;
            GetComponent<SpeedMeter>().enabled = false;
            if (isDeathAds)
            {
                GUIManager.Instance.GameOver();
                isDeathAds = false;
            }
        }


        // Keeps the body asleep and play stopped for every GUI pass while paused.
        if (isPaused && !timeOver && !isCrashed)
        {
            GetComponent<Rigidbody>().Sleep();
            gmstate = egamestate.nonplay;
            GetComponent<SpeedMeter>().enabled = false;
        }

    }

    public virtual void playstate()
    {
        // Pressing the button pauses, keeps startTime in timer for the resume arithmetic, and asks
        // GUIManager for the pause dialog.
        if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
        {
            isPaused = true;
            timer = startTime;
            GetComponent<Rigidbody>().Sleep();
            GUIManager.Instance.OnPause();
            if (isMenuAds)
                isMenuAds = false;
        }
        GUI.skin = mainskin;
    }

    /// <summary>
    /// Called by GUIManager.OnGUI every pass while a dialog is up, with buttons placed in 800×480
    /// design units. Restart reloads by name, the menu button loads "manue", and Next loads the
    /// next build index, so level3 goes to level4.
    /// </summary>
    public virtual void ShowDialog(eDialogs dialog)
    {
        if (dialog == eDialogs.Success)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), TitleTexture);
            if (GUI.Button(new Rect(GetWidth(470f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, LevelsButtonStyle))
            {
                Application.LoadLevel("manue");
            }
            if (GUI.Button(new Rect(GetWidth(345f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(GetWidth(220f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, NextButtonStyle))
                Application.LoadLevel(Application.loadedLevel + 1);
            GUI.EndGroup();
        }
        if (dialog == eDialogs.Crashed)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), levelfailedtxture);
            if (GUI.Button(new Rect(GetWidth(250f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
                // Cleared here as well as in Start, because the flag is static.
                isCrashed = false;
            }

            if (GUI.Button(new Rect(GetWidth(420f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, LevelsButtonStyle))
                Application.LoadLevel("manue");
            GUI.EndGroup();
        }
        if (dialog == eDialogs.TimeOver)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), levelfailedtxture);
            if (GUI.Button(new Rect(GetWidth(250f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(GetWidth(420f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, LevelsButtonStyle))
                Application.LoadLevel("manue");
            GUI.EndGroup();
        }
        if (dialog == eDialogs.Paused)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), LevelPausedTexture);
            if (GUI.Button(new Rect(GetWidth(220f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, ResumeButtonStyle))
            {
                isPaused = false;
                isMenuAds = true;
                gmstate = egamestate.play;
                // Resuming at 41.0 s after pausing at startTime 31 raises the limit from 160 to
                // 170, so the countdown carries on from 128 instead of losing the pause.
                timeDuration = timeDuration + Time.timeSinceLevelLoad - timer;

            }

            if (GUI.Button(new Rect(GetWidth(345f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, RestartButtonStyle))

                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(GetWidth(470f), GetHeight(200f), GetWidth(100f), GetHeight(54f)), string.Empty, LevelsButtonStyle))

                Application.LoadLevel("manue");
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Scales a height on the 480-high design to the screen: with Screen.height 960, 240 is 50% and
    /// gives 480.
    /// </summary>
    public virtual int GetHeight(float value)
    {
        float percentage = value * 100 / 480;
        return UnityScript.Lang.UnityBuiltins.parseInt(Screen.height * percentage / 100);
    }

    /// <summary>
    /// Scales a width on the 800-wide design: with Screen.width 1600, 400 is 50% and gives 800.
    /// </summary>
    public virtual int GetWidth(float value)
    {
        float percentage = value * 100 / 800;
        return UnityScript.Lang.UnityBuiltins.parseInt(Screen.width * percentage / 100);
    }

}
