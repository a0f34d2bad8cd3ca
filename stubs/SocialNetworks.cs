// Stand-in for the phone's share sheet, which can't be had here: it prints what it would share.
using System;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Console.WriteLine("[share] " + title + ": " + url);
	}
}
