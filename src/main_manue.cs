/*
 * Runs the front menu and the level-select map with Unity's immediate-mode GUI, laid out on an
 * 800x480 grid that GetWidth and GetHeight scale to the screen. Start loads the skins, fixes the
 * Rects and marks level 1 unlocked in PlayerPrefs. Update turns Escape into the Isdialog flag and
 * orbits this object around targat. OnGUI picks one view per pass: the level map once Play sets
 * levelshow, otherwise the quit dialog if Isdialog is set, otherwise the front menu. Each level
 * tile reads its lock state and score from PlayerPrefs on every pass.
 */
using UnityEngine;
[System.Serializable]
public class main_manue : MonoBehaviour
{
	public Transform targat;
	public float rotationangle=1;
	public bool levelshow;		
	[System.NonSerialized]
	public static bool isMenuAds = true;
	public bool Isdialog;
    public Texture2D title;							    //Single variable of class images
	public GUIStyle playStyle, moreStyle;			
	public GUIStyle level1Texture,level2Texture,level3Texture,level4Texture,level5Texture,level6Texture;			
	public Texture2D backgroundScreen3,dialogframe;  
	public GUITexture gui_Texture;							   // class button type
	public Texture StarTexture;					               // class textures	
    public Texture2D levelFrame;
	public Texture StarActiveTexture, LevelLockedTexture, LoadingLevelTexture;
		
	/// <summary>
	/// These fields hold the screen size. The parameters of createLevelItem are also named w and h,
	/// and they shadow these fields inside that method.
	/// </summary>
	private float w, h;                                        // layout control variable for dimension interface
	public GUIStyle labels;                                    // message style set of layouts
    public Rect playPos, morePos, titlePos;                  // layout control variable of a button
	Rect GroupRect;										 
	public Rect backgroundScreenPos3,levelFramePos;          // layout control variable
	public GUIStyle yes,no;
	public main_manue() {
		rotationangle = 1f;
		w= Screen.width; 
		h = Screen.height;
	}
	bool isLoadingLevel;                                     // video transition from one scene to another
	public GUIStyle buttonStyle;
	
	


