// Stand-in for the ad service, which can't be had here: the banner is not shown, only printed.
using System;

public class AdsManager
{
	static AdsManager shared;

	public static AdsManager SharedObject()
	{
		if (shared == null)
			shared = new AdsManager();
		return shared;
	}

	public void ShowBanner()
	{
		Console.WriteLine("[ads] banner shown");
	}

	public void HideBanner()
	{
		Console.WriteLine("[ads] banner hidden");
	}
}
