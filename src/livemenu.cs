/*
 * Drives the main-menu scene of a Unity game. Each frame, Update reads static flags and the gun
 * counter on pausebuttons and turns the menu, quit dialog, gun shop and mission-theme objects on
 * or off to match. OnGUI draws the shop's stat labels, carries out gun purchases when
 * pausebuttons.isBuy is set, and steps through three full-screen help textures. Progress is kept
 * in PlayerPrefs: "totalscore" is the spendable balance, the "newgun...unlocked" and
 * "unlockedmission..." keys gate the shoot and start-mission buttons, and "checkforhpp" records
 * that help was finished. Timed work goes through Invoke: a repeating horn, the help-screen steps,
 * and hiding the purchase text after 3 seconds.
 */
using UnityEngine;

[System.Serializable]
public class livemenu : MonoBehaviour{
	public  AudioClip TrainHornSound;//train hornsound to be played after every 20 secs.
	[System.NonSerialized]
	public static bool livemenuscreencheck=false;//condition to display main menu
	public Texture help1, help2, help3;//help windows textures
	/// <summary>
	/// Set true by helpwindow1 and cleared by helpwindow2; only drawn while "checkforhpp" is 0.
	/// </summary>
	public bool chkhelpscreen2;//condition to check the stats of helpscreen of 2nd
	public bool chkhelpscreen3;//condition to check the stats of helpscreen of 3rd
	public GameObject livemenuscreen;// This and below are the different windows.
	public GameObject levelselectionscreen;
	public GameObject levelselectionscreencanvasbtns;//O.K button only. not to be displayed in gameplay
	public GameObject gunSlectionScreen;//gun shop window
	/// <summary>
	/// Filled in Start with full-screen rects and tested against Input.mousePosition in OnGUI.
	/// </summary>
	private Rect rectHelpscreen1;// rects for help windows
	private Rect rectHelpscreen2;
	private Rect rectHelpscreen3;
	public GameObject mission1themewindow;//all theme window backgrounds.
	public GameObject mission2themewindow;
	public GameObject mission3themewindow;
	[System.NonSerialized]
	public static bool mission2selection=false;//condition to check mission to be activated
	[System.NonSerialized]
	public static bool mission3selection=false;
	public GameObject quitDilaog;//quit screen only when pressed from main menu.
	/// <summary>
	/// True while Escape handling is in its quit state; the three Escape checks in Update and the
	/// isNo handler read or change it.
	/// </summary>
	private bool quitoccuered;//if quit occurs or not
	public GameObject startmissionbtn;//start mission bton to be displayed when opening a mission to player which is unlocked.
	public GameObject lockbtn;//if mission not unlocked then lock will appear on 2nd and 3rd mission, and btn will be invisible
	public GameObject btnSoundOn, btnSoundOff;//sound setting btns
	public GameObject[] gunsNames, gunsTex;// gunsnames will display the names, gunstex will display the texts
	public GUISkin guiSkin;//guiskins
	public Font myFont;//font
	public GUIStyle myStyle;//guistyle
	public GameObject  uGetM16tex, uGetMP5tex, uGetMK11tex;// u get text after a gun is unlocked by player, one for unlocking m16, second for mp5 etc.
	[System.NonSerialized]
	private static int cash=0;
	[System.NonSerialized]
	public static bool unlockedM16=false;//unlocking condition
	private bool ugetM16textmovement=false, ugetMP5textmovement=false, ugetMK11textmovement=false;//to handle the upper movement of text.
	/// <summary>
	/// Start at 80 and are overwritten each frame in Update from pausebuttons.counterleftright,
	/// then read by OnGUI for the shop labels.
	/// </summary>
	int gunbullets=80, gunbulletsreload=80, gunsprice=80;//varianleds to display the bullets and reload for gun at stats, as wellas the price of gun.
	/// <summary>
	/// Four damage boxes shared by eight guns: gun 1 uses box 0, guns 2 and 3 box 1, guns 4 and 5
	/// box 2, guns 6 to 8 box 3.
	/// </summary>
	public GameObject[] gunsDamage;//boxes to be displayed depedning on gun with stats.
	public GameObject[] missionbtns;//if locked appears furhter
	public GameObject btnShoot;
	[System.NonSerialized]
	static int totalCash=0;//total cash of the player to display.
	[System.NonSerialized]
	private static bool isM16Purchased;
	public int checkpurchasing;
	int purchaseDeducation;
	public livemenu(){
	}
	[System.NonSerialized]
	public static bool chkhelpscreen1=true;//condition to check the stats of helpscreen of 1st
	[System.NonSerialized]
	public static bool mission1selection=true;//condition to check mission to be activated
	
