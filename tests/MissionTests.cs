/*
 * Drives mission 1 (scene 2) and checks player stats, gun selection, the level buttons, each
 * enemy's attack, bullets, the health indicator, cameras, timed effects and cursor lock. Mission
 * loads the scene and moves each enemy not named to (1000, 0, 1000), so only the enemies under
 * test can reach the player. Most checks read statics such as PlayerProperties.playerHealth,
 * PlayerFire.score and pausebuttons' fields, or PlayerPrefs, and some tests set those statics
 * directly rather than through the scene. Health starts at 999, so each expected value below is
 * 999 minus the hits taken.
 */
using System;
using UnityEngine;
using Xunit;

public class MissionTests : Play
{
	// Mission 1, with every enemy but the named ones moved out of reach.
	static void Mission(params string[] keep)
	{
		Load(2);
		foreach (string enemy in new[] { "RunnerZombie", "WalkerZombie", "LauncherEnemy", "MiniTankBullet", "MiniTankBullet1" })
			if (Array.IndexOf(keep, enemy) < 0)
				Do("move " + enemy + " 1000 0 1000");
	}

	[Fact]
	public void PlayerStartsFullAndTheGunCounterOneToFourIsSavedAndEquipped()
	{
		Mission();
		Do("frames 1");
		PlayerProperties player = Find("Player").GetComponent<PlayerProperties>();
		Assert.Equal(999, PlayerProperties.playerHealth);
		Assert.Equal(30, player.playerAmmos);
		Assert.Equal(new[] { "GunMachine" }, Active("Gun"));
		// 3 lies in the range 1 to 4, so it is saved and GunMP5 equipped; 0 and 5 do not and leave
		// the saved 3, while a stored 7 comes back as 4, GunMK11, and the player's SelWeapon
		// follows.
		pausebuttons.countergunchanger = 3;
		Do("frames 1");
		Assert.Equal(3, PlayerPrefs.GetInt("SelectedGun"));
		Assert.Equal(new[] { "GunMP5" }, Active("Gun"));
		foreach (int other in new[] { 0, 5 })
		{
			pausebuttons.countergunchanger = other;
			Do("frames 1");
			Assert.Equal(3, PlayerPrefs.GetInt("SelectedGun"));
		}
		Do("pref SelectedGun 7", "frames 1");
		Assert.Equal(4, PlayerPrefs.GetInt("SelectedGun"));
		Assert.Equal(new[] { "GunMK11" }, Active("Gun"));
		Assert.Equal(4, player.SPlayerRotation.SelWeapon);
	}

	[Fact]
	public void GunChangerStepsThroughTheUnlockedGunsAndWraps()
	{
		Mission();
		string[] keys = { "newgunM16unlocked", "newgunMP5unlocked", "newgunMK11unlocked" };
		// The first click sets the counter to 1. With k guns unlocked, clicks step from 2 to k + 1
		// and the next wraps to 1: with one unlocked it goes 2 then 1, with three 2, 3, 4 then 1.
		Do("click gunchanger");
		Assert.Equal(1, pausebuttons.countergunchanger);
		for (int unlocked = 1; unlocked <= 3; unlocked++)
		{
			PlayerPrefs.SetInt(keys[unlocked - 1], 1);
			for (int gun = 2; gun <= unlocked + 1; gun++)
			{
				Do("click gunchanger");
				Assert.Equal(gun, pausebuttons.countergunchanger);
			}
			Do("click gunchanger");
			Assert.Equal(1, pausebuttons.countergunchanger);
		}
		Do("click gunchanger", "frames 1");
		Assert.Equal(new[] { "GunM16" }, Active("Gun"));
		// With only MP5 left unlocked, two clicks from counter 2 give 3 then 1, and the next click
		// skips the locked 2 and lands on 3.
		PlayerPrefs.SetInt(keys[0], 0);
		PlayerPrefs.SetInt(keys[2], 0);
		Do("click gunchanger", "click gunchanger");
		Assert.Equal(1, pausebuttons.countergunchanger);
		Do("click gunchanger");
		Assert.Equal(3, pausebuttons.countergunchanger);
	}

