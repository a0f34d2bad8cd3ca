using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	private Texture2D mainMenuBtnBG;
	private Texture missionBtn;
	private Texture helpBtn;
	private Texture helpText;
	private Texture startBtn;
	private Texture instructionBG;
	private Texture backText;
	public Texture musicOnText;
	public Texture musicOffText;
	private Texture texShare;
	private Texture texApp;
	public Texture texSoundOn;
	public Texture texSoundOff;
	
	private Texture texTitle;
	private Texture texBG;
	public Texture texQuit;
	
	private Texture texTryMe;
	public Texture texMenu;
	public Texture title;
	public AudioClip buttonClick;
	private bool chkforlevel=false;
	private bool isQuit=false;
	public GUISkin mySkin;
	private float SW, SH;
	private Rect rectTryMe;
	private bool istexTryMe;
	
	public GameObject MenuAudio;

	public void Awake()
	{
		SW = Screen.width;
		SH = Screen.height;
	
		rectTryMe = new Rect( 
			0,
			Screen.height - (Screen.height * 0.256f),
		          (Screen.height * 0.256f),
		 (Screen.height * 0.256f));
		istexTryMe = true;
		
	}
	
	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject jObject;
	
	static bool flagforadmobintersial=true;
	public void Start ()
	{
		if(flagforadmobintersial)
		{	
			flagforadmobintersial=false;
		
		}
		 
		Time.timeScale=1;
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
		if(PlayerPrefs.GetInt("returnfrommenu")==1)
			chkforlevel=true;
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!chkforlevel)
				isQuit=!isQuit;
			if(chkforlevel==true)
			{
				PlayerPrefs.SetInt("returnfrommenu",0);
				chkforlevel=false;
			}
		}
		
		if(PlayerPrefs.GetString("MusicOn")=="True")
		#if UNITY_4_0
			audio.enabled=true;
		#else
			GetComponent<AudioSource>().enabled=true;
		#endif
		
		if(PlayerPrefs.GetString("MusicOn")=="False")
		#if UNITY_4_0
			audio.enabled=false;
		#else
		GetComponent<AudioSource>().enabled=false;
		#endif
	}
	
	public void OnGUI ()
	{
		GUI.skin = mySkin;
		
		GUI.DrawTexture(new Rect((Screen.width-(Screen.width*0.67f))/2,Screen.height*0.07f,Screen.width*0.67f,Screen.height*0.3f),title);
		
		if(!isQuit)
		{
			if(!chkforlevel)
			{
				if(GUI.Button(new Rect(Screen.width*0.24f,Screen.height*0.58f,Screen.width*0.32f,Screen.width*0.12f),string.Empty,mySkin.customStyles[1]))
				{
					chkforlevel=true;
					if(PlayerPrefs.GetString("SoundOn") =="True")
						this.audio.PlayOneShot(buttonClick,2);
				}
				else if(GUI.Button(new Rect(Screen.width * 0.88f,Screen.height*0.4f,Screen.height*0.2f,Screen.height*0.2f),string.Empty,mySkin.customStyles[3]))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
					if(PlayerPrefs.GetString("SoundOn") =="True")
						this.audio.PlayOneShot(buttonClick,2);	
				}
				else if(GUI.Button(new Rect(Screen.width * 0.88f,Screen.height*0.65f,Screen.height*0.2f,Screen.height*0.2f),string.Empty,mySkin.customStyles[15]))
				{
					if(PlayerPrefs.GetString("SoundOn") =="True")
						this.audio.PlayOneShot(buttonClick,2);
				}
				
				if(PlayerPrefs.GetString("SoundOn") =="True")
				{
					if(GUI.Button(new Rect(Screen.width*0.88f,Screen.height*0.15f,Screen.height*0.2f,Screen.height*0.2f),string.Empty,mySkin.customStyles[8]))
					{
						PlayerPrefs.SetString("SoundOn","False");
						PlayerPrefs.Save();
					}
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width*0.88f,Screen.height*0.15f,Screen.height*0.2f,Screen.height*0.2f),string.Empty,mySkin.customStyles[9]))
					{
						this.audio.PlayOneShot(buttonClick,2);
						PlayerPrefs.SetString("SoundOn","True");
						PlayerPrefs.Save();
					}
				}
			}
			else
			{
				if(GUI.Button(new Rect(Screen.width*0,Screen.height*0,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[16]))
				{
					if(PlayerPrefs.GetInt("returnfrommenu")==1)
						chkforlevel=true;
					if(chkforlevel==true)
					{
						PlayerPrefs.SetInt("returnfrommenu",0);
						chkforlevel=false;
					}
					if(PlayerPrefs.GetString("SoundOn") =="True")
						this.audio.PlayOneShot(buttonClick,2);
				}
				if(GUI.Button(new Rect(Screen.width*0.13f,Screen.height*0.375f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[11]))
				{
					
					PlayerPrefs.SetInt("levelnummm",1);
					if(PlayerPrefs.GetString("SoundOn") =="True")
						this.audio.PlayOneShot(buttonClick,2);
					
					StartCoroutine(Load());
					Application.LoadLevel(2);
				}	
				if( PlayerPrefs.GetInt("unlockleveltwoo")==1)
				{
					if(GUI.Button(new Rect(Screen.width*0.34f,Screen.height*0.375f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[13]))
					{
						
						PlayerPrefs.SetInt("levelnummm",2);
						if(PlayerPrefs.GetString("SoundOn") =="True")
							this.audio.PlayOneShot(buttonClick,2);
						
						StartCoroutine(Load());
						Application.LoadLevel(3);
					}	
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width*0.34f,Screen.height*0.375f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[12]))
					{
					}	
				}
				if( PlayerPrefs.GetInt("unlocklevelthreee")==1)
				{
					if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.375f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[14]))
					{
						PlayerPrefs.SetInt("levelnummm",3);
						if(PlayerPrefs.GetString("SoundOn") =="True")
							this.audio.PlayOneShot(buttonClick,2);
						
						StartCoroutine(Load());
						Application.LoadLevel(4);
					}	
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.375f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[12]))
					{
					}	
				}
				if(GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.375f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[12]))
				{
					
				}	
				
				if(GUI.Button(new Rect(Screen.width*0.13f,Screen.height*0.64f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[12]))
				{
				}	
				if(GUI.Button(new Rect(Screen.width*0.34f,Screen.height*0.64f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[12]))
				{
					
				}	
				if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.64f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[12]))
				{
				}	
				if(GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.64f,Screen.width*0.12f,Screen.width*0.12f),string.Empty,mySkin.customStyles[12]))
				{
				}	
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,SW,SH),texBG);
			GUI.DrawTexture(new Rect((SW-SW*0.7f)/2,(SH-SH*0.6f)/2,SW*0.7f,SH*0.6f),texQuit);
			if(GUI.Button(new Rect(SW*0.26f,SH*0.23f + SH*0.28f,SH*0.2f,SH*0.2f),string.Empty,mySkin.customStyles[5]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					this.audio.PlayOneShot(buttonClick,2);
				Application.Quit();
			}
			if(GUI.Button(new Rect(SW*0.27f + SW*0.35f,SH*0.23f + SH*0.28f,SH*0.2f,SH*0.2f),string.Empty,mySkin.customStyles[6]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					this.audio.PlayOneShot(buttonClick,2);
				//Exit from the current scene
				isQuit = false;
			}
		}
	}
	public void onModuleFailedEvent ()
	{
		loadDisplayAd ();
	}
	public void loadDisplayAd ()
	{
		
	}
	//------------------ Content to be loaded before rendering the game ------------------------
	public void LoadMyResources()
	{
		mainMenuBtnBG = (Texture2D)Resources.Load ("buttonsBg", typeof(Texture2D));
		missionBtn = (Texture)Resources.Load ("Play_Btn", typeof(Texture));
		helpBtn = (Texture)Resources.Load ("helpBtn", typeof(Texture));
		helpText = (Texture)Resources.Load ("HelpScreen", typeof(Texture));
		instructionBG = (Texture)Resources.Load ("instructionBG", typeof(Texture));
		
		texShare = (Texture)Resources.Load ("Share_Btn", typeof(Texture));
		texApp = (Texture)Resources.Load ("more_apps_btn", typeof(Texture));
		texTitle = (Texture)Resources.Load ("texTitle", typeof(Texture));
		texBG = (Texture)Resources.Load ("texBG", typeof(Texture));
		texTryMe = (Texture)Resources.Load ("texTryMe", typeof(Texture));
	}
	//------------------ END -------------------------------------------------------------------
	
	
	//------------------ Loading the game ------------------------------------------------------
	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	//------------------ End -------------------------------------------------------------------
	
	public void Main()
	{}
}
