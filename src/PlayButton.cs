/*
 * Draws a main menu with Unity's immediate-mode GUI, showing one of four views depending on
 * isQuit, isSetting and isHelp: the three main buttons, a settings dialog, a help image, or a quit
 * prompt. Music and sound choices live in PlayerPrefs as the strings "True" or "False". Start
 * fixes those strings and then loads the textures. Update turns Escape presses into the quit view
 * and applies MusicOn to the volume. OnGUI draws the chosen view and flips the flags and
 * preferences when buttons are pressed.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class PlayButton : MonoBehaviour
{
	private Texture missionBtn;
	private Texture musicOnText;
	private Texture musicOffText;
	private Texture texShare;
	private Texture texApp;
	private Texture texSoundOn;
	private Texture texSoundOff;
	private Texture texQuit;
	private Texture texTryMe;
	
	private Texture texDialogue;
	private Texture texCancel;
	private Texture texHelp;
	public Texture BG;
	
	public GUISkin mySkin;
	private float SW, SH;
	private bool isQuit = false;
	private bool istexTryMe = true;
	
	public bool isSetting = false, isHelp = false;
	public AudioClip buttonClick;
	
	private Rect rectTryMe;
	/// <summary>
	/// SW and SH are read once here, so rects built from them keep the size the screen had at
	/// wake.
	/// </summary>
	public void Awake()
	{
		SW = Screen.width;
		SH = Screen.height;
		istexTryMe = true;
		rectTryMe = new Rect(
			0,
			Screen.height - (Screen.height * 0.256f),
		          (Screen.height * 0.256f),
		 (Screen.height * 0.256f));
	}
	
	public void Start ()
	{
		// Any stored value other than exactly "False", including a missing key, is rewritten as
		// "True", so later checks only ever compare against these two strings.
		if(PlayerPrefs.GetString("MusicOn") =="False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetString("SoundOn") =="False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		LoadMyResources();
	}
	//-------------------************* END **************------------------------
	public void Update ()
	{
		// Each Escape press flips the quit view on or off. OnGUI tests isQuit before isSetting and
		// isHelp, so the quit view covers settings and help without clearing them.
		if(Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
		
		// AudioListener.volume is global, so with MusicOn set to "False" every sound is silenced,
		// including the button clicks gated by SoundOn.
		if(PlayerPrefs.GetString("MusicOn")=="True")
			AudioListener.volume = 1;
		
		if(PlayerPrefs.GetString("MusicOn")=="False")
			AudioListener.volume = 0;
	}
	
	public void OnGUI ()
	{
		GUI.skin = mySkin;
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BG);
		
		// Input.anyKeyDown also counts mouse buttons, so any click or key press closes the help
		// image.
		if(isHelp)
			if(Input.anyKeyDown || Input.GetKeyDown(KeyCode.Escape))
				isHelp = false;
		
		if(!isQuit)
		{
			//------------ Mission --------------
			
			if(!isSetting && !isHelp)
			{
				// Width and height both scale with SH, so each button keeps a 3:1 shape on any
				// aspect ratio; at 1920x1080 this one sits at (787, 594) and is 324x108.
				if(GUI.Button(new Rect(SW*0.41f,SH*0.55f,SH*0.3f,SH*0.1f), string.Empty, mySkin.customStyles[0]))
				{
					if(PlayerPrefs.GetString("SoundOn") =="True")
					this.audio.PlayOneShot(buttonClick,2); 
					// StartCoroutine runs Load up to its first yield at once, so the activity
					// indicator starts before scene index 2 begins loading.
					StartCoroutine(Load());
					Application.LoadLevel(2);
				}			
				if(GUI.Button(new Rect(SW*0.16f,SH*0.55f,SH*0.3f,SH*0.1f), string.Empty, mySkin.customStyles[6]))
				{
					if(PlayerPrefs.GetString("SoundOn") =="True")
					this.audio.PlayOneShot(buttonClick,2); 
					isHelp = true;
				}

				if(GUI.Button(new Rect(SW*0.66f,SH*0.55f,SH*0.3f,SH*0.1f), string.Empty,mySkin.customStyles[3]))
				{
					if(PlayerPrefs.GetString("SoundOn") =="True")
					this.audio.PlayOneShot(buttonClick,2); 
					isSetting = true;
				}
			}
			else
			{
				if(isSetting)
				{
					GUI.DrawTexture(new Rect(0,0,SW,SH),BG);
					
					GUI.DrawTexture(new Rect(SW*0.25f,SH*0.3f,SW*0.5f,SH*0.421f),texDialogue);
					
					if(GUI.Button(new Rect(SW*0.72f,SH*0.255f,SH*0.09f,SH*0.09f), texCancel,mySkin.customStyles[5]))
						isSetting = false;
					
					// The button shows the current state and saves the opposite when pressed;
					// Update applies the new volume on its next run.
					if(PlayerPrefs.GetString("MusicOn") =="True")
					{
						if(GUI.Button(new Rect(SW*0.3f,SH*0.48f,SH*0.3f,SH*0.1f), musicOnText,mySkin.customStyles[5]))
						{
							PlayerPrefs.SetString("MusicOn","False");
							PlayerPrefs.Save();
						}
					}
					else
					{
						if(GUI.Button(new Rect(SW*0.3f,SH*0.48f,SH*0.3f,SH*0.1f), musicOffText,mySkin.customStyles[5]))
						{
							this.audio.PlayOneShot(buttonClick,2);
							PlayerPrefs.SetString("MusicOn","True");
							PlayerPrefs.Save();
						}
					}
					
					if(PlayerPrefs.GetString("SoundOn") =="True")
					{
						if(GUI.Button(new Rect(SW*0.53f,SH*0.48f,SH*0.3f,SH*0.1f), texSoundOn,mySkin.customStyles[5]))
						{
							PlayerPrefs.SetString("SoundOn","False");
							PlayerPrefs.Save();
						}
					}
					else
					{
						if(GUI.Button(new Rect(SW*0.53f,SH*0.48f,SH*0.3f,SH*0.1f), texSoundOff,mySkin.customStyles[5]))
						{
							this.audio.PlayOneShot(buttonClick,2);
							PlayerPrefs.SetString("SoundOn","True");
							PlayerPrefs.Save();
						}
					}
				}
				else 
					if(isHelp)
				{
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texHelp);
				}
			}			
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,SW,SH),BG);
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.3f,SW*0.5f,SH*0.421f),texQuit);
			
			// These buttons use the skin's default style with an empty label and sit over the
			// texQuit artwork; at 1920x1080 the first is at (516, 659), sized 162x86.
			if(GUI.Button(new Rect(SW*0.269f,SH*0.33f + SH*0.28f,SH*0.15f,SH*0.08f),string.Empty))
			{
				Application.Quit();
			}
			if(GUI.Button(new Rect(SW*0.65f,SH*0.33f + SH*0.28f,SH*0.15f,SH*0.08f),string.Empty))
			{
				//Exit from the current scene
				isQuit = false;
			}
		}
	}
	//------------------ Content to be loaded before rendering the game ------------------------
	public void LoadMyResources()
	{
	// Resources.Load looks up assets by path inside a Resources folder and returns null if none is
	// found, so a missing asset leaves that texture null.
	missionBtn = (Texture)Resources.Load ("Play", typeof(Texture));
		
		musicOnText = (Texture)Resources.Load ("Music_On_Btn", typeof(Texture));
		musicOffText = (Texture)Resources.Load ("Music_Off_Btn", typeof(Texture));
		
		texShare = (Texture)Resources.Load ("Share_Btn", typeof(Texture));
		texApp = (Texture)Resources.Load ("more_apps_btn", typeof(Texture));
		
		texSoundOn = (Texture)Resources.Load ("Sound_On_Btn", typeof(Texture));
		texSoundOff = (Texture)Resources.Load ("Sound_Off_Btn", typeof(Texture));
	 
		texQuit = (Texture)Resources.Load ("texQuit", typeof(Texture));
		texTryMe = (Texture)Resources.Load ("texTryMe", typeof(Texture));
		
		texDialogue = (Texture)Resources.Load ("Dialogue", typeof(Texture));
		texCancel = (Texture)Resources.Load ("cancel", typeof(Texture));
		texHelp = (Texture)Resources.Load ("texHelp", typeof(Texture));
	}
	//------------------ END -------------------------------------------------------------------

	
	//------------------ Loading the game ------------------------------------------------------
	public IEnumerator Load()
	{
		// The coroutine only starts the large Android activity indicator; it does not stop it.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	//------------------ End -------------------------------------------------------------------
	
	public void Main()
	{}
}
