// Stand-in for the LeadBolt SDK's AppTrackerAndroid (an ad service): a session for a non-empty
// key, placements cached and shown; like the SDK, it answers on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AppTrackerAndroid
{
	public static Action<string> onModuleClosedEvent, onModuleLoadedEvent, onModuleCachedEvent;
	public static Action<string, string, bool> onModuleFailedEvent;
	static bool session;
	static List<string> cached;

	public static void startSession (string appKey)
	{
		session = !string.IsNullOrEmpty (appKey);
	}

	public static void loadModuleToCache (string placement)
	{
		Frame.Later (() => {
			if (!session) {
				onModuleFailedEvent?.Invoke (placement, "no session", false);
				return;
			}
			(cached ??= new List<string> ()).Add (placement);
			onModuleCachedEvent?.Invoke (placement);
		});
	}

	// Shows a cached placement and uses the cache up.
	public static void loadModule (string placement)
	{
		bool shown = cached != null && cached.Remove (placement);
		if (shown)
			Debug.Log ("LeadBolt stand-in: shows " + placement);
		Frame.Later (() => {
			if (!shown) {
				onModuleFailedEvent?.Invoke (placement, "not cached", false);
				return;
			}
			onModuleLoadedEvent?.Invoke (placement);
			onModuleClosedEvent?.Invoke (placement);
		});
	}
}
