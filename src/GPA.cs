using UnityEngine;

/// <summary>
/// Owns the ad networks, the analytics and the log switch; Instance is the one in the scene.
/// </summary>
public class GPA : MonoBehaviour
{
		public static GPA Instance;
		public bool isLog;
		public AnalyticsType analyticsType;
		public string appLovinSDKKey;
		public string leadBoltAppKey;
		// ShowAd picks from this order by its count, wrapping round.
		public AD[] adOrder;
		Leadbolt leadbolt;

		void Awake ()
		{
				Instance = this;
		}

		void Start ()
		{
				ApplovinLoader.Instance.initAppLovin (appLovinSDKKey);
				leadbolt = gameObject.AddComponent<Leadbolt> ();
				leadbolt.Init (leadBoltAppKey);
				leadbolt.cacheInterstitialAd ();
		}

		public void ShowAd (int count)
		{
				showAdNetwork (adOrder [count % adOrder.Length]);
		}

		public bool showAdNetwork (AD ad)
		{
				if (ad == AD.Applovin)
						return ApplovinLoader.Instance.showApplovin ();
				if (ad == AD.LeadBoltInterstitial)
						return leadbolt.showInterstitialAd ();
				// The other networks' code is not in this program.
				if (isLog)
						Debug.Log ("GPA: no code for " + ad + " in this program.");
				return false;
		}

		public void LogScreen (string name)
		{
				if (analyticsType == AnalyticsType.GoogleAnalytics)
						GoogleAnalytics.LogScreen (name);
				else if (analyticsType == AnalyticsType.FlurryAnalytics)
						FlurryAnalytics.LogScreen (name);
		}
}
