/*
 * Routes UI button clicks by the clicked object's name into shared static flags, PlayerPrefs keys
 * and scene loads, and applies the saved sound setting every frame. OnClick is the hub: most
 * branches only set public static flags here or on livemenu and PlayerFire, which this class does
 * not read back, while the shoot, next, menu, restart and retry branches load scenes directly.
 * Static fields keep their values across instances and scene loads.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class pausebuttons : MonoBehaviour
{
	public GameObject gameobjectname;

	[NonSerialized]
	public static bool isResume;

	[NonSerialized]
	public static bool isRestart;

	[NonSerialized]
	public static bool isMenu;

	[NonSerialized]
	public static bool isNext;

	[NonSerialized]
	public static bool isReload;

	[NonSerialized]
	public static bool isSkip;

	[NonSerialized]
	public static bool isYes;

	[NonSerialized]
	public static bool isNo;

	[NonSerialized]
	public static bool isLeft = true;

	[NonSerialized]
	public static bool isRight;

	[NonSerialized]
	public static bool isShop;

	[NonSerialized]
	public static bool isShopCheck;

	[NonSerialized]
	public static bool isBuy;

	/// <summary>
	/// Selected mission, 1 to 3 as set by the mission buttons; shoot maps mission n to build index
	/// n + 1 and saves currentlevel n.
	/// </summary>
	[NonSerialized]
	public static int currentmission = 1;

	public GameObject soundonoff;

	/// <summary>
	/// Gun slot, normally 1 to 4; start sets it to 0 so the next gunchanger click yields slot 1,
	/// and shoot overwrites it with counterleftright.
	/// </summary>
	[NonSerialized]
	public static int countergunchanger = 1;

	[NonSerialized]
	public static bool isGunChanger;

	/// <summary>
	/// Carousel position that the arrow buttons keep within 1 to 8.
	/// </summary>
	[NonSerialized]
	public static int counterleftright = 1;

	private int purchaseDeducation;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Applies the saved SoundOn string to the global listener volume; any value other than True or
	/// False leaves the volume as it is.
	/// </summary>
	public virtual void Update()
	{
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioListener.volume = 1f;
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			AudioListener.volume = 0f;
		}
	}

	public virtual void startbtn()
	{
		countergunchanger = 0;
		isShop = true;
		isShopCheck = true;
	}

	public virtual void backbtn()
	{
		livemenu.livemenuscreencheck = false;
		isShopCheck = false;
	}

	/// <summary>
	/// Each branch is a separate if, so a name runs every block it matches, and a name that matches
	/// none does nothing.
	/// </summary>
	public virtual void OnClick()
	{
		if (gameobjectname.name == "gunchanger")
		{
			isGunChanger = true;
			// Example: with M16 locked and MP5 and MK11 unlocked, a counter at 1 becomes 2, the
			// loop skips locked slot 2 and stops at 3; from 4 it goes to 5 and wraps to 1.
			if (countergunchanger == 2 && PlayerPrefs.GetInt("newgunM16unlocked") == 1 && PlayerPrefs.GetInt("newgunMP5unlocked") != 1 && PlayerPrefs.GetInt("newgunMK11unlocked") != 1)
			{
				countergunchanger = 0;
			}
			else if (countergunchanger == 3 && PlayerPrefs.GetInt("newgunM16unlocked") == 1 && PlayerPrefs.GetInt("newgunMP5unlocked") == 1 && PlayerPrefs.GetInt("newgunMK11unlocked") != 1)
			{
				countergunchanger = 0;
			}
			else if (countergunchanger == 4 && PlayerPrefs.GetInt("newgunM16unlocked") == 1 && PlayerPrefs.GetInt("newgunMP5unlocked") == 1 && PlayerPrefs.GetInt("newgunMK11unlocked") == 1)
			{
				countergunchanger = 0;
			}
			countergunchanger++;
			// Locked guns are skipped, and past the last slot it goes back to the first.
			while ((countergunchanger == 2 && PlayerPrefs.GetInt("newgunM16unlocked") != 1) || (countergunchanger == 3 && PlayerPrefs.GetInt("newgunMP5unlocked") != 1) || (countergunchanger == 4 && PlayerPrefs.GetInt("newgunMK11unlocked") != 1))
			{
				countergunchanger++;
			}
			if (countergunchanger > 4)
			{
				countergunchanger = 1;
			}
		}
		if (gameobjectname.name == "start")
		{
			countergunchanger = 0;
			isShop = true;
			isShopCheck = true;
		}
		// At 1 the counter is set to 9 before the decrement, so left at 1 gives 8.
		if (gameobjectname.name == "left_arrow")
		{
			if (counterleftright == 1)
			{
				counterleftright = 9;
			}
			counterleftright--;
		}
		// At 8 the counter is set to 0 before the increment, so right at 8 gives 1.
		if (gameobjectname.name == "right_arrow")
		{
			if (counterleftright == 8)
			{
				counterleftright = 0;
			}
			counterleftright++;
		}
		if (gameobjectname.name == "Buy")
		{
			isBuy = true;
		}
		if (gameobjectname.name == "left")
		{
			isLeft = true;
			isRight = false;
		}
		if (gameobjectname.name == "right")
		{
			isLeft = false;
			isRight = true;
		}
		if (gameobjectname.name == "yes")
		{
			isYes = true;
		}
		if (gameobjectname.name == "no")
		{
			isNo = true;
		}
		if (gameobjectname.name == "share")
		{
			SocialNetworks.ShareURL("Zombies Train Attack", "https://play.google.com/store/apps/details?id=com.example.zombies.train.attack");
		}
		if (gameobjectname.name == "more")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		if (gameobjectname.name == "mission1")
		{
			livemenu.mission1selection = true;
			livemenu.mission2selection = false;
			livemenu.mission3selection = false;
			isShopCheck = false;
			currentmission = 1;
		}
		if (gameobjectname.name == "mission2")
		{
			livemenu.mission1selection = false;
			livemenu.mission2selection = true;
			livemenu.mission3selection = false;
			isShopCheck = false;
			currentmission = 2;
		}
		if (gameobjectname.name == "mission3")
		{
			livemenu.mission1selection = false;
			livemenu.mission2selection = false;
			livemenu.mission3selection = true;
			isShopCheck = false;
			currentmission = 3;
		}
		if (gameobjectname.name == "back")
		{
			livemenu.livemenuscreencheck = false;
			isShopCheck = false;
		}
		if (gameobjectname.name == "shoot")
		{
			// The loading indicator starts before the scene change, the carousel slot becomes the
			// gun counter, and the score resets for the new run.
			StartCoroutine(Load());
			countergunchanger = counterleftright;
			PlayerFire.score = 0;
			if (currentmission == 1)
			{
				Application.LoadLevel(2);
				PlayerPrefs.SetInt("currentlevel", 1);
			}
			if (currentmission == 2)
			{
				Application.LoadLevel(3);
				PlayerPrefs.SetInt("currentlevel", 2);
			}
			if (currentmission == 3)
			{
				Application.LoadLevel(4);
				PlayerPrefs.SetInt("currentlevel", 3);
			}
		}
		// Opens the live menu, shows the first help screen only while checkforhpp is 0, and resets
		// selection to mission 1.
		if (gameobjectname.name == "play")
		{
			livemenu.livemenuscreencheck = true;
			if (PlayerPrefs.GetInt("checkforhpp") == 0)
			{
				livemenu.chkhelpscreen1 = true;
			}
			PlayerPrefs.SetInt("trainstop", 1);
			PlayerPrefs.SetInt("currentlevel", 1);
			livemenu.mission1selection = true;
			livemenu.mission2selection = false;
			livemenu.mission3selection = false;
			isShopCheck = false;
			currentmission = 1;
		}
		if (gameobjectname.name == "reload" || gameobjectname.name == "reloadhover")
		{
			isReload = true;
		}
		if (gameobjectname.name == "skip")
		{
			isSkip = true;
		}
		// Mission 1 advances to 2 and mission 2 to 3; at mission 3 no scene loads, but time scale,
		// the ad flag and the radar key are still reset.
		if (gameobjectname.name == "next")
		{
			if (currentmission == 1)
			{
				Application.LoadLevel(3);
				PlayerPrefs.SetInt("currentlevel", 2);
				currentmission = 2;
			}
			else if (currentmission == 2)
			{
				Application.LoadLevel(4);
				PlayerPrefs.SetInt("currentlevel", 3);
				currentmission = 3;
			}
			Time.timeScale = 1f;
			PlayerFire.chkpauseads = true;
			PlayerPrefs.SetInt("radaractivedeactive", 0);
		}
		// Only raises PlayerFire.isPause; this branch leaves Time.timeScale unchanged.
		if (gameobjectname.name == "pause")
		{
			PlayerFire.isPause = true;
		}
		if (gameobjectname.name == "menu")
		{
			StartCoroutine(Load());
			isMenu = true;
			PlayerFire.isPause = false;
			Application.LoadLevel(1);
			Time.timeScale = 1f;
			PlayerFire.chkpauseads = true;
			PlayerPrefs.SetInt("radaractivedeactive", 0);
		}
		if (gameobjectname.name == "resume")
		{
			isResume = true;
			PlayerFire.isPause = false;
			Time.timeScale = 1f;
			PlayerFire.chkpauseads = true;
			AdsManager.SharedObject().HideBanner();
			PlayerPrefs.SetInt("radaractivedeactive", 0);
		}
		// Reloads the current scene by its build index with score and pause state cleared.
		if (gameobjectname.name == "restart" || gameobjectname.name == "replay")
		{
			StartCoroutine(Load());
			Time.timeScale = 1f;
			PlayerFire.isPause = false;
			PlayerFire.chkpauseads = true;
			PlayerFire.score = 0;
			Application.LoadLevel(Application.loadedLevel);
			PlayerPrefs.SetInt("radaractivedeactive", 0);
		}
		if (gameobjectname.name == "retry")
		{
			PlayerFire.score = 0;
			Application.LoadLevel(Application.loadedLevel);
			PlayerPrefs.SetInt("radaractivedeactive", 0);
			Time.timeScale = 1f;
		}
		// The clicked icon hides itself and shows soundonoff, and the stored setting flips; Update
		// applies it to the listener volume on the next frame.
		if (gameobjectname.name == "soundon")
		{
			gameobjectname.SetActive(false);
			soundonoff.SetActive(true);
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		if (gameobjectname.name == "soundoff")
		{
			gameobjectname.SetActive(false);
			soundonoff.SetActive(true);
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Shows the large Android activity indicator and yields once; nothing in this class stops the
	/// indicator.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

	public virtual void Main()
	{
	}
}
