/*
 * Builds the host's scene through Program.Scene, presses buttons with SendMessage followed by one
 * Frame.Run as the host does, and checks what Console printed. Reset clears the static state that
 * survives between tests and sends Console output into this instance's StringWriter. Start must
 * run before Press, which uses the scene it leaves. Tests run one at a time because they share
 * these statics and Console.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the host's part on the host's own scene.
public class SceneTests
{
	StringWriter output = new StringWriter ();
	GameObject scene;

	// Drops the static state that the scene before left, as a new run of the host has none.
	void Reset ()
	{
		// Every static field of both assemblies is nulled; const and readonly fields are skipped,
		// and value-type fields such as StoreInventory.paid get their default, false.
		foreach (var type in typeof (GPA).Assembly.GetTypes ().Concat (typeof (AppLovin).Assembly.GetTypes ()))
			foreach (var field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue (null, null);
		// Redirected after the wipe, so everything the new scene prints lands in output.
		Console.SetOut (output);
	}

	void Start (string appLovinKey = "k1", string leadBoltKey = "k2")
	{
		Reset ();
		// The last three arguments become SoomlaEvents.purchaseIDs through args[2..].
		scene = Program.Scene (appLovinKey, leadBoltKey, "wed", "party", "noads");
	}

	// Sends a button as the host does and gives what it and its frame printed.
	string Press (string button)
	{
		// Cleared first so the result holds only this press and the frame after it, which delivers
		// the answers the press queued.
		output.GetStringBuilder ().Clear ();
		scene.SendMessage (button);
		Frame.Run ();
		return output.ToString ();
	}

	[Fact]
	public void HostSendsEachLineAndSaysWhatHasNoReceiver ()
	{
		Reset ();
		Console.SetIn (new StringReader ("ButtonClick\n\nFoo\n"));
		// The empty line sends nothing but still runs a frame; Foo has no receiver, so SendMessage
		// logs that.
		Program.Main (new[] { "k1", "k2", "a", "b", "c" });
		Assert.Contains (" Button Clicked 0", output.ToString ());
		Assert.Contains ("SendMessage Foo has no receiver!", output.ToString ());
		// Fewer than five arguments prints the usage and returns before reading input.
		Program.Main (new string[0]);
		Assert.Contains ("usage:", output.ToString ());
	}

	[Fact]
	public void ButtonClickLogsTheScreenAndShowsTheAdOrderInTurn ()
	{
		Start ();
		// adOrder has four entries, so count i % 4 gives Applovin, LeadBolt, Applovin, LeadBolt,
		// then Applovin again for i = 4.
		var shows = new[] { "AppLovin not ready.", "LeadBolt stand-in: shows inapp", "Show AppLovin Interstitial.", "LeadBolt stand-in: shows inapp", "AppLovin not ready." };
		for (int i = 0; i < 5; i++) {
			var shown = Press ("ButtonClick");
			Assert.Contains (" Button Clicked " + i % 4, shown);
			Assert.Contains (shows [i], shown);
		}
		Assert.Equal (Enumerable.Repeat ("Main Menu", 5), GoogleAnalytics.screens);
	}

	[Fact]
	public void NetworkNotInThisProgramShowsNothing ()
	{
		Start ();
		Assert.False (GPA.Instance.showAdNetwork (AD.RevMobInterstitial));
		Assert.Contains ("RevMobInterstitial", output.ToString ());
	}

	[Fact]
	public void ShowApplovinPreloadsThenShowsOnlyWithAKey ()
	{
		Start ();
		Assert.Contains ("AppLovin not ready.", Press ("showApplovin"));
		Assert.Contains ("AppLovin stand-in: shows an interstitial", Press ("showApplovin"));
		Assert.Contains ("AppLovin not ready.", Press ("showApplovin"));
		Start ("", "k2");
		// With an empty key initializeSdk leaves setUp false, so preloadInterstitial never marks
		// anything preloaded.
		Assert.DoesNotContain ("shows", Press ("showApplovin") + Press ("showApplovin"));
	}

	[Fact]
	public void LeadboltShowsEachCachedInterstitialOnceAndStopsRetryingAtTheTwentieth ()
	{
		Start ();
		var leadbolt = scene.GetComponent<Leadbolt> ();
		Assert.True (leadbolt.showInterstitialAd ());
		Assert.False (leadbolt.showInterstitialAd ());
		Frame.Run ();
		Frame.Run ();
		Assert.True (leadbolt.showInterstitialAd ());
		// An empty key leaves the LeadBolt session off, so every loadModuleToCache fails on its
		// frame; 25 frames must give exactly 20 failures.
		Start ("k1", "");
		for (int i = 0; i < 25; i++)
			Frame.Run ();
		Assert.Equal (20, Regex.Matches (output.ToString (), "inapp onModuleFailed").Count);
	}

	[Fact]
	public void LeadboltPlaysACachedVideo ()
	{
		Start ();
		Press ("cacheVideoAd");
		Assert.Contains ("onModuleLoaded...:video", Press ("showVideoAd"));
	}

	[Fact]
	public void StoreStartsAndBillingPaysOnlyWhenSet ()
	{
		Start ();
		Assert.Contains ("OnStoreControllerInitialized", output.ToString ());
		var unpaid = Press ("Buy_Party");
		Assert.Contains ("OnItemPurchaseStarted: party", unpaid);
		Assert.Contains ("OnMarketPurchaseStarted: party", unpaid);
		Assert.Contains ("OnUnexpectedErrorInStoreBilling did not pay for party", unpaid);
		Assert.DoesNotContain ("Purchased", unpaid);
		// Reset sets this back to false before the next test.
		StoreInventory.paid = true;
		var paid = Press ("Buy_Wedding");
		Assert.Contains ("Test1 Purchased Successfully !", paid);
		Assert.Contains ("OnItemPurchased: wed", paid);
	}

	[Fact]
	public void LoadAndroidNativeKeepsTheLibraryInstance ()
	{
		Start ();
		Press ("loadAndroidNative");
		var unlock = scene.GetComponent<UnlockItems> ();
		Assert.NotNull (unlock.adTest);
		Assert.NotNull (unlock._adTestObj.instance);
		Assert.Same (unlock._adTestObj.instance, unlock.obj.instance);
	}
}
