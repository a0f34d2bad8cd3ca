using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh engine and runs frames as the engine does.</summary>
public abstract class Play
{
	protected Play()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
		Application.levelToLoad = -1;
		Application.quitRequested = false;
	}

	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 1f / 60)
			Engine.Frame();
	}
}
