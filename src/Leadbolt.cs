using UnityEngine;

/// <summary>
/// Wraps the AppTracker Android session for two placements, "inapp" for interstitials and "video",
/// and tracks whether each one is cached.
/// </summary>
public class Leadbolt : MonoBehaviour
{
		/**
 * This is a Trivial class to demonstrate the Unity /AppTracker to show how to integrate it.
 */
		bool inappCached;
		bool videoCached;
		/// <summary>
		/// Counts failed interstitial loads; it is never reset, so once it reaches 20 the
		/// interstitial is never cached again for the life of this component.
		/// </summary>
		int failedInterstitalAttempt = 0;
		/// <summary>
		/// Set when the component is created, from the screen size at that moment, so a later
		/// rotation does not update these values.
		/// </summary>
		float xCentre = Screen.width / 2;
		float yCentre = Screen.height / 2;

	
		//Initializing AppTracker SDK.
		public void Init (string appKey)
		{
				Screen.orientation = ScreenOrientation.AutoRotation;
			
				// The session must be started before the handlers below are attached and before
				// any caching call.
				AppTrackerAndroid.startSession (appKey);                  //AppTracker under the hud
		
				// These handlers are added on every call, so calling Init twice makes every event
				// fire its handler twice.
				AppTrackerAndroid.onModuleClosedEvent += onModuleClosedEvent; // Module was closed. (Start cacheing next)
				AppTrackerAndroid.onModuleFailedEvent += onModuleFailedEvent; // Module failed to load - maybe no fill. (Start cacheing next)
				AppTrackerAndroid.onModuleLoadedEvent += onModuleLoadedEvent; // Module loaded and visible.
				AppTrackerAndroid.onModuleCachedEvent += onModuleCachedEvent; // Module was cached and is ready to show.
		}

		// cached the Interstitial add for In-App Ad
		public void cacheInterstitialAd ()
		{
			// Caps retries at 20 failures so a placement with no fill does not loop on load
			// requests forever.
			if (failedInterstitalAttempt < 20) {
				if (GPA.Instance.isLog)
					Debug.Log ("LeadBolt: cache intersitial ad called...");
			
				AppTrackerAndroid.loadModuleToCache ("inapp");			//Ad is loaded here.
			}
		}//cache Ad
	
		// It will Load Interstitial add for In-App Ad and return true if it is Cached.
		public bool showInterstitialAd ()
		{
				// Shows only a cached ad and clears the flag, so a second call returns false until
				// the next cached event arrives.
				if (inappCached) {

						AppTrackerAndroid.loadModule ("inapp");
			                       
						inappCached = false;
						return true;
				}
				return false;
		}//Show Interstitial added

		//this method is responsible for cached video add
		public void cacheVideoAd ()
		{
				if (GPA.Instance.isLog)
					Debug.Log ("LeadBolt: cache video ad called...");


				// The video path has no retry cap, so repeated failures keep requesting video
				// without end.
				AppTrackerAndroid.loadModuleToCache ("video");		//Video Ad is loaded here.
		}//cache video ad
	
		//It will Load video Ad.
		public void showVideoAd ()
		{
		
				AppTrackerAndroid.loadModule ("video");		//The Video will play if available. (Make sure you had an onClosed event started to cache the next. - see below.. )
		}//Play Video Ad

	
		//Closed event for In-App and Video Ad
		void onModuleClosedEvent (string placement)
		{
		
				if (placement == "inapp") {
						// Caching starts again as soon as one interstitial closes, so another is
						// ready for the next show.
						cacheInterstitialAd (); // cache the next one!! - so we can have the best chance to earn revenue.
						inappCached = false;
						if (GPA.Instance.isLog) {
				
								Debug.Log ("LeadBolt: cache inapp called onModuleClosed event...:" + placement);
						}
				} else if (placement == "video") {
						videoCached = false;
						cacheVideoAd (); // cache the next one!! - so we can have the best chance to earn revenue.
						if (GPA.Instance.isLog) {
								Debug.Log ("LeadBolt: cache video called onModuleClosed event...:" + placement);
						}
				}
		}

		//fail event for Failed Loading of In-App and Video Ad.
		void onModuleFailedEvent (string placement, string error, bool cached)
		{
				if (placement == "inapp") {
						inappCached = false;
						// Adds one to the counter before retrying, so the twentieth failure stops
						// all further interstitial loads.
						failedInterstitalAttempt = failedInterstitalAttempt + 1;
						cacheInterstitialAd ();// try to cache another....
						if (GPA.Instance.isLog) {
								Debug.Log ("LeadBolt: inapp onModuleFailed...:" + placement + ":" + error + ":" + cached);
						}
				} else if (placement == "video") {
						videoCached = false;
						cacheVideoAd ();// try to cache another....
						if (GPA.Instance.isLog) {
								Debug.Log ("LeadBolt: video onModuleFailed...:" + placement + ":" + error + ":" + cached);
						}
				}
		}
	
		//Loaded event for Loading of In-App and Video Ad.
		void onModuleLoadedEvent (string placement)
		{
				if (GPA.Instance.isLog) {
						Debug.Log ("LeadBolt: onModuleLoaded...:" + placement);
				}
		}
	
		//cached event for Caching of In-App and Video Ad.
		void onModuleCachedEvent (string placement)
		{
		
				// Placement names must match the strings passed to loadModuleToCache exactly, or
				// the flags never change.
				if (placement == "inapp") {
						inappCached = true;
						if (GPA.Instance.isLog) {
								Debug.Log ("LeadBolt: inapp Interstital cached...");
						}
				} else if (placement == "video") {
						videoCached = true;
						if (GPA.Instance.isLog) {
								Debug.Log ("LeadBolt: video Interstital cached...");
						}
			
				}
		}
}
