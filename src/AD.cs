using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

public enum AD {
    None,
    AdMobInterstitial,
    Applovin,
    Chartboost,
    ChartboostMoreApps,
    Heyzap,
    UnityAds,
    RevMobInterstitial,
    RevMobVideo,
    AdColonyVideo,
    LeadBoltInterstitial,
    SuperSonicInterstitial,
    Ogury
}
