/*
 * Builds the scene for a build index as a set of named GameObjects, and fills in the script fields
 * that inspectors would set. Index 0 is the splash and index 1 is the menu picked by menu. Any
 * other index is a mission numbered one below it. Helpers create the objects: Add makes and
 * parents one, At places it, and Button attaches a pausebuttons that points back at its own
 * object. Tex, Clip, Anim and Skin make empty assets that carry only a name, which is what the GUI
 * printout shows. Scripts that find objects by name rely on the exact names used here.
 */
using UnityEngine;

/// <summary>
/// The scenes that the engine would load, by build index, with the fields that the scripts' inspectors would
/// set. No scene files: art and sound are blank placeholders named after their fields.
/// </summary>
public static class Scenes
{
	// The script that scene 1 holds: livemenu, Menu or PlayButton.
	public static string menu = "livemenu";

	public static void Build(int index)
	{
		if (index == 0)
			Splash();
		else if (index == 1 && menu == "livemenu")
			LiveMenu();
		else if (index == 1)
			TitleMenu();
		else
			Mission(index - 1);
	}

	public static void Splash()
	{
		GameObject splash = new GameObject("Splash");
		// Both scripts sit on one object.
		splash.AddComponent<SplashScreen>().splashTexture = Tex("splashTexture");
		splash.AddComponent<FadeInScript1>().fadeTexture = Tex("fadeTexture");
	}

	public static void LiveMenu()
	{
		GameObject menuObject = new GameObject("livemenu");
		// The sound source sits on the same object as the menu script.
		menuObject.AddComponent<AudioSource>();
		livemenu m = menuObject.AddComponent<livemenu>();
		m.TrainHornSound = Clip("TrainHornSound");
		m.help1 = Tex("help1");
		m.help2 = Tex("help2");
		m.help3 = Tex("help3");
		m.guiSkin = Skin();
		m.myFont = new Font { name = "myFont" };
		m.myStyle = new GUIStyle { name = "myStyle" };

		m.livemenuscreen = Add("livemenuscreen");
		Button("play", m.livemenuscreen);
		m.btnSoundOn = Button("soundon", m.livemenuscreen);
		m.btnSoundOff = Button("soundoff", m.livemenuscreen);
		// Each sound button's soundonoff points at the other button.
		m.btnSoundOn.GetComponent<pausebuttons>().soundonoff = m.btnSoundOff;
		m.btnSoundOff.GetComponent<pausebuttons>().soundonoff = m.btnSoundOn;
		Button("share", m.livemenuscreen);
		Button("more", m.livemenuscreen);

		m.levelselectionscreen = Add("levelselectionscreen");
		m.levelselectionscreencanvasbtns = Add("levelselectionscreencanvasbtns");
		// Mission buttons are in order, so missionbtns[0] is mission1.
		m.missionbtns = new[] { Button("mission1", m.levelselectionscreen), Button("mission2", m.levelselectionscreen), Button("mission3", m.levelselectionscreen) };
		m.mission1themewindow = Add("mission1themewindow", m.levelselectionscreen);
		m.mission2themewindow = Add("mission2themewindow", m.levelselectionscreen);
		m.mission3themewindow = Add("mission3themewindow", m.levelselectionscreen);
		m.startmissionbtn = Button("start", m.levelselectionscreen);
		m.lockbtn = Add("lock", m.levelselectionscreen);

		m.gunSlectionScreen = Add("gunSlectionScreen");
		// Gun names and textures are paired by index, eight of each; there are only four damage
		// objects.
		m.gunsNames = new GameObject[8];
		m.gunsTex = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			m.gunsNames[i] = Add("gunName" + (i + 1), m.gunSlectionScreen);
			m.gunsTex[i] = Add("gunTex" + (i + 1), m.gunSlectionScreen);
		}
		m.gunsDamage = new GameObject[4];
		for (int i = 0; i < 4; i++)
			m.gunsDamage[i] = Add("gunsDamage" + (i + 1), m.gunSlectionScreen);
		// These three start inactive under the gun screen.
		m.uGetM16tex = Add("uGetM16tex", m.gunSlectionScreen, false);
		m.uGetMP5tex = Add("uGetMP5tex", m.gunSlectionScreen, false);
		m.uGetMK11tex = Add("uGetMK11tex", m.gunSlectionScreen, false);
		Button("left_arrow", m.gunSlectionScreen);
		Button("right_arrow", m.gunSlectionScreen);
		Button("Buy", m.gunSlectionScreen);
		m.btnShoot = Button("shoot", m.gunSlectionScreen);
		Button("back", m.gunSlectionScreen);