		public void Start ()
	{
		// The flag is cleared right after the call, so returning to this scene does not call
		// loadDisplayAd again.
		if (isMenuAds) 
		{
			loadDisplayAd();
			isMenuAds = false;
		}

		playStyle.normal.background = Resources.Load("MainMenu/Start-off") as Texture2D;//Loading the normal state icon
		playStyle.hover.background = Resources.Load("MainMenu/Start-on") as Texture2D;   //Loading the normal Hover state
		playStyle.active.background = Resources.Load("MainMenu/Start-on") as Texture2D;//Loading the Active state icon

		moreStyle.normal.background = Resources.Load("MainMenu/more-games_off") as Texture2D;//Loading the normal state icon
		moreStyle.hover.background = Resources.Load("MainMenu/more-games_on") as Texture2D;//Loading the Hover state icon
		moreStyle.active.background = Resources.Load("MainMenu/more-games_on") as Texture2D;//Loading the Active state icon

		yes.normal.background = Resources.Load("yes") as Texture2D;
		yes.hover.background = Resources.Load("yes-on") as Texture2D;
		yes.active.background = Resources.Load("yes-on") as Texture2D;
				
		no.normal.background = Resources.Load("no") as Texture2D;
		no.hover.background = Resources.Load("no-on") as Texture2D;
		no.active.background = Resources.Load("no-on") as Texture2D;



		backgroundScreen3 = Resources.Load("popup") as Texture2D;
        title = Resources.Load("MainMenu/Title") as Texture2D;
		dialogframe = Resources.Load("dialog_frame")as Texture2D;

		playPos = new Rect(GetWidth(550), GetHeight(150), GetWidth(250), GetHeight(65));
		morePos = new Rect(GetWidth(550), GetHeight(250), GetWidth(250), GetHeight(65));
	    titlePos = new Rect(GetWidth(10),GetHeight(50),GetWidth(350),GetHeight(209));
		
		GroupRect=new Rect(0,0,GetWidth(800),GetHeight(480));
		backgroundScreenPos3 = new Rect(0, 0, GetWidth(800), GetHeight(480));
   
		/*Loding All buttons with its state*/
		level1Texture.normal.background = Resources.Load("LevelsMenu/Level 1") as Texture2D;
		level1Texture.hover.background = Resources.Load ("LevelsMenu/Level 1") as Texture2D;
		level1Texture.active.background = Resources.Load ("LevelsMenu/Level 1") as Texture2D;

		level2Texture.normal.background = Resources.Load("LevelsMenu/Level 2") as Texture2D;
		level2Texture.hover.background = Resources.Load ("LevelsMenu/Level 2") as Texture2D;
		level2Texture.active.background = Resources.Load ("LevelsMenu/Level 2") as Texture2D;
		level3Texture.normal.background = Resources.Load("LevelsMenu/Level 3") as Texture2D;
		level3Texture.hover.background = Resources.Load ("LevelsMenu/Level 3") as Texture2D;
		level3Texture.active.background = Resources.Load ("LevelsMenu/Level 3") as Texture2D;

		level4Texture.normal.background = Resources.Load("LevelsMenu/Level 4") as Texture2D;
		level4Texture.hover.background = Resources.Load ("LevelsMenu/Level 4") as Texture2D;
		level4Texture.active.background = Resources.Load ("LevelsMenu/Level 4") as Texture2D;

		level5Texture.normal.background = Resources.Load("LevelsMenu/Level 5") as Texture2D;
		level5Texture.hover.background = Resources.Load ("LevelsMenu/Level 5") as Texture2D;
		level5Texture.active.background = Resources.Load ("LevelsMenu/Level 5") as Texture2D;

		level6Texture.normal.background = Resources.Load("LevelsMenu/Level 6") as Texture2D;
		level6Texture.hover.background = Resources.Load ("LevelsMenu/Level 6") as Texture2D;
		level6Texture.active.background = Resources.Load ("LevelsMenu/Level 6") as Texture2D;

		LoadingLevelTexture = Resources.Load("loading") as Texture;
        levelFrame = Resources.Load("LevelsMenu/level screen") as Texture2D;
		LevelLockedTexture = Resources.Load("LevelsMenu/lock") as Texture;

		StarTexture = Resources.Load("off-stars") as Texture;
		StarActiveTexture = Resources.Load("on-stars") as Texture;
		
		
		// The label font size is computed once from the smaller screen side. See GetFontSize for a
		// worked value.
		labels.normal.textColor = Color.yellow;
		labels.fontSize = GetFontSize(15);
		labels.alignment =TextAnchor.MiddleCenter;
		labels.font = Resources.Load("28 Days Later_0") as Font;
		
		// Unlike the other values, the x position here is a fixed 100 pixels and is not passed
		// through GetWidth. Only y, width and height are scaled.
		levelFramePos = new Rect(100, GetHeight(50), GetWidth(670), GetHeight(400));
		
		// The screen size is read again after the orientation is set, so w and h reflect the
		// landscape dimensions.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		w = Screen.width; 
		h = Screen.height;

		// This key is written on every Start, so level 1 always reads as unlocked in
		// createLevelItem, whatever PlayerPrefs held before.
		PlayerPrefs.SetInt("LockedLevel1",1);
		PlayerPrefs.Save();
	}
	
	
	public void Update ()
	{
					if(Input.GetKeyDown(KeyCode.Escape))
							Isdialog=true;

		// The rotation is a fixed rotationangle degrees per frame, not scaled by time, so the
		// orbit speed follows the frame rate.
		this.transform.RotateAround(targat.position,Vector3.up,rotationangle);
	}
	
