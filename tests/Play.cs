using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh engine and game state, and plays through the example's scenes and commands,
/// as a player would.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter log = new StringWriter();

	protected Play()
	{
		System.Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
		Application.levelToLoad = -1;
		Application.quitRequested = false;
		AudioListener.volume = 1;
		Screen.lockCursor = false;
		PlayerFire.isPause = false;
		PlayerFire.score = 0;
		pausebuttons.counterleftright = pausebuttons.countergunchanger = pausebuttons.currentmission = 1;
		pausebuttons.isShopCheck = false;
		livemenu.livemenuscreencheck = livemenu.mission2selection = livemenu.mission3selection = false;
		livemenu.mission1selection = livemenu.chkhelpscreen1 = true;
		Scenes.menu = "livemenu";
	}

	protected static void Load(int scene)
	{
		Program.Load(scene);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Assert.True(Program.Run(command), command);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static GUI.Drawn Drawn(string content)
	{
		GUI.Drawn found = GUI.drawn.Find(d => d.content == content);
		Assert.True(found.content == content, content + " was not drawn");
		return found;
	}

	protected static string[] Active(string prefix)
	{
		return Engine.scene.FindAll(g => g.activeInHierarchy && g.name.StartsWith(prefix)).ConvertAll(g => g.name).ToArray();
	}

	protected int Count(string printed)
	{
		return log.ToString().Split(printed).Length - 1;
	}
}