		// The quit dialog is top level and starts inactive, so its yes and no buttons are inactive
		// in the hierarchy too.
		m.quitDilaog = Add("quitDilaog", null, false);
		Button("yes", m.quitDilaog);
		Button("no", m.quitDilaog);
		Add("clickbutton").AddComponent<clickbutton>();
	}

	// Scene 1 with the Menu or PlayButton script alone.
	public static void TitleMenu()
	{
		// The object is named after the menu value, so an unrecognized value names it and still
		// gets PlayButton.
		GameObject menuObject = new GameObject(menu);
		menuObject.AddComponent<AudioSource>();
		if (menu == "Menu")
		{
			Menu m = menuObject.AddComponent<Menu>();
			m.mySkin = Skin();
			m.buttonClick = Clip("buttonClick");
			m.title = Tex("title");
			m.texMenu = Tex("texMenu");
			m.texQuit = Tex("texQuit");
			m.musicOnText = Tex("musicOnText");
			m.musicOffText = Tex("musicOffText");
			m.texSoundOn = Tex("texSoundOn");
			m.texSoundOff = Tex("texSoundOff");
			// MenuAudio is the menu object itself, which carries the AudioSource.
			m.MenuAudio = menuObject;
		}
		else
		{
			PlayButton p = menuObject.AddComponent<PlayButton>();
			p.mySkin = Skin();
			p.buttonClick = Clip("buttonClick");
			p.BG = Tex("BG");
		}
	}

	// Missions 1 to 3 are scenes 2 to 4; the player stands at the origin and the enemies come at it.
	public static void Mission(int number)
	{
		// The player stands at the origin with a unit sphere, tagged so that scripts can find it
		// by tag.
		GameObject player = Add("Player");
		player.tag = "Player";
		player.AddComponent<SphereCollider>().radius = 1;
		PlayerFire fire = player.AddComponent<PlayerFire>();
		PlayerProperties properties = player.AddComponent<PlayerProperties>();
		// SPlayerRotation is the PlayerFire on the same object.
		properties.SPlayerRotation = fire;
		properties.guiSkin = Skin();
		properties.GunMachine = Add("GunMachine", player);
		properties.GunM16 = Add("GunM16", player);
		properties.GunMP5 = Add("GunMP5", player);
		properties.GunMK11 = Add("GunMK11", player);
		// The lock toggle holds the MouseLock on the same object.
		player.AddComponent<mouselockactive>().mouselockactivedeactive = player.AddComponent<MouseLock>();

		// The camera sits 5 up and 10 behind the player and follows it.
		GameObject camera = At(Add("Main Camera"), 0, 5, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<SmoothFollow>().target = player.transform;

		// The runner starts 60 units ahead on z.
		GameObject runner = At(Add("RunnerZombie"), 0, 0, 60);
		runner.AddComponent<Animator>();
		runner.AddComponent<Rigidbody>();
		runner.AddComponent<AudioSource>();
		// The health indicator script is disabled, and its trainhealthless object starts inactive;
		// the runner's AI holds both.
		healthdown health = Add("HealthIndicator").AddComponent<healthdown>();
		health.trainhealthless = Add("trainhealthless", null, false);
		health.enabled = false;
		// A prefab is kept out of the scene, so it gets no frame messages of its own.
		GameObject blast = Engine.Prefab("ZombieBlast");
		blast.AddComponent<TimedObjectDestructor>().timeOut = 10;
		ZombiesAttackAI ai = runner.AddComponent<ZombiesAttackAI>();
		// The player is both the chase target and the distance reference.
		ai.player = ai.playerForDist = player.transform;
		ai.zombiesForDist = runner.transform;
		// Each zombie model is a child placed on its parent's position.
		ai.zombieModel = At(Add("RunnerZombieModel", runner), 0, 0, 60);
		ai.SPlayerProperties = properties;
		ai.zombieBlast = blast;
		ai.zombiesound = Clip("zombiesound");
		ai.trainhealthless = health.trainhealthless;
		ai.healthscript = health;

		GameObject walker = At(Add("WalkerZombie"), -20, 0, -40);
		walker.AddComponent<Animator>();
		walker.AddComponent<Rigidbody>();
		ZombiesAttackAI1 walk = walker.AddComponent<ZombiesAttackAI1>();
		walk.player = walk.playerForDist = player.transform;
		walk.zombiesForDist = walker.transform;
		walk.zombieModel = At(Add("WalkerZombieModel", walker), -20, 0, -40);
		walk.SPlayerProperties = properties;

		GameObject launcher = At(Add("LauncherEnemy"), 30, 0, -50);
		launcher.AddComponent<Rigidbody>();
		launcher.AddComponent<AudioSource>();
		// The launcher's own Animation has the "MRG_Fire_standing" clip, and its model's Animation
		// has the attack clip under the clip's name.
		launcher.AddComponent<Animation>().AddClip(Anim("MRG_Fire_standing"), "MRG_Fire_standing");
		LauncherEnemy enemy = launcher.AddComponent<LauncherEnemy>();
		enemy.attackAnim = Anim("attackAnim");
		enemy.dieAnim = Anim("dieAnim");
		GameObject model = At(Add("LauncherModel", launcher), 30, 0, -50);
		model.AddComponent<Animation>().AddClip(enemy.attackAnim, enemy.attackAnim.name);
		enemy.model = model.transform;
		enemy.rocketObject = Engine.Prefab("Rocket");
		enemy.rocketObject.AddComponent<Rigidbody>();
		// The rocket spawn point is 2 above and 1 ahead on z of the launcher at (30, 0, -50).
		enemy.rocketPostion = At(Add("RocketPosition", launcher), 30, 2, -49);
		enemy.prefebRLParticalenemy = Add("RocketParticle", launcher, false);
		enemy.zombieFootStep = Clip("zombieFootStep");
		enemy.zombieAttack1 = Clip("zombieAttack1");
		enemy.zombieAttack2 = Clip("zombieAttack2");
		enemy.lookAtTarget = player.transform;
		enemy.SPlayerProperties = properties;

		// Starts 10 units ahead and moves at 20 units a second straight toward the player at the
		// origin; the second bullet does the same along x.
		GameObject bullet = At(Add("MiniTankBullet"), 0, 0, 10);
		bullet.AddComponent<SphereCollider>().radius = 0.2f;
		bullet.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, -20);
		MIniTanksBulletCollision b = bullet.AddComponent<MIniTanksBulletCollision>();
		b.aTexture = Tex("aTexture");
		b.tankattacksound = Clip("tankattacksound");
		b.playerObject = properties;
		GameObject bullet1 = At(Add("MiniTankBullet1"), 10, 0, 0);
		bullet1.AddComponent<SphereCollider>().radius = 0.2f;
		bullet1.AddComponent<Rigidbody>().velocity = new Vector3(-20, 0, 0);
		MIniTanksBulletCollision1 b1 = bullet1.AddComponent<MIniTanksBulletCollision1>();
		b1.aTexture = Tex("aTexture");
		b1.tankattacksound = Clip("tankattacksound");
		b1.playerObject = properties;

		// Each turret's player field is the turret itself, and its rig is a separate object at the
		// same spot. The right turret aims at the runner and the left at the walker.
		GameObject turret = At(Add("TurretRight"), 3, 2, 0);
		CameraMovement right = turret.AddComponent<CameraMovement>();
		right.player = turret.transform;
		right.target = runner.transform;
		right.fpscontrol = At(Add("TurretRightRig"), 3, 2, 0).transform;
		GameObject turretLeft = At(Add("TurretLeft"), -3, 2, 0);
		CameraMovementleft left = turretLeft.AddComponent<CameraMovementleft>();
		left.player = turretLeft.transform;
		left.target = walker.transform;
		left.fpscontrol = At(Add("TurretLeftRig"), -3, 2, 0).transform;

		// The train starts at x 5, and its target lies 200 further along z.
		GameObject train = At(Add("Train"), 5, 0, 0);
		traincontroller drive = train.AddComponent<traincontroller>();
		drive.navObj = train.AddComponent<NavMeshAgent>();
		drive.navTarget = At(Add("TrainTarget"), 5, 0, 200);

		Add("BulletCover").AddComponent<bulletcover>();
		Add("IncreaseHealth").AddComponent<increasehealth>();
		// The marker floats 3 up and 5 ahead of the player.
		GameObject marker = At(Add("Scrip"), 0, 3, 5);
		scrip s = marker.AddComponent<scrip>();
		s.player = player.transform;
		s.me = marker.transform;
		zombieanim z = Add("ZombieAnim").AddComponent<zombieanim>();
		z.anim = Anim("anim");
		z.model = Add("ZombieAnimModel", z.gameObject);
		z.model.AddComponent<Animation>().AddClip(z.anim, z.anim.name);
		GameObject fade = Add("Fade");
		// Only mission 2, scene 3, gets FadeInScript3; every other mission gets FadeInScript2.
		if (number == 2)
			fade.AddComponent<FadeInScript3>().fadeTexture = Tex("fadeTexture");
		else
			fade.AddComponent<FadeInScript2>().fadeTexture = Tex("fadeTexture");
		Add("SniperCameraActive").AddComponent<SniperCameraActive>().sniperCamera = Add("SniperCamera");

		// Twelve active top-level buttons, so the click command can find them by name.
		foreach (string name in new[] { "pause", "resume", "menu", "restart", "replay", "retry", "next", "reload", "skip", "gunchanger", "left", "right" })
			Button(name, null);
		GameObject.Find("pause").AddComponent<clickbutton>();
	}

	static GameObject Add(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// A null parent leaves the object at the top level.
		if (parent)
			go.transform.parent = parent.transform;
		// Called after parenting, so an inactive parent also hides this object in the hierarchy.
		go.SetActive(active);
		return go;
	}

	static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Button(string name, GameObject parent)
	{
		GameObject button = Add(name, parent);
		// The button's gameobjectname is its own object.
		button.AddComponent<pausebuttons>().gameobjectname = button;
		return button;
	}

	static Texture2D Tex(string name)
	{
		return new Texture2D { name = name };
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static AnimationClip Anim(string name)
	{
		return new AnimationClip { name = name };
	}

	// One skin with the 17 custom styles that the menus index, named "0" to "16".
	static GUISkin Skin()
	{
		// Style i is named i, so style 4 is printed as "style 4".
		GUISkin skin = new GUISkin { name = "skin", customStyles = new GUIStyle[17] };
		for (int i = 0; i < 17; i++)
			skin.customStyles[i] = new GUIStyle { name = i.ToString() };
		return skin;
	}
}
