/*
 * Drives the splash (scene 0), the main menu (scene 1) and the mission scenes' fade-in through
 * Load and Do, then checks the outcome through what GUI drew, which objects are found or active,
 * the log, PlayerPrefs and Application.loadedLevel. Each test feeds Do a script of taps at screen
 * coordinates, clicks by object name, key presses, waits in seconds and frame steps. Scenes.menu
 * is set to "PlayButton" or "Menu" before scene 1 loads in the tests that drive those objects.
 * Stored prefs carry state between loads within one test, which the unlock and help-screen checks
 * rely on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// The waits of 0.95 and then 0.1 seconds bracket the switch: scene 1 must load after 0.95 and
	/// by 1.05 seconds, while the splash texture fills the 1280 by 720 screen before that.
	/// </summary>
	[Fact]
	public void SplashDrawsItsTextureThenLoadsTheMenuAfterOneSecond()
	{
		Load(0);
		Do("wait 0.95");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(new Rect(0, 0, 1280, 720), Drawn("splashTexture").rect);
		Do("wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("livemenu"));
	}

	/// <summary>
	/// At 0.75 seconds into a three-second fade the alpha should be 1 - 0.75 / 3 = 0.75, checked
	/// within 0.01. Scene 0 stops after that check because its splash hands over to the menu after
	/// about a second, so the fully clear state at 3.05 seconds is checked only on scenes 2 and 3.
	/// </summary>
	[Fact]
	public void FadeInsDrawOverTheScreenFromOpaqueToClearOverThreeSeconds()
	{
		foreach (int scene in new[] { 0, 2, 3 })
		{
			Load(scene);
			Do("frames 1");
			Assert.Equal(new Rect(0, 0, 1280, 720), Drawn("fadeTexture").rect);
			Assert.Equal(1, Drawn("fadeTexture").color.a);
			Do("wait 0.75");
			Assert.InRange(Drawn("fadeTexture").color.a, 0.74f, 0.76f);
			if (scene == 0)
				continue;
			Do("wait 2.3");
			Assert.Equal(0, Drawn("fadeTexture").color.a);
		}
	}

	[Fact]
	public void PlayButtonSettingsToggleMusicAndSoundAndHelpCloseOnAnyKey()
	{
		Scenes.menu = "PlayButton";
		Load(1);
		// The first tap opens the settings, then the music and sound toggles are tapped once each;
		// both prefs end as the string "False" and the listener volume drops to 0.
		Do("tap 900 420", "frames 1", "tap 450 380", "frames 2", "tap 750 380", "frames 1");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
		// A second tap on each toggle turns both back on as "True", and the listener returns to
		// volume 1.
		Do("tap 450 380", "frames 1", "tap 750 380", "frames 1");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(3, Count("PlayButton plays buttonClick"));
		Do("tap 950 210", "frames 1", "tap 300 420", "frames 2");
		Drawn("texHelp");
		Do("key Space", "frames 1");
		Assert.DoesNotContain(GUI.drawn, d => d.content == "texHelp");
		// Escape shows the quit texture; the tap at 870 460 dismisses it without quitting, and
		// after a reload the tap at 380 460 in the same dialog quits.
		Do("key Escape", "frames 1");
		Drawn("texQuit");
		Do("tap 870 460", "frames 2");
		Assert.DoesNotContain(GUI.drawn, d => d.content == "texQuit");
		// With the dialog closed, this tap starts the game by loading scene 2.
		Do("tap 600 420", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Scenes.menu = "PlayButton";
		Load(1);
		Do("key Escape", "frames 1", "tap 380 460", "frames 1");
		Assert.True(Application.quitRequested);
	}

	/// <summary>
	/// Opens the level list on the Menu object's screen; the level tests then tap its slots at y
	/// 300.
	/// </summary>
	void MenuLevels()
	{
		Scenes.menu = "Menu";
		Load(1);
		Do("tap 400 480", "frames 2");
	}

	[Fact]
	public void MenuLevelSelectLoadsLevelOneAndLevelsTwoAndThreeOnceUnlocked()
	{
		MenuLevels();
		Assert.Contains(GUI.drawn, d => d.style == "11");
		Do("tap 50 50", "frames 2");
		Assert.Contains(GUI.drawn, d => d.style == "1");
		Assert.DoesNotContain(GUI.drawn, d => d.style == "11");
		// The list is reopened and the two locked slots at x 480 and 750 are tapped: loadedLevel
		// stays 1, so a locked level does nothing, while level one at x 200 loads scene 2 and
		// stores 1 in levelnummm.
		Do("tap 400 480", "frames 2", "tap 480 300", "frames 1", "tap 750 300", "frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Do("tap 200 300", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("levelnummm"));
		// Setting each unlock key to 1 makes its slot work: level n loads scene n + 1 and stores
		// n, so level 2 gives scene 3 and level 3 gives scene 4.
		foreach ((int level, string key, int x) in new[] { (2, "unlockleveltwoo", 480), (3, "unlocklevelthreee", 750) })
		{
			PlayerPrefs.SetInt(key, 1);
			MenuLevels();
			Do("tap " + x + " 300", "frames 1");
			Assert.Equal(level + 1, Application.loadedLevel);
			Assert.Equal(level, PlayerPrefs.GetInt("levelnummm"));
		}
	}

	[Fact]
	public void MenuTogglesSoundFollowsTheMusicPrefOpensMoreAppsAndAsksBeforeQuitting()
	{
		Scenes.menu = "Menu";
		Load(1);
		// The tap at 1150 150 stores SoundOn as "False", yet the menu's audio source stays
		// enabled; that source follows MusicOn instead, as the pref set on the next step shows.
		Do("tap 1150 150", "frames 1");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Find("Menu").audio.enabled);
		Do("pref MusicOn False", "frames 1");
		Assert.False(Find("Menu").audio.enabled);
		// The store page must open exactly once for one tap.
		Do("tap 1150 300", "frames 1");
		Assert.Equal(1, Count("[app] open https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en"));
		Do("key Escape", "frames 1");
		Drawn("texQuit");
		// Tapping 820 400 closes the quit dialog without quitting; after Escape reopens it, the
		// tap at 350 400 quits.
		Do("tap 820 400", "frames 2");
		Assert.DoesNotContain(GUI.drawn, d => d.content == "texQuit");
		Do("key Escape", "frames 1", "tap 350 400", "frames 1");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SoundButtonsSwapAndStoreTheSettingThatTheListenerFollows()
	{
		// With SoundOn stored as "False" before loading, only the soundoff button is active and
		// the listener starts at volume 0; each click swaps the button, flips the stored string
		// and sets the volume to 1 or 0 to match.
		PlayerPrefs.SetString("SoundOn", "False");
		Load(1);
		Do("frames 1");
		Assert.Equal(new[] { "soundoff" }, Active("sound"));
		Assert.Equal(0, AudioListener.volume);
		Do("click soundoff", "frames 1");
		Assert.Equal(new[] { "soundon" }, Active("sound"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1, AudioListener.volume);
		Do("click soundon", "frames 1");
		Assert.Equal(new[] { "soundoff" }, Active("sound"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void PlayShowsTheThreeHelpScreensOnceWithTheBannerHiddenThenLevelSelection()
	{
		Load(1);
		// The first play shows help1, help2 and help3, one per tap with a 0.3-second wait, while
		// the menu screen is gone and the banner hidden; the last tap leaves nothing drawn, shows
		// level selection, sets checkforhpp to 1 and shows the banner again.
		Do("frames 1", "click play", "frames 1");
		Drawn("help1");
		Assert.Null(Find("livemenuscreen"));
		Assert.EndsWith("[ads] banner hidden", log.ToString().Trim());
		Do("tap 600 300", "wait 0.3");
		Drawn("help2");
		Do("tap 600 300", "wait 0.3");
		Drawn("help3");
		Do("tap 600 300", "wait 0.3");
		Assert.Empty(GUI.drawn);
		Assert.NotNull(Find("levelselectionscreen"));
		Assert.Equal(1, PlayerPrefs.GetInt("checkforhpp"));
		Assert.EndsWith("[ads] banner shown", log.ToString().Trim());
		// With checkforhpp now 1, a second load goes straight to level selection with no help
		// screens.
		Load(1);
		Do("frames 1", "click play", "frames 1");
		Assert.Empty(GUI.drawn);
		Assert.NotNull(Find("levelselectionscreen"));
	}

	void LevelSelection()
	{
		// Setting checkforhpp to 1 first skips the help screens, so play leads at once to level
		// selection.
		PlayerPrefs.SetInt("checkforhpp", 1);
		Load(1);
		Do("frames 1", "click play", "frames 1");
	}

	[Fact]
	public void MissionsTwoAndThreeShowTheLockUntilUnlocked()
	{
		// Mission 1 is open from the start. For missions 2 and 3 only the clicked mission's theme
		// window is active, and the lock shows in place of start until unlockedmission2 or 3 is
		// set to 1 while the scene runs.
		LevelSelection();
		Assert.Equal(new[] { "mission1themewindow" }, Active("mission1t"));
		Assert.NotNull(Find("start"));
		Assert.Null(Find("lock"));
		foreach (int mission in new[] { 2, 3 })
		{
			Do("click mission" + mission, "frames 1");
			Assert.Equal(new[] { "mission" + mission + "themewindow" }, Active("mission").Where(n => n.EndsWith("window")));
			Assert.NotNull(Find("lock"));
			Assert.Null(Find("start"));
			Do("pref unlockedmission" + mission + " 1", "frames 1");
			Assert.Null(Find("lock"));
			Assert.NotNull(Find("start"));
		}
	}

	void Shop()
	{
		LevelSelection();
		Do("click start", "frames 1");
	}

	[Fact]
	public void ShopArrowsStepThroughTheEightGunsWithTheirStatsAndWrapAndBackClosesIt()
	{
		Shop();
		int[] damage = { 1, 2, 2, 3, 3, 4, 4, 4 };
		string[] bullets = { "∞", "80", "60", "40", "30", "20", "10", "8" };
		string[] reload = { "30", "40", "20", "10", "15", "5", "1", "1" };
		string[] price = { "FREE", "$5000", "$8000", "$12000", "$50000", "$80000", "$100000", "$150000" };
		// Nine steps over eight guns: i % 8 makes the ninth step check gun 1 again, so the right
		// arrow wraps from gun 8 to gun 1. The four drawn texts are that gun's bullets, price and
		// reload, then the score "$0".
		for (int i = 0; i < 9; i++)
		{
			int gun = i % 8;
			Assert.Equal(new[] { "gunName" + (gun + 1) }, Active("gunName"));
			Assert.Equal(new[] { "gunTex" + (gun + 1) }, Active("gunTex"));
			Assert.Equal(new[] { "gunsDamage" + damage[gun] }, Active("gunsDamage"));
			Assert.Equal(new[] { bullets[gun], price[gun], reload[gun], "$0" }, GUI.drawn.Select(d => d.content));
			Do("click right_arrow", "frames 1");
		}
		// After the ninth right click gun 2 is shown; two left clicks go from 2 to 1 to 8, so the
		// wrap also works backwards.
		Do("click left_arrow", "click left_arrow", "frames 1");
		Assert.Equal(new[] { "gunName8" }, Active("gunName"));
		Do("click back", "frames 1");
		Assert.Null(Find("gunSlectionScreen"));
		Assert.NotNull(Find("livemenuscreen"));
	}

	[Fact]
	public void BuyingUnlocksAGunOnceWhenTheTotalScoreCoversItsPrice()
	{
		Shop();
		// For M16, MP5 and MK11 in turn, the right arrow first moves to that gun; a score one
		// short of its price buys nothing, while the exact price sets its unlock key to 1, leaves
		// totalscore and PlayerFire.score at 0, and starts its uGet text rising.
		foreach ((int price, string key, string text) in new[] { (5000, "newgunM16unlocked", "uGetM16tex"), (8000, "newgunMP5unlocked", "uGetMP5tex"), (12000, "newgunMK11unlocked", "uGetMK11tex") })
		{
			Do("click right_arrow", "score " + (price - 1), "frames 1", "click Buy", "frames 1");
			Assert.Equal(price - 1, PlayerPrefs.GetInt("totalscore"));
			Assert.Equal(0, PlayerPrefs.GetInt(key));
			Assert.Null(Find(text));
			Do("score " + price, "frames 1", "click Buy", "frames 1");
			Assert.Equal(1, PlayerPrefs.GetInt(key));
			Assert.Equal(0, PlayerPrefs.GetInt("totalscore"));
			Assert.Equal(0, PlayerFire.score);
			float y = Find(text).transform.position.y;
			Do("frames 10");
			Assert.True(Find(text).transform.position.y > y);
		}
		// The gun shown is MK11, already bought, so buying again with 20000 keeps the whole score;
		// three seconds later no uGet text is active.
		Do("score 20000", "frames 1", "click Buy", "frames 1");
		Assert.Equal(20000, PlayerPrefs.GetInt("totalscore"));
		Drawn("$20000");
		Do("wait 3");
		Assert.Empty(Active("uGet"));
	}

	[Fact]
	public void ShootStartsTheSelectedMissionWithTheUnlockedGunInHand()
	{
		LevelSelection();
		// Mission 2 is unlocked and the right arrow selects gun 2, M16; while M16 is locked there
		// is no shoot button.
		Do("click mission2", "pref unlockedmission2 1", "frames 1", "click start", "frames 1", "click right_arrow", "frames 1");
		Assert.Null(Find("shoot"));
		// Once M16 is unlocked, shoot loads scene 3, one past the mission number 2 stored in
		// currentlevel, resets the score from 70 to 0 and arms the player with GunM16 as weapon 2.
		Do("pref newgunM16unlocked 1", "score 70", "frames 1", "click shoot", "frames 2");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal(0, PlayerFire.score);
		Assert.Equal(new[] { "GunM16" }, Active("Gun"));
		Assert.Equal(2, Find("Player").GetComponent<PlayerFire>().SelWeapon);
	}

	[Fact]
	public void EscapeOnTheMainMenuOpensTheQuitDialogAndInASubScreenGoesBack()
	{
		LevelSelection();
		// In a sub-screen such as the shop, Escape goes back to the main screen; only there does
		// Escape open quitDilaog, which sets timeScale to 0 and mutes the livemenu audio until no
		// restores both.
		Do("click start", "frames 1", "key Escape", "frames 2");
		Assert.NotNull(Find("livemenuscreen"));
		Assert.Null(Find("gunSlectionScreen"));
		Assert.Null(Find("quitDilaog"));
		Do("key Escape", "frames 2");
		Assert.NotNull(Find("quitDilaog"));
		Assert.Null(Find("livemenuscreen"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("livemenu").audio.mute);
		Do("click no", "frames 1");
		Assert.Null(Find("quitDilaog"));
		Assert.NotNull(Find("livemenuscreen"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("livemenu").audio.mute);
		// Choosing yes quits with timeScale already back at 1.
		Do("key Escape", "frames 2", "click yes", "frames 1");
		Assert.True(Application.quitRequested);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheTrainHornSoundsEveryTwentySecondsWhileSoundIsOn()
	{
		// The horn should sound at 20-second steps: none by 19.9 seconds and two by 40.1. Clicking
		// soundon turns sound off, as the sound-button test shows, so the next 20 seconds add
		// none.
		Load(1);
		Do("wait 19.9");
		Assert.Equal(0, Count("livemenu plays TrainHornSound"));
		Do("wait 20.2");
		Assert.Equal(2, Count("livemenu plays TrainHornSound"));
		Do("click soundon", "wait 20");
		Assert.Equal(2, Count("livemenu plays TrainHornSound"));
	}

	[Fact]
	public void ShareSendsTheGamesLinkAndMoreOpensTheStorePage()
	{
		Load(1);
		// Both clicks run in the same frame; each only has to leave its line in the log.
		Do("frames 1", "click share", "click more");
		Assert.Contains("[share] Zombies Train Attack: https://play.google.com/store/apps/details?id=com.example.zombies.train.attack", log.ToString());
		Assert.Contains("[app] open https://play.google.com/store/apps/developer?id=Example+Studio", log.ToString());
	}
}
