// Stand-ins for the Google Analytics and Flurry Analytics services: each keeps and prints the
// screens it is sent.
using System.Collections.Generic;
using UnityEngine;

public static class GoogleAnalytics
{
	public static List<string> screens;

	public static void LogScreen (string name)
	{
		(screens ??= new List<string> ()).Add (name);
		Debug.Log ("GoogleAnalytics stand-in: screen " + name);
	}
}

public static class FlurryAnalytics
{
	public static List<string> screens;

	public static void LogScreen (string name)
	{
		(screens ??= new List<string> ()).Add (name);
		Debug.Log ("FlurryAnalytics stand-in: screen " + name);
	}
}
