/*
 * Draws a main menu with Unity's immediate-mode GUI, laying every element out on an 800x480 design
 * grid scaled to the real screen. Start loads the button skins from Resources and computes every
 * Rect through GetWidth and GetHeight. OnGUI then runs on each GUI pass and draws either the about
 * screen or the main menu, depending on showAbout. The About and Back buttons toggle showAbout.
 * Pressing Escape in Update only sets Isdialog, and showGUI then draws a quit confirmation over
 * the menu.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuNew : MonoBehaviour
{
	//Texture of the Background
	public Texture2D backgroundScreen1, backgroundScreen, backgroundScreen2,backgroundScreen3, logo, logo1, bottomLine, aboutUs;
	[System.NonSerialized]
	public static bool isMenuAds = true;
	//Style of the Play button
	public GUIStyle playStyle, rateStyle, moreStyle;
	public Texture2D dialogframe;
	public GUIStyle yes, no, aboutStyle, exitStyle, backStyle;
	
	//Rect of the different Textures and buttons
	public Rect backgroundScreenPos1, backgroundScreenPos, backgroundScreenPos3, logoPos, logoPos1, bottomLinePos, menuPos, playPos, ratePos, morePos, aboutCPos, exitPos, aboutPos, backPos;
	Rect GroupRect;
	
	//Boolean variable for About Screen
	public bool showAbout;
	public bool isDeathAds=true;
	public bool Isdialog;
	//Start Method called when the object is active in the beginning of the Game
	public void Start()
	{
		backgroundScreen1 = Resources.Load("MainMenu/bg") as Texture2D;
		backgroundScreen = Resources.Load("LevelsMenu/background") as Texture2D;
		backgroundScreen3 = Resources.Load("popup") as Texture2D;
		aboutUs = Resources.Load("magnumlogo")as Texture2D;
		dialogframe = Resources.Load("dialog_frame")as Texture2D;
		playStyle.normal.background = Resources.Load("MainMenu/Start-off") as Texture2D;
		playStyle.hover.background = Resources.Load("MainMenu/Start-on") as Texture2D;
		playStyle.active.background = Resources.Load("MainMenu/Start-on") as Texture2D;
		
		rateStyle.normal.background = Resources.Load("MainMenu/rate-off") as Texture2D;
		rateStyle.hover.background = Resources.Load("MainMenu/rate-on") as Texture2D;
		rateStyle.active.background = Resources.Load("MainMenu/Srate-on") as Texture2D;
		
		moreStyle.normal.background = Resources.Load("MainMenu/more-games_off") as Texture2D;
		moreStyle.hover.background = Resources.Load("MainMenu/more-games_on") as Texture2D;
		moreStyle.active.background = Resources.Load("MainMenu/more-games_on") as Texture2D;

		yes.normal.background = Resources.Load("yes") as Texture2D;
		yes.hover.background = Resources.Load("yes-on") as Texture2D;
		yes.active.background = Resources.Load("yes-on") as Texture2D;
				
		no.normal.background = Resources.Load("no") as Texture2D;
		no.hover.background = Resources.Load("no-on") as Texture2D;
		no.active.background = Resources.Load("no-on") as Texture2D;
		
		aboutStyle.normal.background = Resources.Load("MainMenu/about_off") as Texture2D;
		aboutStyle.hover.background = Resources.Load("MainMenu/about_on") as Texture2D;
		aboutStyle.active.background = Resources.Load("MainMenu/Sabout_on") as Texture2D;
		
		backStyle.normal.background = Resources.Load("back") as Texture2D;
		backStyle.hover.background = Resources.Load("back-on") as Texture2D;
		backStyle.active.background = Resources.Load("back-on") as Texture2D;
		
		// These Rects are computed once, from the screen size at the time Start runs, and nothing
		// in this class recomputes them if the screen size changes later.
		backgroundScreenPos1 = new Rect(0, 0, GetWidth(800), GetHeight(480));
		backgroundScreenPos = new Rect(0, 0, GetWidth(800), GetHeight(480));
		backgroundScreenPos3 = new Rect(0, 0, GetWidth(800), GetHeight(480));
		playPos = new Rect(GetWidth(400), GetHeight(310), GetWidth(180), GetHeight(180));
		ratePos = new Rect(GetWidth(157), GetHeight(150), GetWidth(250), GetHeight(59));
		morePos = new Rect(GetWidth(155), GetHeight(377), GetWidth(150), GetHeight(73));
		aboutPos = new Rect(GetWidth(600), GetHeight(310), GetWidth(180), GetHeight(180));
		GroupRect=new Rect(0,0,GetWidth(800),GetHeight(480));
			
		exitPos = new Rect(GetWidth(185), GetHeight(220), GetWidth(75), GetHeight(55));
		aboutCPos = new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480));
		backPos = new Rect(GetWidth(10), GetHeight(438), GetWidth(104), GetHeight(40));
	}
	public void loadDisplayAd()
	{
		
	}
	public void OnEnable (){
	}
	
	public void Update ()
	{
		// Escape only raises the flag, and showGUI is what draws the dialog. If Escape is pressed
		// while the about screen is showing, the dialog appears only after Back returns to the
		// menu.
		if(Input.GetKeyDown(KeyCode.Escape))
			Isdialog=true;
	}
	// OnGUI Method is for drawing elements or objects
	public void OnGUI()
	{
		
		// The about screen replaces the whole main menu instead of overlaying it, so none of the
		// menu buttons exist while showAbout is true.
		if (showAbout)
			showAboutWindow();
		else
			showGUI();
	}
	
	
	
	
	//ShowMainMenu Method is for Main Menu where buttons placed such as Play, Rate and About
	public void showGUI()
	{
			GUI.DrawTexture(backgroundScreenPos1, backgroundScreen1);
		if (GUI.Button (playPos, string.Empty, playStyle))
			Application.LoadLevel("LevelsMenu");
		if (GUI.Button(ratePos,string.Empty,rateStyle))
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.city.cargo.transporter");
		if (GUI.Button(morePos,string.Empty,moreStyle))
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		if (GUI.Button(aboutPos, string.Empty, aboutStyle))
			showAbout = true;
		if (GUI.Button(exitPos, string.Empty, exitStyle)){
		}
		// The quit dialog is drawn after the menu buttons, so it lies on top of them. Yes quits
		// the application, and No clears the flag so the dialog is no longer drawn on the next
		// pass.
		if (Isdialog) {
				// The group starts at the screen origin and spans the full scaled 800x480 area, so
				// the child Rects inside it use the same coordinates as the rest of the menu.
				GUI.BeginGroup(GroupRect);
				GUI.DrawTexture(backgroundScreenPos3, backgroundScreen3);
				GUI.DrawTexture(new Rect(GetWidth(180), GetHeight(100), GetWidth(420), GetHeight(200)), dialogframe);
				if (GUI.Button (new Rect(GetWidth(200), GetHeight(250), GetWidth(110), GetHeight(105)), string.Empty, yes))
			Application.Quit();
		if (GUI.Button (new Rect(GetWidth(450), GetHeight(250), GetWidth(110), GetHeight(105)), string.Empty, no))
				Isdialog=false;		
			GUI.EndGroup();
		}

	}
	
	//Show the credits for the Game
	public void showAboutWindow()
	{
		GUI.DrawTexture(aboutCPos, aboutUs);
		if (GUI.Button(backPos, string.Empty, backStyle))
			showAbout = false;
	}
	
	// Return the height ratio
	public int GetHeight(float value)
	{
		// Converts a y value on the 480-high design grid to pixels. For example, with a 720-pixel
		// screen, 310 gives rate 64.58 and the result is (int)465.
		float rate = (value * 100) / 480;
		return (int)(Screen.height * rate / 100);
	}
	
	// Return the width ratio
	public int GetWidth(float value)
	{
		// Converts an x value on the 800-wide design grid to pixels. For example, with a
		// 1600-pixel screen, 400 gives rate 50 and the result is 800. The final cast truncates any
		// fraction.
		float rate = (value * 100) / 800;
		return (int)(Screen.width * rate / 100);
	}
	
	
	/// <summary>
	/// Draws a separate confirmation with its own layout. Yes loads the scene named MainMenu, and
	/// No reloads the current scene by its name.
	/// </summary>
	public void dialog()
	{
		print("dialog");
		GUI.BeginGroup(GroupRect);
		GUI.DrawTexture(backgroundScreenPos3, backgroundScreen3);
		GUI.DrawTexture(new Rect(GetWidth(180), GetHeight(40), GetWidth(400), GetHeight(440)), dialogframe);
		if (GUI.Button (new Rect(GetWidth(260), GetHeight(340), GetWidth(215), GetHeight(60)), string.Empty, yes))
			Application.LoadLevel("MainMenu");
		if (GUI.Button (new Rect(GetWidth(275), GetHeight(250), GetWidth(215), GetHeight(60)), string.Empty, no))
			Application.LoadLevel(Application.loadedLevelName);
		GUI.EndGroup();
	}
}