	public void OnGUI()
	{
		// The level map takes priority. While levelshow is true, an Escape press sets Isdialog but
		// the quit dialog is not drawn.
		if (levelshow)
			MapMenu();
		else if (Isdialog)
		{
			quitdialog();
		}
		else
			showGUI();
	}
	
	
	public void showGUI()//Function for Showing GUI of the Main Menu 
	{
		
        GUI.DrawTexture(titlePos, title);
		if(GUI.Button(playPos,string.Empty,playStyle))		//if player clikced the Play button
		{
			levelshow = true;
		}
		
		if(GUI.Button(morePos,string.Empty,moreStyle))		//if player clikced the More button
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Works");			
		}
	}
	
	public void quitdialog()
	{
		// The dialog has no backdrop texture, so it is drawn alone in place of the front menu. Yes
		// quits the application, and No clears Isdialog so the next pass returns to showGUI.
		GUI.BeginGroup(GroupRect);
		GUI.DrawTexture(new Rect(GetWidth(180),GetHeight(100), GetWidth(420), GetHeight(200)), dialogframe);
		if (GUI.Button (new Rect(GetWidth(200), GetHeight(240), GetWidth(120), GetHeight(60)), string.Empty, yes))
			{
				Application.Quit();
			}
		if (GUI.Button (new Rect(GetWidth(450), GetHeight(240), GetWidth(120), GetHeight(60)), string.Empty, no))
		Isdialog=false;
		GUI.EndGroup();
	}
	
	/// <summary>
	/// The six tiles form three columns at x 170, 330 and 500, in two rows at y 210 and 320, all on
	/// the design grid. The loading texture is drawn only after a tile has been clicked.
	/// </summary>
	public void MapMenu()
	{
		
		
		GUI.DrawTexture(levelFramePos, levelFrame);
		if (isLoadingLevel)
        {
			GUI.DrawTexture(new Rect(GetWidth(600), GetHeight(410), GetWidth(150), GetHeight(33)), LoadingLevelTexture);
        }
				
		createLevelItem(1, GetWidth(170),GetHeight(210) ,GetWidth(110), GetHeight(100),level1Texture);
		createLevelItem(2, GetWidth(330) ,GetHeight(210), GetWidth(110), GetHeight(100),level2Texture);
		createLevelItem(3, GetWidth(500),GetHeight(210) , GetWidth(110), GetHeight(100),level3Texture);
		createLevelItem(4, GetWidth(170),GetHeight(320) ,GetWidth(110), GetHeight(100),level4Texture);
		createLevelItem(5, GetWidth(330) ,GetHeight(320), GetWidth(110), GetHeight(100),level5Texture);
		createLevelItem(6, GetWidth(500),GetHeight(320) , GetWidth(110), GetHeight(100),level6Texture);
	}
	
	public void createLevelItem(int level, float x, float y, float w, float h, GUIStyle lvltextur)
	{
		
		// The keys are built from the level number, such as level3 and LockedLevel3. A missing key
		// reads as 0, so a level without LockedLevelN set shows as locked, and a level without a
		// score shows zero stars.
		int levelScore = PlayerPrefs.GetInt("level" + level); //Getting Complete score of the level from PlayerPrefs
		bool isLocked = PlayerPrefs.GetInt("LockedLevel" + level) == 0;
		
		Rect buttonRect = new Rect(x, y, w, h);
		
		// GUI.Button is evaluated first, so the tile is drawn and can be clicked even when locked,
		// but the load runs only when the level is unlocked.
		if (GUI.Button(buttonRect, "", lvltextur) && !isLocked)
        {
            // The flag is set before the load call, so MapMenu draws the loading texture on any
            // later GUI pass while this scene is still up.
            isLoadingLevel = true;
			Application.LoadLevel(level); //Loading the Level if player clicked on it
        }
		
		
		if (!isLocked)
		{
			// The score bands are exclusive: 50 and above gives three lit stars, 30 to 49 gives
			// two, 10 to 29 gives one, and below 10 gives none. For example, a score of 35 lights
			// the first two stars and leaves the third unlit.
			if (levelScore>= 50)
			{
				GUI.DrawTexture(new Rect(x+GetWidth(3), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarActiveTexture);//Score stars showing if player completes the Level
				GUI.DrawTexture(new Rect(x+GetWidth(33), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarActiveTexture);
				GUI.DrawTexture(new Rect(x+GetWidth(63), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarActiveTexture);	
			}
			
			if (levelScore < 50 && levelScore >= 30)
			{
				GUI.DrawTexture(new Rect(x+GetWidth(3), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarActiveTexture);//Score stars showing if player completes the Level
				GUI.DrawTexture(new Rect(x+GetWidth(33), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarActiveTexture);
				GUI.DrawTexture(new Rect(x+GetWidth(63), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarTexture);	
			}
			
			if (levelScore < 30 && levelScore >= 10)
			{
				GUI.DrawTexture(new Rect(x+GetWidth(3), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarActiveTexture);//Score stars showing if player completes the Level
				GUI.DrawTexture(new Rect(x+GetWidth(33), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarTexture);
				GUI.DrawTexture(new Rect(x+GetWidth(63), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarTexture);
			}
			
			// This band also catches the default score of 0 and any negative score.
			if (levelScore < 10)
			{
				GUI.DrawTexture(new Rect(x+GetWidth( 3),y+GetHeight(150) , GetWidth( 30),GetHeight(30)), StarTexture);//Score stars showing if player completes the Level
				GUI.DrawTexture(new Rect(x+GetWidth(33), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarTexture);
				GUI.DrawTexture(new Rect(x+GetWidth(63), y+GetHeight(150), GetWidth( 30),GetHeight(30)), StarTexture);	
			}
		}
		
		if (isLocked)
		{
			// The shared buttonStyle is given the lock texture on each call. The lock is drawn as
			// a button over the tile, offset 70 by 35 on the design grid, and clicking it has no
			// effect.
			buttonStyle.normal.background = LevelLockedTexture as Texture2D;
			if(GUI.Button(new Rect(x+GetWidth(70), y+GetHeight(35), GetWidth(50),GetHeight(65)), string.Empty, buttonStyle))		
			{
				
			}
			
		}
	}
	
	// Return the height ratio
	public int GetHeight(float value)
	{
		float rate = (value * 100) / 480;
		return (int)(Screen.height * rate / 100);
	}
	
	// Return the width ratio
	public int GetWidth(float value)
	{
		float rate = (value * 100) / 800;
		return (int)(Screen.width * rate / 100);
	}
	public int GetFontSize(float Ratio)
	{
		// Divides the smaller screen side by the ratio and truncates the result. For example, a
		// 1280x720 screen with ratio 15 gives 720 / 15 = 48.
		return (int)(Mathf.Min(Screen.width, Screen.height) / Ratio);
	}
	
	public void loadDisplayAd()
	{
		
	}
}
