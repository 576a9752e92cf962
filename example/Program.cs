// The host: builds the scene that Unity would load, then sends it each button name read from
// standard input, one a line, running a frame after each.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main (string[] args)
	{
		if (args.Length < 5) {
			Console.WriteLine ("usage: dotnet run --project example -- APPLOVIN_KEY LEADBOLT_KEY ID1 ID2 ID3");
			return;
		}
		var scene = Scene (args);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (line != "")
				scene.SendMessage (line);
			Frame.Run ();
		}
	}

	// One GameObject with GPA, TestGPA and its Text, UnlockItems and SoomlaEvents; started, and a frame run.
	public static GameObject Scene (params string[] args)
	{
		var scene = new GameObject ("GPA");
		var gpa = scene.AddComponent<GPA> ();
		gpa.isLog = true;
		gpa.analyticsType = AnalyticsType.GoogleAnalytics;
		gpa.appLovinSDKKey = args [0];
		gpa.leadBoltAppKey = args [1];
		gpa.adOrder = new[] { AD.Applovin, AD.LeadBoltInterstitial, AD.Applovin, AD.LeadBoltInterstitial };
		scene.AddComponent<TestGPA> ().text = new Text ();
		scene.AddComponent<UnlockItems> ();
		scene.AddComponent<SoomlaEvents> ().purchaseIDs = args [2..];
		scene.SendMessage ("Start");
		Frame.Run ();
		return scene;
	}
}
