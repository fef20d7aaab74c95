/// <summary>
/// A main menu drawn with immediate-mode GUI. OnGUI shows one of three screens: the level map when
/// levelshow is set, else the quit dialog when Isdialog is set, else the title screen. Start loads
/// textures from Resources into the GUI styles, builds rectangles scaled from an 800x480 reference
/// layout through GetWidth and GetHeight, and marks level 1 unlocked in PlayerPrefs. Update orbits
/// this object around target and opens the quit dialog on Escape. Each level tile reads the
/// PlayerPrefs keys "level&lt;n&gt;" (a score) and "LockedLevel&lt;n&gt;" (an unlock flag) to
/// decide between a star rating and a lock overlay.
/// </summary>
public class manu : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;

	/// <summary>
	/// Degrees per frame passed to RotateAround, so the orbit speed depends on frame rate.
	/// </summary>
	public float rotationangle;

	public UnityEngine.GUIStyle playStyle;

	public UnityEngine.GUIStyle moreStyle;

	public UnityEngine.GUIStyle yes;

	public UnityEngine.GUIStyle no;

	public UnityEngine.Texture2D title;

	public UnityEngine.Texture2D dialogframe;

	public UnityEngine.Rect playPos;

	public UnityEngine.Rect morePos;

	public UnityEngine.Rect titlePos;

	private UnityEngine.Rect GroupRect;

	/// <summary>
	/// Set by Escape in Update and cleared by the dialog's No button. It is ignored while levelshow
	/// is true.
	/// </summary>
	public bool Isdialog;

	/// <summary>
	/// Set true by the Play button. No member of this class sets it back to false.
	/// </summary>
	public bool levelshow;

	public UnityEngine.GUIStyle level1Texture;

	public UnityEngine.GUIStyle level2Texture;

	public UnityEngine.GUIStyle level3Texture;

	public UnityEngine.GUIStyle level4Texture;

	public UnityEngine.GUIStyle level5Texture;

	public UnityEngine.GUIStyle level6Texture;

	public UnityEngine.GUIStyle level7Texture;

	public UnityEngine.GUIStyle level8Texture;

	public UnityEngine.Texture2D levelFrame;

	/// <summary>
	/// Screen size, read in the constructor and again in Start after the orientation change.
	/// createLevelItem's w and h parameters shadow these fields.
	/// </summary>
	private float w;

	private float h;

	public UnityEngine.Texture LevelLockedTexture;

	public UnityEngine.Texture LoadingLevelTexture;

	public UnityEngine.Texture StarTexture;

	public UnityEngine.Texture StarActiveTexture;

	public UnityEngine.GUIStyle labels;

	public UnityEngine.Rect levelFramePos;

	/// <summary>
	/// Set when an unlocked level tile is pressed. While it is true, each MapMenu call starts the
	/// Load coroutine.
	/// </summary>
	private bool isLoadingLevel;

	/// <summary>
	/// Its normal background is replaced with the lock texture whenever a locked tile is drawn.
	/// </summary>
	public UnityEngine.GUIStyle buttonStyle;

	public manu()
	{
		rotationangle = 0.2f;
		w = UnityEngine.Screen.width;
		h = UnityEngine.Screen.height;
	}

	/// <summary>
	/// All Resources paths are relative to a Resources folder. Each loaded object is cast to the
	/// texture, font or clip type expected by the field it fills.
	/// </summary>
	public virtual void Start()
	{
		playStyle.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("MainMenu/Start-off");
		playStyle.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("MainMenu/Start-on");
		playStyle.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("MainMenu/Start-on");
		moreStyle.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("MainMenu/more-games_off");
		moreStyle.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("MainMenu/more-games_on");
		moreStyle.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("MainMenu/more-games_on");
		yes.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("yes");
		yes.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("yes");
		yes.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("yes");
		no.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("no");
		no.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("no");
		no.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("no");
		title = (UnityEngine.Texture2D)UnityEngine.Resources.Load("MainMenu/Title");
		dialogframe = (UnityEngine.Texture2D)UnityEngine.Resources.Load("dialog_frame");
		// Reference coordinates scale per axis. On a 1600x960 screen, GetWidth(530) gives 1060 and
		// GetHeight(150) gives 300.
		playPos = new UnityEngine.Rect((float)GetWidth(530f), (float)GetHeight(150f), (float)GetWidth(250f), (float)GetHeight(59f));
		morePos = new UnityEngine.Rect((float)GetWidth(520f), (float)GetHeight(250f), (float)GetWidth(250f), (float)GetHeight(59f));
		titlePos = new UnityEngine.Rect((float)GetWidth(10f), (float)GetHeight(50f), (float)GetWidth(350f), (float)GetHeight(209f));
		GroupRect = new UnityEngine.Rect(0, 0, (float)GetWidth(800f), (float)GetHeight(480f));
		level1Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level1");
		level1Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level1-ON");
		level1Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level1-ON");
		level2Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level2");
		level2Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level2-ON");
		level2Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level2-ON");
		level3Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level3");
		level3Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level3-ON");
		level3Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level3-ON");
		level4Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level4");
		level4Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level4-ON");
		level4Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level4-ON");
		level5Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level5");
		level5Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level5-ON");
		level5Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level5-ON");
		level6Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level6");
		level6Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level6-ON");
		level6Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level6-ON");
		level7Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level7");
		level7Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level7-ON");
		level7Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level7-ON");
		level8Texture.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level8");
		level8Texture.hover.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level8-ON");
		level8Texture.active.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load("LevelsMenu/level8-ON");
		LoadingLevelTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("loading");
		LevelLockedTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("LevelsMenu/locked");
		levelFrame = (UnityEngine.Texture2D)UnityEngine.Resources.Load("bg-frame");
		StarTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("off-stars");
		StarActiveTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("on-stars");
		labels.normal.textColor = UnityEngine.Color.yellow;
		// The font size is the shorter screen side divided by 15, so a 1080-pixel side gives 72.
		labels.fontSize = GetFontSize(15f);
		labels.alignment = UnityEngine.TextAnchor.MiddleCenter;
		labels.font = (UnityEngine.Font)UnityEngine.Resources.Load("28 Days Later_0");
		levelFramePos = new UnityEngine.Rect(0, (float)GetHeight(50f), (float)GetWidth(800f), (float)GetHeight(400f));
		// The screen size is re-read after forcing landscape, because width and height may swap.
		UnityEngine.Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
		w = UnityEngine.Screen.width;
		h = UnityEngine.Screen.height;
		// Guarantees level 1 is playable. Every other level counts as locked until its key is
		// stored as nonzero, because GetInt returns 0 for a missing key.
		UnityEngine.PlayerPrefs.SetInt("LockedLevel1", 1);
		UnityEngine.PlayerPrefs.Save();
	}

	public virtual void Update()
	{
		// Orbits around target about the world up axis.
		transform.RotateAround(target.position, UnityEngine.Vector3.up, rotationangle);
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			Isdialog = true;
		}
	}

	public virtual void OnGUI()
	{
		// The level map takes precedence over the dialog, so Escape has no visible effect on the
		// map screen.
		if (levelshow)
		{
			MapMenu();
		}
		else
		{
			if (Isdialog)
			{
				quitdialog();
			}
			else
			{
				showGUI();
			}
		}
	}

	public virtual void showGUI()
	{
		UnityEngine.GUI.DrawTexture(titlePos, title);
		// GUI.Button draws the button and returns true only in the event in which it is clicked.
		if (UnityEngine.GUI.Button(playPos, string.Empty, playStyle))
		{
			levelshow = true;
		}
		if (UnityEngine.GUI.Button(morePos, string.Empty, moreStyle))
		{
			UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Dordaza+Games");
		}
	}

	public virtual void MapMenu()
	{
		// The frame is drawn first so the level tiles render on top of it.
		UnityEngine.GUI.DrawTexture(levelFramePos, levelFrame);
		if (isLoadingLevel)
		{
			StartCoroutine(Load());
		}
		// Two rows of four tiles, at reference x values 120, 280, 430 and 600 and y values 80 and
		// 260. Each tile is 100x150.
		createLevelItem(1, (float)GetWidth(120f), (float)GetHeight(80f), (float)GetWidth(100f), (float)GetHeight(150f), level1Texture);
		createLevelItem(2, (float)GetWidth(280f), (float)GetHeight(80f), (float)GetWidth(100f), (float)GetHeight(150f), level2Texture);
		createLevelItem(3, (float)GetWidth(430f), (float)GetHeight(80f), (float)GetWidth(100f), (float)GetHeight(150f), level3Texture);
		createLevelItem(4, (float)GetWidth(600f), (float)GetHeight(80f), (float)GetWidth(100f), (float)GetHeight(150f), level4Texture);
		createLevelItem(5, (float)GetWidth(120f), (float)GetHeight(260f), (float)GetWidth(100f), (float)GetHeight(150f), level5Texture);
		createLevelItem(6, (float)GetWidth(280f), (float)GetHeight(260f), (float)GetWidth(100f), (float)GetHeight(150f), level6Texture);
		createLevelItem(7, (float)GetWidth(430f), (float)GetHeight(260f), (float)GetWidth(100f), (float)GetHeight(150f), level7Texture);
		createLevelItem(8, (float)GetWidth(600f), (float)GetHeight(260f), (float)GetWidth(100f), (float)GetHeight(150f), level8Texture);
	}

	/// <summary>
	/// Draws one level tile. The button is drawn, and takes clicks, even when the level is locked,
	/// but a click then does nothing because the lock test follows the call. On an unlocked click,
	/// it loads the scene whose build index equals the level number.
	/// </summary>
	public virtual void createLevelItem(int level, float x, float y, float w, float h, UnityEngine.GUIStyle lvltextur)
	{
		int levelScore = UnityEngine.PlayerPrefs.GetInt("level" + level);
		bool isLocked = UnityEngine.PlayerPrefs.GetInt("LockedLevel" + level) == 0;
		UnityEngine.Rect position = new UnityEngine.Rect(x, y, w, h);
		if (UnityEngine.GUI.Button(position, string.Empty, lvltextur) && !isLocked)
		{
			isLoadingLevel = true;
			UnityEngine.Application.LoadLevel(level);
		}
		if (!isLocked)
		{
			// Score bands: 50 or more lights three stars, 30 to 49 two, 10 to 29 one, and under 10
			// none. A score of 35 draws two lit stars and one unlit. The stars sit just below the
			// tile, 30 reference units apart starting at x + 3.
			if (levelScore >= 50)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(3f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarActiveTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(33f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarActiveTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(63f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarActiveTexture);
			}
			if (levelScore >= 30 && levelScore < 50)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(3f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarActiveTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(33f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarActiveTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(63f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarTexture);
			}
			if (levelScore >= 10 && levelScore < 30)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(3f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarActiveTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(33f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(63f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarTexture);
			}
			if (levelScore < 10)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(3f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(33f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarTexture);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + (float)GetWidth(63f), y + (float)GetHeight(150f), (float)GetWidth(30f), (float)GetHeight(30f)), StarTexture);
			}
		}
		if (isLocked)
		{
			// The lock is drawn as a small button over the tile, and its click has an empty
			// handler.
			buttonStyle.normal.background = (UnityEngine.Texture2D)LevelLockedTexture;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(x + (float)GetWidth(70f), y + (float)GetHeight(35f), (float)GetWidth(50f), (float)GetHeight(65f)), string.Empty, buttonStyle))
			{
			}
		}
	}

	/// <summary>
	/// Maps a y value from the 480-high reference layout to pixels as a percentage. For example,
	/// 150 is 31.25 percent, which gives 225 on a 720-high screen. The result is converted to int
	/// by parseInt.
	/// </summary>
	public virtual int GetHeight(float value)
	{
		float percentage = value * 100f / 480f;
		return UnityScript.Lang.UnityBuiltins.parseInt(UnityEngine.Screen.height * percentage / 100f);
	}

	/// <summary>
	/// The same mapping for x, against an 800-wide reference. For example, 530 maps to 848 on a
	/// 1280-wide screen.
	/// </summary>
	public virtual int GetWidth(float value)
	{
		float percentage = value * 100f / 800f;
		return UnityScript.Lang.UnityBuiltins.parseInt(UnityEngine.Screen.width * percentage / 100f);
	}

	/// <summary>
	/// The shorter screen side divided by Ratio, truncated. A smaller Ratio gives larger text.
	/// </summary>
	public virtual int GetFontSize(float Ratio)
	{
		return (int)(UnityEngine.Mathf.Min(UnityEngine.Screen.width, UnityEngine.Screen.height) / Ratio);
	}

	/// <summary>
	/// Yes quits the application. No clears Isdialog, so the next OnGUI shows the title screen
	/// again.
	/// </summary>
	public virtual void quitdialog()
	{
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)GetWidth(180f), (float)GetHeight(100f), (float)GetWidth(550f), (float)GetHeight(350f)), dialogframe);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)GetWidth(230f), (float)GetHeight(330f), (float)GetWidth(80f), (float)GetHeight(80f)), string.Empty, yes))
		{
			UnityEngine.Application.Quit();
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)GetWidth(480f), (float)GetHeight(330f), (float)GetWidth(80f), (float)GetHeight(80f)), string.Empty, no))
		{
			Isdialog = false;
		}
	}

	/// <summary>
	/// Shows the large handheld activity indicator, then yields a zero-second wait, which resumes
	/// on a later frame and ends the coroutine.
	/// </summary>
	public virtual System.Collections.IEnumerator Load()
	{
		UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
		UnityEngine.Handheld.StartActivityIndicator();
		yield return new UnityEngine.WaitForSeconds(0f);
	}
}