	[Fact]
	public void LevelButtonsPauseResumeSetTheirFlagsAndReloadOrLeaveTheScene()
	{
		Mission();
		// These flags are statics, so they are cleared first so that an earlier test cannot decide
		// the result.
		pausebuttons.isResume = pausebuttons.isReload = pausebuttons.isSkip = pausebuttons.isMenu = false;
		Do("click pause");
		Assert.True(PlayerFire.isPause);
		Assert.Equal(1, PlayerPrefs.GetInt("pauseval"));
		// Resume ends the pause, sets isResume, stores 0 in radaractivedeactive even though it was
		// just set to 1, and hides the banner.
		Do("pref radaractivedeactive 1", "click resume");
		Assert.False(PlayerFire.isPause);
		Assert.True(pausebuttons.isResume);
		Assert.Equal(0, PlayerPrefs.GetInt("radaractivedeactive"));
		Assert.EndsWith("[ads] banner hidden", log.ToString().Trim());
		// Right and left exclude each other: setting one clears the other.
		Do("click reload", "click skip", "click right");
		Assert.True(pausebuttons.isReload && pausebuttons.isSkip && pausebuttons.isRight && !pausebuttons.isLeft);
		Do("click left");
		Assert.True(pausebuttons.isLeft && !pausebuttons.isRight);
		// Each of the three replay buttons reloads scene 2 with RunnerZombie back at z 60 though
		// it was moved to the origin, clears a score of 50 and brings timeScale from 0 back to 1.
		foreach (string again in new[] { "restart", "replay", "retry" })
		{
			Time.timeScale = 0;
			Do("move RunnerZombie 0 0 0", "score 50", "click " + again);
			Assert.Equal(2, Application.loadedLevel);
			Assert.Equal(60, Find("RunnerZombie").transform.position.z);
			Assert.Equal(0, PlayerFire.score);
			Assert.Equal(1, Time.timeScale);
		}
		// Next goes from scene 2 to 3 and stores currentlevel 2, then from 3 to 4, storing 3 and
		// setting currentmission to 3.
		Do("click next");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("currentlevel"));
		Do("click next");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal(3, pausebuttons.currentmission);
		// Menu on the pause screen loads scene 1 and ends the pause.
		Do("click pause", "click menu");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(pausebuttons.isMenu);
		Assert.False(PlayerFire.isPause);
	}

	[Fact]
	public void RunnerZombieRunsAtThePlayerThenStopsBlastsAndTakesFifteenHealthOnce()
	{
		PlayerPrefs.SetString("SoundOn", "True");
		Mission("RunnerZombie");
		GameObject runner = Find("RunnerZombie");
		// Starting at z 60, the runner is 50 to 59 from the origin after one second, with its run
		// float at 0.2.
		Do("wait 1");
		Assert.InRange(runner.transform.position.magnitude, 50, 59);
		Assert.Equal(0.2f, runner.GetComponent<Animator>().GetFloat("run"));
		// Runs up to 1200 frames until the first blast clone appears; the runner then stands 4 to
		// 5 from the origin, the health indicator is on, and health is 999 - 15 = 984.
		for (int i = 0; i < 1200 && !Find("ZombieBlast(Clone)"); i++)
			Do("frames 1");
		Vector3 at = runner.transform.position;
		Assert.InRange(at.magnitude, 4, 5);
		Assert.True(Find("HealthIndicator").GetComponent<healthdown>().enabled);
		Assert.Equal(984, PlayerProperties.playerHealth);
		// One frame later health and position are unchanged, so the hit and the stop happen only
		// once.
		Do("frames 1");
		Assert.Equal(984, PlayerProperties.playerHealth);
		Assert.Equal(at.z, runner.transform.position.z);
		// The model is still there 0.25 seconds after the blast and gone by 0.35; the blast itself
		// is still active 9.5 seconds after that and gone 0.2 later.
		Do("wait 0.25");
		Assert.NotNull(Find("RunnerZombieModel"));
		Do("wait 0.1");
		Assert.Null(Find("RunnerZombieModel"));
		Do("wait 9.5");
		Assert.Single(Active("ZombieBlast"));
		Do("wait 0.2");
		Assert.Empty(Active("ZombieBlast"));
		Assert.Equal(1, Count("RunnerZombie plays zombiesound"));
	}

	[Fact]
	public void RunnerZombieWaitsOutOfRangeIsSilentWithSoundOffAndMutedWhilePaused()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Mission();
		// At z 101 the runner stays put for a second, while from z 60 it moves, so its reach ends
		// somewhere between 60 and 101.
		Do("move RunnerZombie 0 0 101", "wait 1");
		Assert.Equal(101, Find("RunnerZombie").transform.position.z);
		Do("move RunnerZombie 0 0 60", "wait 1");
		Assert.True(Find("RunnerZombie").transform.position.z < 60);
		Assert.Equal(0, Count("plays zombiesound"));
		PlayerFire.isPause = true;
		Do("frames 1");
		// Pausing sets its audio volume to 0, and unpausing sets it back to 1.
		Assert.Equal(0, Find("RunnerZombie").audio.volume);
		PlayerFire.isPause = false;
		Do("frames 1");
		Assert.Equal(1, Find("RunnerZombie").audio.volume);
	}

	[Fact]
	public void WalkerZombieWalksUpAndHitsForTwentyOneAndAHalfSecondsLater()
	{
		Mission("WalkerZombie");
		Do("wait 1");
		Animator anim = Find("WalkerZombie").GetComponent<Animator>();
		Assert.Equal(0.2f, anim.GetFloat("walk"));
		// Waits up to 1200 frames for the attack float; from that frame the walk float is 0.
		for (int i = 0; i < 1200 && anim.GetFloat("attack") == 0; i++)
			Do("frames 1");
		float health = PlayerProperties.playerHealth;
		Assert.Equal(0, anim.GetFloat("walk"));
		// The hit lands between 1.45 and 1.55 seconds after the attack starts and takes 20; the
		// model is gone between 2.45 and 4.45 seconds after, with no second hit.
		Do("wait 1.45");
		Assert.Equal(health, PlayerProperties.playerHealth);
		Do("wait 0.1");
		Assert.Equal(health - 20, PlayerProperties.playerHealth);
		Do("wait 0.9");
		Assert.NotNull(Find("WalkerZombieModel"));
		Do("wait 2");
		Assert.Null(Find("WalkerZombieModel"));
		Assert.Equal(health - 20, PlayerProperties.playerHealth);
	}

	[Fact]
	public void LauncherEnemyTurnsAndFiresEveryTwoSecondsUntilPausedOutOfRangeOrThePlayerDies()
	{
		Mission("LauncherEnemy");
		Do("frames 1");
		// In the first frame the launcher turns toward the player, to a yaw of about 329 degrees.
		Assert.InRange(Find("LauncherEnemy").transform.eulerAngles.y, 328.9f, 329.2f);
		Animation model = Find("LauncherModel").animation;
		// The first rocket appears between 0.25 and 0.35 seconds and is moving, attackAnim plays
		// on layer 2, and health is already 999 - 20 = 979.
		Do("wait 0.25");
		Assert.Null(Find("Rocket(Clone)"));
		Do("wait 0.1");
		Assert.True(Find("Rocket(Clone)").rigidbody.velocity.magnitude > 0);
		Assert.True(model.IsPlaying("attackAnim"));
		Assert.Equal(2, model["attackAnim"].layer);
		Assert.Equal(979, PlayerProperties.playerHealth);
		// That rocket is gone by 1.75 seconds, and a second shot two seconds after the first
		// brings health to 959.
		Do("wait 1.4");
		Assert.Null(Find("Rocket(Clone)"));
		Do("wait 0.6");
		Assert.Equal(959, PlayerProperties.playerHealth);
		// Three paused seconds stop the animation and fire nothing; after unpausing, the next shot
		// comes between 0.25 and 0.35 seconds and brings health to 939.
		PlayerFire.isPause = true;
		Do("wait 3");
		Assert.False(model.IsPlaying("attackAnim"));
		PlayerFire.isPause = false;
		Do("wait 0.25");
		Assert.Equal(959, PlayerProperties.playerHealth);
		Do("wait 0.1");
		Assert.Equal(939, PlayerProperties.playerHealth);
		// TrainTarget, given a radius-3 collider and moved to (15, 0, -25), keeps health at 939
		// for two seconds.
		Find("TrainTarget").AddComponent<SphereCollider>().radius = 3;
		Do("move TrainTarget 15 0 -25", "wait 2");
		Assert.Equal(939, PlayerProperties.playerHealth);
		// With health at 0, four more seconds pass and it stays at 0.
		PlayerProperties.playerHealth = 0;
		Do("move TrainTarget 0 0 200", "wait 4");
		Assert.Equal(0, PlayerProperties.playerHealth);
		PlayerProperties.playerHealth = 500;
		// Moved to (100, 0, -100), the launcher is out of range: attackAnim drops to layer -1 and
		// no damage comes in four seconds.
		Do("frames 1", "move LauncherEnemy 100 0 -100", "frames 1");
		Assert.Equal(-1, model["attackAnim"].layer);
		Do("wait 4");
		Assert.Equal(500, PlayerProperties.playerHealth);
	}

	[Fact]
	public void MiniTankBulletsHitThePlayerAndTheSecondTypeTakesHealthAndDrawsBlood()
	{
		MIniTanksBulletCollision.isDrawBloodTexture = MIniTanksBulletCollision1.isDrawBloodTexture = false;
		Mission("MiniTankBullet", "MiniTankBullet1");
		// Waits up to 60 frames for the first hit line; both bullets log a hit and set their blood
		// flags, but only 5 health is taken, 999 to 994, by the second type.
		for (int i = 0; i < 60 && Count("minitank bullet is hitting:    Player") == 0; i++)
			Do("frames 1");
		Assert.Equal(2, Count("minitank bullet is hitting:    Player"));
		Assert.True(MIniTanksBulletCollision.isDrawBloodTexture && MIniTanksBulletCollision1.isDrawBloodTexture);
		Assert.Equal(994, PlayerProperties.playerHealth);
		Drawn("aTexture");
		// Two frames later both flags are cleared, the blood texture is no longer drawn and both
		// bullets are gone.
		Do("frames 2");
		Assert.False(MIniTanksBulletCollision.isDrawBloodTexture || MIniTanksBulletCollision1.isDrawBloodTexture);
		Assert.DoesNotContain(GUI.drawn, d => d.content == "aTexture");
		Assert.Empty(Active("MiniTankBullet"));
	}

	/// <summary>
	/// The TankBody tag counts as the player and costs 5 health; Untagged costs none. Either way
	/// the bullet is gone within 0.6 seconds.
	/// </summary>
	[Theory]
	[InlineData("TankBody", true)]
	[InlineData("Untagged", false)]
	public void OnlyThePlayersTagsCountAsAHit(string tag, bool hit)
	{
		MIniTanksBulletCollision1.isDrawBloodTexture = false;
		Mission("MiniTankBullet1");
		Find("Player").tag = tag;
		Do("wait 0.6");
		Assert.Equal(hit ? 994 : 999, PlayerProperties.playerHealth);
		Assert.Null(Find("MiniTankBullet1"));
	}

	[Fact]
	public void ABulletThatHitsNothingIsGoneAfterOneSecond()
	{
		Mission("MiniTankBullet");
		// Lifting the player 100 up makes the bullet miss; it should vanish between 0.95 and 1.05
		// seconds.
		Do("move Player 0 100 0", "wait 0.95");
		Assert.NotNull(Find("MiniTankBullet"));
		Do("wait 0.1");
		Assert.Null(Find("MiniTankBullet"));
	}

	[Fact]
	public void HealthIndicatorSlidesDownWithTheWarningThenHidesItAndGoesBack()
	{
		Mission();
		Do("frames 1");
		GameObject indicator = Find("HealthIndicator");
		// Enabling healthdown directly starts the slide: after 10 frames the warning shows with
		// the indicator at y -0.3, and a second later the warning is hidden and the indicator is
		// back at (0.979, -0.188, 0).
		indicator.GetComponent<healthdown>().enabled = true;
		Do("frames 10");
		Assert.NotNull(Find("trainhealthless"));
		Assert.InRange(indicator.transform.position.y, -0.301f, -0.299f);
		Do("wait 1");
		Assert.Null(Find("trainhealthless"));
		Assert.Equal(new Vector3(0.979f, -0.188f, 0), indicator.transform.position);
	}

	[Fact]
	public void CamerasFollowTheirTargetsAndTurnOnYawOnly()
	{
		Mission();
		// After five seconds the camera is within 0.1 of the player's (10, 0, 0) plus an offset of
		// (0, 5, -10).
		Do("move Player 10 0 0", "wait 5");
		Vector3 camera = Find("Main Camera").transform.position;
		Assert.InRange(Vector3.Distance(camera, new Vector3(10, 5, -10)), 0, 0.1f);
		// Each turret turns on yaw only, with the quaternion's x and z exactly 0, to about 44.91
		// or 45.09 degrees, and its rig sits behind z -1.
		foreach ((string turret, float yaw) in new[] { ("TurretRight", 44.91f), ("TurretLeft", 45.09f) })
		{
			Quaternion turn = Find(turret).transform.rotation;
			Assert.InRange(Find(turret).transform.eulerAngles.y, yaw - 0.05f, yaw + 0.05f);
			Assert.True(turn.x == 0 && turn.z == 0);
			Assert.True(Find(turret + "Rig").transform.position.z < -1);
		}
		// The Scrip marker is at a yaw of about 296.5 degrees and a height of about 12.
		Transform marker = Find("Scrip").transform;
		Assert.InRange(marker.eulerAngles.y, 296.4f, 296.7f);
		Assert.InRange(marker.position.y, 11.9f, 12.1f);
	}

	[Fact]
	public void EffectsRiseSinkPlayDriveAndTimeOut()
	{
		Mission();
		GameObject prefab = Find("RunnerZombie").GetComponent<ZombiesAttackAI>().zombieBlast;
		// The runner's blast prefab gets a one-second timeout before the two copies are made, so
		// both copies carry it.
		prefab.GetComponent<TimedObjectDestructor>().timeOut = 1;
		GameObject plain = Blast(prefab, false), detaching = Blast(prefab, true);
		// After 10 frames BulletCover has risen to y 1, IncreaseHealth has sunk to y -0.3, the
		// zombie model plays anim, and Train has moved to z 0.585.
		Do("frames 10");
		Assert.InRange(Find("BulletCover").transform.position.y, 0.99f, 1.01f);
		Assert.InRange(Find("IncreaseHealth").transform.position.y, -0.31f, -0.29f);
		Assert.True(Find("ZombieAnimModel").animation.IsPlaying("anim"));
		Assert.InRange(Find("Train").transform.position.z, 0.58f, 0.59f);
		// Both blasts are alive 0.8 seconds after those frames and gone 0.1 later; only the child
		// of the detaching blast outlives it.
		Do("wait 0.8");
		Assert.True(plain && detaching);
		Do("wait 0.1");
		Assert.False(plain || detaching);
		Assert.Null(Find("pieceFalse"));
		Assert.NotNull(Find("pieceTrue"));
	}

	/// <summary>
	/// Adds a child named pieceTrue or pieceFalse from bool's string form, so the test can tell
	/// which blast let its child go.
	/// </summary>
	static GameObject Blast(GameObject prefab, bool detach)
	{
		GameObject blast = (GameObject)UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		blast.GetComponent<TimedObjectDestructor>().detachChildren = detach;
		new GameObject("piece" + detach).transform.parent = blast.transform;
		return blast;
	}

	[Fact]
	public void TheCursorIsLockedUnlessTheRadarIsActive()
	{
		// The cursor is locked after the first frame, unlocked while radaractivedeactive is 1, and
		// locked again at 0.
		Mission();
		Do("frames 1");
		Assert.True(Screen.lockCursor);
		Do("pref radaractivedeactive 1", "frames 1");
		Assert.False(Screen.lockCursor);
		Do("pref radaractivedeactive 0", "frames 1");
		Assert.True(Screen.lockCursor);
	}
}