	[System.NonSerialized]
	public static bool isStartUpAd = true;
	
	// Use this for initialization
	public virtual void Start () {
		AdsManager.SharedObject().ShowBanner();
		// Static flag, so the delayed startupAd call happens only on the first Start of a run and
		// not on later loads of this scene.
		if(isStartUpAd)
		{
			Invoke("startupAd", 0.5f);
			isStartUpAd=false;
		}
		// Any value other than "False", including a missing key (GetString then returns an empty
		// string), counts as sound on. It is stored back as "True" so the exact comparison in
		// hornsound matches.
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			btnSoundOn.SetActive(false);
			btnSoundOff.SetActive(true);
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			btnSoundOn.SetActive(true);
			btnSoundOff.SetActive(false);
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		PlayerPrefs.SetInt("trainstop", 0);
		// First horn after 20 seconds, then every 20 seconds; hornsound checks the sound setting
		// on each call, so a toggle takes effect without restarting the timer.
		InvokeRepeating("hornsound", 20, 20);
		// Sized from the screen once at Start; the rects do not follow a later change of
		// resolution.
		rectHelpscreen1=new Rect(0, 0, Screen.width, Screen.height);
		rectHelpscreen2=new Rect(0, 0, Screen.width, Screen.height);
		rectHelpscreen3=new Rect(0, 0, Screen.width, Screen.height);
	}
	// Update is called once per frame
	public virtual void Update () {
		// The text moves 0.005 units per frame, so its speed depends on frame rate: at 60 fps over
		// the 3 seconds before it is hidden it rises about 0.9 units.
		if(ugetM16textmovement)
			uGetM16tex.transform.Translate(Vector3.up*0.005f);
		
		if(ugetMP5textmovement)
			uGetMP5tex.transform.Translate(Vector3.up*0.005f);

		if(ugetMK11textmovement)
			uGetMK11tex.transform.Translate(Vector3.up*0.005f);
		
		// Keeps "totalscore" at the higher of the saved value and the live score. Purchases
		// subtract from both, so with score 7000 and saved 6000 this stores 7000, and buying the
		// 5000 gun then leaves 2000 in both.
		if(PlayerFire.score>PlayerPrefs.GetInt("totalscore"))
			PlayerPrefs.SetInt("totalscore", PlayerFire.score);
		// each time every gun textsetting, reload, bullets damage.....
		//for loading first time when game starts
		//*************//
		if(pausebuttons.counterleftright==1)// pistol
		{
			gunsNames[0].SetActive(true);
			gunsNames[1].SetActive(false);
			gunsNames[2].SetActive(false);
			gunsNames[3].SetActive(false);
			gunsNames[4].SetActive(false);
			gunsNames[5].SetActive(false);
			gunsNames[6].SetActive(false);
			gunsNames[7].SetActive(false);
			
			gunsTex[0].SetActive(true);
			gunsTex[1].SetActive(false);
			gunsTex[2].SetActive(false);
			gunsTex[3].SetActive(false);
			gunsTex[4].SetActive(false);
			gunsTex[5].SetActive(false);
			gunsTex[6].SetActive(false);
			gunsTex[7].SetActive(false);
			
			
			// Only the reload value is set for gun 1; gunbullets and gunsprice keep whatever the
			// last gun set, but OnGUI draws "∞" and "FREE" for gun 1 instead of those two values.
			gunbulletsreload=30;
			gunsDamage[0].SetActive(true);
			gunsDamage[1].SetActive(false);
			gunsDamage[2].SetActive(false);
			gunsDamage[3].SetActive(false);
			btnShoot.SetActive(true);
		}
		
		if(pausebuttons.counterleftright==2)
		{
			gunsNames[0].SetActive(false);
			gunsNames[1].SetActive(true);
			gunsNames[2].SetActive(false);
			gunsNames[3].SetActive(false);
			gunsNames[4].SetActive(false);
			gunsNames[5].SetActive(false);
			gunsNames[6].SetActive(false);
			gunsNames[7].SetActive(false);
			
			gunsTex[0].SetActive(false);
			gunsTex[1].SetActive(true);
			gunsTex[2].SetActive(false);
			gunsTex[3].SetActive(false);
			gunsTex[4].SetActive(false);
			gunsTex[5].SetActive(false);
			gunsTex[6].SetActive(false);
			gunsTex[7].SetActive(false);
			
			
			gunsDamage[0].SetActive(false);
			gunsDamage[1].SetActive(true);
			gunsDamage[2].SetActive(false);
			gunsDamage[3].SetActive(false);
			// The shoot button shows only once this gun's unlock key is exactly 1; a missing key
			// reads as 0 and hides it.
			if(PlayerPrefs.GetInt("newgunM16unlocked")==1)
				btnShoot.SetActive(true);
			else
				btnShoot.SetActive(false);
			gunbullets=80;
			gunbulletsreload=40;
			gunsprice=5000;
		}
		
		if(pausebuttons.counterleftright==3)
		{
			if(PlayerPrefs.GetInt("newgunMP5unlocked")==1)
				btnShoot.SetActive(true);
			else
				btnShoot.SetActive(false);
			
			gunsNames[0].SetActive(false);
			gunsNames[1].SetActive(false);
			gunsNames[2].SetActive(true);
			gunsNames[3].SetActive(false);
			gunsNames[4].SetActive(false);
			gunsNames[5].SetActive(false);
			gunsNames[6].SetActive(false);
			gunsNames[7].SetActive(false);
			
			gunsTex[0].SetActive(false);
			gunsTex[1].SetActive(false);
			gunsTex[2].SetActive(true);
			gunsTex[3].SetActive(false);
			gunsTex[4].SetActive(false);
			gunsTex[5].SetActive(false);
			gunsTex[6].SetActive(false);
			gunsTex[7].SetActive(false);
			
			
			gunsDamage[0].SetActive(false);
			gunsDamage[1].SetActive(true);
			gunsDamage[2].SetActive(false);
			gunsDamage[3].SetActive(false);
			gunbullets=60;
			gunbulletsreload=20;
			gunsprice=8000;
		}
		
		if(pausebuttons.counterleftright==4)
		{
			gunsNames[0].SetActive(false);
			gunsNames[1].SetActive(false);
			gunsNames[2].SetActive(false);
			gunsNames[3].SetActive(true);
			gunsNames[4].SetActive(false);
			gunsNames[5].SetActive(false);
			gunsNames[6].SetActive(false);
			gunsNames[7].SetActive(false);
			
			gunsTex[0].SetActive(false);
			gunsTex[1].SetActive(false);
			gunsTex[2].SetActive(false);
			gunsTex[3].SetActive(true);
			gunsTex[4].SetActive(false);
			gunsTex[5].SetActive(false);
			gunsTex[6].SetActive(false);
			gunsTex[7].SetActive(false);
			
			
			gunsDamage[0].SetActive(false);
			gunsDamage[1].SetActive(false);
			gunsDamage[2].SetActive(true);
			gunsDamage[3].SetActive(false);
			if(PlayerPrefs.GetInt("newgunMK11unlocked")==1)
				btnShoot.SetActive(true);
			else
				btnShoot.SetActive(false);
			gunbullets=40;
			gunbulletsreload=10;
			gunsprice=12000;
		}
		
		// Guns 5 to 8 have no unlock key, and OnGUI has no purchase branch for them, so btnShoot
		// is always hidden for them.
		if(pausebuttons.counterleftright==5)
		{
			gunsNames[0].SetActive(false);
			gunsNames[1].SetActive(false);
			gunsNames[2].SetActive(false);
			gunsNames[3].SetActive(false);
			gunsNames[4].SetActive(true);
			gunsNames[5].SetActive(false);
			gunsNames[6].SetActive(false);
			gunsNames[7].SetActive(false);
			
			gunsTex[0].SetActive(false);
			gunsTex[1].SetActive(false);
			gunsTex[2].SetActive(false);
			gunsTex[3].SetActive(false);
			gunsTex[4].SetActive(true);
			gunsTex[5].SetActive(false);
			gunsTex[6].SetActive(false);
			gunsTex[7].SetActive(false);
			
			
			gunsDamage[0].SetActive(false);
			gunsDamage[1].SetActive(false);
			gunsDamage[2].SetActive(true);
			gunsDamage[3].SetActive(false);
			gunbullets=30;
			gunbulletsreload=15;
			gunsprice=50000;
			btnShoot.SetActive(false);
		}
		
		if(pausebuttons.counterleftright==6)
		{
			gunsNames[0].SetActive(false);
			gunsNames[1].SetActive(false);
			gunsNames[2].SetActive(false);
			gunsNames[3].SetActive(false);
			gunsNames[4].SetActive(false);
			gunsNames[5].SetActive(true);
			gunsNames[6].SetActive(false);
			gunsNames[7].SetActive(false);
			
			gunsTex[0].SetActive(false);
			gunsTex[1].SetActive(false);
			gunsTex[2].SetActive(false);
			gunsTex[3].SetActive(false);
			gunsTex[4].SetActive(false);
			gunsTex[5].SetActive(true);
			gunsTex[6].SetActive(false);
			gunsTex[7].SetActive(false);
			
			
			gunsDamage[0].SetActive(false);
			gunsDamage[1].SetActive(false);
			gunsDamage[2].SetActive(false);
			gunsDamage[3].SetActive(true);
			gunbullets=20;
			gunbulletsreload=5;
			gunsprice=80000;
			btnShoot.SetActive(false);
		}
		
		if(pausebuttons.counterleftright==7)
		{
			gunsNames[0].SetActive(false);
			gunsNames[1].SetActive(false);
			gunsNames[2].SetActive(false);
			gunsNames[3].SetActive(false);
			gunsNames[4].SetActive(false);
			gunsNames[5].SetActive(false);
			gunsNames[6].SetActive(true);
			gunsNames[7].SetActive(false);
			
			gunsTex[0].SetActive(false);
			gunsTex[1].SetActive(false);
			gunsTex[2].SetActive(false);
			gunsTex[3].SetActive(false);
			gunsTex[4].SetActive(false);
			gunsTex[5].SetActive(false);
			gunsTex[6].SetActive(true);
			gunsTex[7].SetActive(false);
			
			
			gunsDamage[0].SetActive(false);
			gunsDamage[1].SetActive(false);
			gunsDamage[2].SetActive(false);
			gunsDamage[3].SetActive(true);
			gunbullets=10;
			gunbulletsreload=1;
			gunsprice=100000;
			btnShoot.SetActive(false);
		}
		
		if(pausebuttons.counterleftright==8)
		{
			gunsNames[0].SetActive(false);
			gunsNames[1].SetActive(false);
			gunsNames[2].SetActive(false);
			gunsNames[3].SetActive(false);
			gunsNames[4].SetActive(false);
			gunsNames[5].SetActive(false);
			gunsNames[6].SetActive(false);
			gunsNames[7].SetActive(true);
			
			gunsTex[0].SetActive(false);
			gunsTex[1].SetActive(false);
			gunsTex[2].SetActive(false);
			gunsTex[3].SetActive(false);
			gunsTex[4].SetActive(false);
			gunsTex[5].SetActive(false);
			gunsTex[6].SetActive(false);
			gunsTex[7].SetActive(true);
			
			
			gunsDamage[0].SetActive(false);
			gunsDamage[1].SetActive(false);
			gunsDamage[2].SetActive(false);
			gunsDamage[3].SetActive(true);
			gunbullets=8;
			gunbulletsreload=1;
			gunsprice=150000;
			btnShoot.SetActive(false);
		}
		
		if(pausebuttons.isShop)
		{
			pausebuttons.isShop=false;
		}
		
		if(pausebuttons.isShopCheck)
		{
			// The shop window simply mirrors pausebuttons.isShopCheck every frame.
			gunSlectionScreen.SetActive(true);
		}
		else
			gunSlectionScreen.SetActive(false);
		//*************//
		if (Input.GetKeyDown(KeyCode.Escape) && livemenuscreencheck) 
		{
			// The three Escape checks run in order on the same press. From level selection this
			// one sets quitoccuered, so the third check also fires and quitt brings back the main
			// menu. From the main menu only the second fires and opens the quit dialog. While
			// quitoccuered is already set, only the third fires and closes the dialog.
			livemenuscreencheck=!livemenuscreencheck;
			quitoccuered=true;
			pausebuttons.isShopCheck = false;
		}
		if (Input.GetKeyDown(KeyCode.Escape) && !livemenuscreencheck && !quitoccuered)
		{
			quitDilaog.SetActive(true);
			// Pauses scaled time while the quit dialog is open; every path that closes the dialog
			// sets it back to 1.
			Time.timeScale=0;
			Invoke("unquit",0f);
			audio.mute=true;
		}
		if(Input.GetKeyDown(KeyCode.Escape) && quitoccuered)
		{
			quitDilaog.SetActive(false);
			Invoke("quitt",0f);
			Time.timeScale=1;
			audio.mute=false;
		}
		
		// isNo and isYes are set elsewhere by the dialog buttons and reset here, so each press is
		// acted on once.
		if(pausebuttons.isNo)
		{
			audio.mute=false;
			quitoccuered=false;
			quitDilaog.SetActive(false);
			livemenuscreen.SetActive(true);
			pausebuttons.isNo=false;
			Time.timeScale=1;
		}
		
		if(pausebuttons.isYes)
		{
			quitDilaog.SetActive(false);
			pausebuttons.isYes=false;
			Time.timeScale=1;
			
			// Application.Quit has no effect when running inside the Unity editor.
			Application.Quit();
		}
		if(livemenuscreencheck)
		{
			livemenuscreen.SetActive(false);
		}
		// Only when neither level selection nor the quit state is active does the main menu come
		// back and level selection get hidden.
		if(!livemenuscreencheck && !quitoccuered)
		{
			livemenuscreen.SetActive(true);
			levelselectionscreen.SetActive(false);
			levelselectionscreencanvasbtns.SetActive(false);
		}
		//checking condition for any unlockables
		if(mission2selection)
		{
			mission2themewindow.SetActive(true);
			mission1themewindow.SetActive(false);
			mission3themewindow.SetActive(false);
			// Compared with != 1, so a missing key (read as 0) counts as locked.
			if(PlayerPrefs.GetInt("unlockedmission2")!=1)
			{
				lockbtn.SetActive(true);
				startmissionbtn.SetActive(false);
			}
			else
			{
				lockbtn.SetActive(false);
				startmissionbtn.SetActive(true);
			}
		}
		// Runs after the mission 2 block and before mission 3, so if several flags are true the
		// mission 3 window wins, then mission 1. Mission 1 never shows the lock.
		if(mission1selection)
		{
			mission2themewindow.SetActive(false);
			mission1themewindow.SetActive(true);
			mission3themewindow.SetActive(false);
			startmissionbtn.SetActive(true);
			lockbtn.SetActive(false);
		}
		if(mission3selection)
		{
			mission2themewindow.SetActive(false);
			mission1themewindow.SetActive(false);
			mission3themewindow.SetActive(true);
			if(PlayerPrefs.GetInt("unlockedmission3")!=1)
			{
				lockbtn.SetActive(true);
				startmissionbtn.SetActive(false);
			}
			else
			{
				lockbtn.SetActive(false);
				startmissionbtn.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Target of the Invoke in Start, called by name 0.5 seconds after the first Start of a run.
	/// </summary>
	public virtual void startupAd()
	{
	}
	
	// function to quit from game
	public virtual void unquit()
	{
		// Invoked from the Escape branch that opens the quit dialog; marks the quit state and
		// hides the main menu behind the dialog.
		quitoccuered=true;
		livemenuscreen.SetActive(false);
	}
	
	//function to come out of quit from game.
	public virtual void quitt()
	{
		// Invoked when Escape is pressed in the quit state; clears it and restores the main menu.
		quitoccuered=false;
		livemenuscreen.SetActive(true);
	}
	
	//gui controls
	public virtual void OnGUI(){
		myStyle.font = myFont;
		// Font size scales with screen height: at 1080 pixels, 1080 × 0.04 = 43.2, which the int
		// cast truncates to 43.
		myStyle.fontSize = (int)(Screen.height * 0.04f);
		if(pausebuttons.isShopCheck)
		{
			levelselectionscreen.SetActive(false);
			levelselectionscreencanvasbtns.SetActive(false);
			
			if(pausebuttons.counterleftright==1)
			{
				// Labels sit at 75% of screen width in three rows: bullets at 43.2%, reload at
				// 50.5% and price at 58% of screen height.
				GUI.Label(new Rect( Screen.width*0.75f, Screen.height*0.432f, Screen.height*0.9f, Screen.height*0.9f), "∞", myStyle);
				GUI.Label(new Rect( Screen.width*0.75f, Screen.height*0.58f, Screen.height*0.9f, Screen.height*0.9f), "FREE", myStyle);
				
			}
			else
			{
				GUI.Label(new Rect( Screen.width*0.75f, Screen.height*0.432f, Screen.height*0.9f, Screen.height*0.9f), string.Empty+gunbullets, myStyle);
				GUI.Label(new Rect( Screen.width*0.75f, Screen.height*0.58f, Screen.height*0.9f, Screen.height*0.9f), ("$"+gunsprice), myStyle);
			}
			GUI.Label(new Rect( Screen.width*0.75f, Screen.height*0.505f, Screen.height*0.9f, Screen.height*0.9f), string.Empty+gunbulletsreload, myStyle);
			
			
			// The request is cleared at the end whatever the gun, so a buy on an unaffordable,
			// already owned or non-buyable gun does nothing and is not retried.
			if(pausebuttons.isBuy)
			{
				if(pausebuttons.counterleftright==2)
				{
					// For example, a saved total of 6200 buys the gun and leaves 1200. The live
					// score is reduced by the same amount so the max check in Update does not
					// restore the old total.
					if(PlayerPrefs.GetInt("totalscore")>=5000 && PlayerPrefs.GetInt("newgunM16unlocked")!=1)
					{
						PlayerPrefs.SetInt ("newgunM16unlocked", 1);
						uGetM16tex.SetActive(true);
						isM16Purchased=true;
						purchaseDeducation=PlayerPrefs.GetInt("totalscore");
						purchaseDeducation-=5000;
						PlayerFire.score-=5000;
						PlayerPrefs.SetInt("totalscore", purchaseDeducation);
						ugetM16textmovement=true;
						// After 3 seconds the text is hidden and its upward movement in Update
						// stops.
						Invoke ("disappearUgetM16", 3);
					}
				}
				if(pausebuttons.counterleftright==3)
				{
					if(PlayerPrefs.GetInt("totalscore")>=8000 && PlayerPrefs.GetInt("newgunMP5unlocked")!=1)
					{
						PlayerPrefs.SetInt ("newgunMP5unlocked", 1);
						uGetMP5tex.SetActive(true);
						purchaseDeducation=PlayerPrefs.GetInt("totalscore");
						purchaseDeducation-=8000;
						PlayerFire.score-=8000;
						PlayerPrefs.SetInt("totalscore", purchaseDeducation);
						ugetMP5textmovement=true;
						Invoke ("disappearUgetMP5", 3);
					}
				}
				if(pausebuttons.counterleftright==4)
				{
					if(PlayerPrefs.GetInt("totalscore")>=12000 && PlayerPrefs.GetInt("newgunMK11unlocked")!=1)
					{
						PlayerPrefs.SetInt ("newgunMK11unlocked", 1);
						uGetMK11tex.SetActive(true);
						purchaseDeducation=PlayerPrefs.GetInt("totalscore");
						purchaseDeducation-=12000;
						PlayerFire.score-=12000;
						PlayerPrefs.SetInt("totalscore", purchaseDeducation);
						ugetMK11textmovement=true;
						Invoke ("disappearUgetMK11", 3);
					}
				}
				pausebuttons.isBuy=false;
			}
			
			// Shows the current spendable balance straight from PlayerPrefs, so it reflects a
			// purchase in the same GUI pass.
			GUI.Label(new Rect( Screen.width*0.798f, Screen.height*0.747f, Screen.height*0.9f, Screen.height*0.9f), ("$"+(PlayerPrefs.GetInt("totalscore"))), myStyle);
		}
		if(livemenuscreencheck)
		{
			// "checkforhpp" stays 0 until helpwindow3 runs, so help is shown and the banner hidden
			// until the third screen is dismissed.
			if(PlayerPrefs.GetInt("checkforhpp")==0)
			{
				AdsManager.SharedObject().HideBanner();
				if(chkhelpscreen1)
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), help1);
				if(chkhelpscreen2)
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), help2);
				if(chkhelpscreen3)
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), help3);
				// Each help rect covers the whole screen, so any press advances once. The 0.2
				// second delay is needed because OnGUI runs several times per frame, and the
				// delay stops one press from skipping a screen.
				if(rectHelpscreen1.Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && chkhelpscreen1)
					Invoke("helpwindow1", 0.2f);
				if(rectHelpscreen2.Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && chkhelpscreen2)
					Invoke("helpwindow2", 0.2f);
				if(rectHelpscreen3.Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && chkhelpscreen3)
					Invoke("helpwindow3", 0.2f);
			}
			// Once help is done, level selection appears whenever the menu flag is set, unless the
			// shop is open.
			if(PlayerPrefs.GetInt("checkforhpp")==1 && !pausebuttons.isShopCheck)
			{
				levelselectionscreen.SetActive(true);
				levelselectionscreencanvasbtns.SetActive(true);
			}
		}
	}
	
	//buy dealy
	
	public virtual void buyDealy()
	{
		// Clears the shared buy request without making any purchase.
		pausebuttons.isBuy=false;
	}
	
	//layed back towards the up
	public virtual void disappearUgetM16()
	{
		// Called by name through Invoke 3 seconds after a purchase; hides the text and stops its
		// movement in Update.
		uGetM16tex.SetActive(false);
		ugetM16textmovement=false;
	}
	
	//layed back towards the up
	public virtual void disappearUgetMP5()
	{
		uGetMP5tex.SetActive(false);
		ugetMP5textmovement=false;
	}
	
	//layed back towards the up
	public virtual void disappearUgetMK11()
	{
		uGetMK11tex.SetActive(false);
		ugetMK11textmovement=false;
	}
	
	//display help screen
	public virtual void helpwindow1()
	{
		// The help screens chain 1 to 2 to 3, each called after the 0.2 second delay from OnGUI.
		chkhelpscreen1=false;
		chkhelpscreen2=true;
	}

	//display help screen
	public virtual void helpwindow2()
	{
		chkhelpscreen2=false;
		chkhelpscreen3=true;
	}

	//display help screen
	public virtual void helpwindow3()
	{
		chkhelpscreen3=false;
			if(!pausebuttons.isShopCheck)
			{
			levelselectionscreen.SetActive(true);
			levelselectionscreencanvasbtns.SetActive(true);
			}
			// Saved so that later launches skip help and go straight to level selection.
			PlayerPrefs.SetInt("checkforhpp", 1);
		AdsManager.SharedObject().ShowBanner();
	}
	public virtual void hornsound()
	{
		// Exact match with the "True" that Start stores; any other value keeps the horn silent.
		if(PlayerPrefs.GetString("SoundOn")=="True")
			GetComponent<AudioSource>().PlayOneShot(this.TrainHornSound, 1f);
	}
}
