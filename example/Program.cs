/*
 * Drives the game scripts from standard input, one command per line, starting from scene 0. Run
 * splits a line into words and Command dispatches on the first word. Any scene load that a script
 * asks for through Application.levelToLoad is built after each frame that Frames steps, and again
 * at the end of the command. Load records where every new object stands and how it is rotated.
 * Show uses that record to print only what has moved or turned since the scene was built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part: starts at scene 0, runs one command a line from standard input, and builds the
/// scene that a script asks for at the end of that frame or command. The commands are in the README.
/// </summary>
public static class Program
{
	/// <summary>
	/// Position of each object just after its scene was built; Show prints "at" only for objects
	/// more than 0.001 away from it.
	/// </summary>
	static readonly Dictionary<GameObject, Vector3> placed = new Dictionary<GameObject, Vector3>();
	/// <summary>
	/// Rotation of each object as built, for Show's turned test.
	/// </summary>
	static readonly Dictionary<GameObject, Quaternion> facing = new Dictionary<GameObject, Quaternion>();

	public static void Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		// The optional first argument picks the script that scene 1 holds.
		if (args.Length > 0)
			Scenes.menu = args[0];
		Load(0);
		string line;
		// Ends at the end of input or as soon as a script asks to quit.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
			if (line.Trim() != "")
			{
				Console.WriteLine("> " + line);
				Run(line);
			}
	}

	// One command; a scene that a script asked for is built at its end.
	public static bool Run(string line)
	{
		bool done;
		try
		{
			// Empty entries are dropped, so doubled spaces do not make empty words; an empty line
			// gives no words, and w[0] then throws IndexOutOfRangeException.
			done = Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// A missing argument or an unparsable number only skips this command; any other
			// exception is not caught here.
			done = false;
		}
		if (!done)
			Console.WriteLine("skipped: unknown command or name: " + line);
		// A click sends OnClick at once, so a load it asks for is built here without waiting for a
		// frame.
		LoadAsked();
		return done;
	}

	static bool Command(string[] w)
	{
		switch (w[0])
		{
			case "wait":
				// Seconds become frames at 60 a second: "wait 1.5" runs 90 frames.
				return Frames((int)Math.Round(float.Parse(w[1]) * 60));
			case "frames":
				return Frames(int.Parse(w[1]));
			case "key":
				if (!Enum.TryParse(w[1], true, out KeyCode key))
					return false;
				// The key counts only in the next frame, which clears it afterwards.
				Input.keysDown.Add(key);
				return true;
			case "tap":
				// The command's y counts from the top, and Input.mousePosition counts from the
				// bottom: "tap 100 20" with a height of 720 sets y to 700.
				Input.mousePosition = new Vector3(float.Parse(w[1]), Screen.height - float.Parse(w[2]), 0);
				Input.mouseButton0 = true;
				return true;
			case "click":
				GameObject button = GameObject.Find(w[1]);
				if (button)
					button.SendMessage("OnClick");
				else
					Console.WriteLine(w[1] + " can't be clicked: it is hidden or missing");
				// A button that cannot be found still counts as done, so the line is not reported
				// as skipped.
				return true;
			case "pref":
				// Whole numbers are stored as ints and anything else as strings: "pref level 3"
				// calls SetInt.
				if (int.TryParse(w[2], out int value))
					PlayerPrefs.SetInt(w[1], value);
				else
					PlayerPrefs.SetString(w[1], w[2]);
				return true;
			case "score":
				PlayerFire.score = int.Parse(w[1]);
				return true;
			case "move":
				// Searches every object in the scene list, active or not, and takes the first with
				// that name.
				GameObject moved = Engine.scene.Find(g => g.name == w[1]);
				if (!moved)
					return false;
				moved.transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
				return true;
			case "show":
				Show();
				return true;
		}
		return false;
	}

	static bool Frames(int count)
	{
		for (int i = 0; i < count && !Application.quitRequested; i++)
		{
			Engine.Frame();
			// A load asked for during a frame is built before the next frame, so the remaining
			// frames run in the new scene.
			LoadAsked();
		}
		return true;
	}

	static void LoadAsked()
	{
		if (Application.levelToLoad >= 0)
			Load(Application.levelToLoad);
	}

	public static void Load(int index)
	{
		Engine.Clear();
		// Reset before Build, so a load that the new scene asks for while it is built is not lost.
		Application.levelToLoad = -1;
		Application.loadedLevel = index;
		Scenes.Build(index);
		placed.Clear();
		facing.Clear();
		foreach (GameObject go in Engine.scene)
		{
			placed[go] = go.transform.position;
			facing[go] = go.transform.rotation;
		}
		Console.WriteLine("[scene " + index + " loaded]");
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel + ", time " + Time.time.ToString("0.00"));
		foreach (GameObject go in Engine.scene)
			if (go.activeInHierarchy)
			{
				Vector3 at = go.transform.position;
				// Objects created after the load are not in placed, so their position is always
				// printed.
				bool still = placed.TryGetValue(go, out Vector3 first) && (at - first).magnitude < 0.001f;
				Quaternion r = go.transform.rotation, built = facing.GetValueOrDefault(go, Quaternion.identity);
				// q and -q are the same rotation, so the absolute dot product is used; a value
				// near 1 means unchanged, and an object that was not recorded is compared with
				// identity.
				bool turned = Math.Abs(r.x * built.x + r.y * built.y + r.z * built.z + r.w * built.w) < 0.99999f;
				string line = "  " + go.name + (still ? "" : " at " + at) + (turned ? " facing " + go.transform.eulerAngles : "");
				Animation animation = go.GetComponent<Animation>();
				if (animation && animation.playing != null)
					line += " playing " + animation.playing;
				Animator animator = go.GetComponent<Animator>();
				if (animator)
					foreach (KeyValuePair<string, float> given in animator.floats)
						line += " " + given.Key + "=" + given.Value;
				AudioSource source = go.GetComponent<AudioSource>();
				Console.WriteLine(line + (source && source.silent ? " (sound off)" : ""));
			}
		List<string> prefs = new List<string>();
		foreach (KeyValuePair<string, object> p in PlayerPrefs.stored)
			prefs.Add(p.Key + "=" + p.Value);
		Console.WriteLine("prefs: " + string.Join(", ", prefs));
		Console.WriteLine("engine: time scale " + Time.timeScale + ", listener volume " + AudioListener.volume
			+ ", cursor " + (Screen.lockCursor ? "locked" : "free"));
		Console.WriteLine("health " + PlayerProperties.playerHealth + ", score " + PlayerFire.score);
		// What the last frame's OnGUI pass drew.
		foreach (GUI.Drawn d in GUI.drawn)
			Console.WriteLine("  gui " + d.kind + " " + d.rect + (d.content == "" ? "" : " \"" + d.content + "\"")
				+ (d.style == "" ? "" : " style " + d.style) + " alpha " + d.color.a.ToString("0.##"));
	}
}
