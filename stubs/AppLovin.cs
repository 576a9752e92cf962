// Stand-in for the AppLovin SDK (an ad service): one shared plugin that readies an interstitial
// only once it was set up with a key, and prints the show. It answers at once.
using UnityEngine;

public class AppLovin
{
	static AppLovin plugin;
	string sdkKey;
	bool setUp, preloaded;

	public static AppLovin getDefaultPlugin ()
	{
		if (plugin == null)
			plugin = new AppLovin ();
		return plugin;
	}

	public void setSdkKey (string key)
	{
		sdkKey = key;
	}

	public void initializeSdk ()
	{
		setUp = !string.IsNullOrEmpty (sdkKey);
	}

	public void preloadInterstitial ()
	{
		preloaded = setUp;
	}

	public bool hasPreloadedInterstitial ()
	{
		return preloaded;
	}

	public void showInterstitial (string placement)
	{
		if (preloaded)
			Debug.Log ("AppLovin stand-in: shows an interstitial");
		preloaded = false;
	}
}
