using UnityEngine;
using Xunit;

public class SplashTests : Play
{
	[Fact]
	public void SplashDrawsItsTextureThenLoadsTheMenuAfterOneSecond()
	{
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<SplashScreen>().splashTexture = new Texture2D { name = "splashTexture" };
		Run(0.9f);
		Assert.Equal(-1, Application.levelToLoad);
		Assert.Equal("splashTexture", GUI.drawn[0].content);
		Run(0.2f);
		Assert.Equal(1, Application.levelToLoad);
	}
}
