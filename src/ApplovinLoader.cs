/*
 * Lazily created singleton around the AppLovin plugin, where initAppLovin sets the key and
 * initializes the SDK, and showApplovin either shows a preloaded interstitial or starts a preload.
 */
using UnityEngine;


public class ApplovinLoader  {


    private static ApplovinLoader instance;
    public string SDKKey= string.Empty;
    public AppLovin myApplovin = AppLovin.getDefaultPlugin();

    public ApplovinLoader (){
    }

    public static ApplovinLoader Instance {
        get {
            if (instance == null)
                instance = new ApplovinLoader ();

            return instance;
        }
    }


    /// <summary>
    /// Returns true only when an interstitial was shown; otherwise it starts a preload and returns
    /// false.
    /// </summary>
    public bool showApplovin(){
        bool state=true;
        if(!myApplovin.hasPreloadedInterstitial()){
            myApplovin.preloadInterstitial();
            state = false;
            if(GPA.Instance.isLog)Debug.Log("------------------------- AppLovin not ready.");
        }else{
            myApplovin.showInterstitial(null);
            if(GPA.Instance.isLog)Debug.Log("-------------------------Show AppLovin Interstitial.");
        }

        return state;
    }


    public void initAppLovin(string appkey){
        SDKKey = appkey;
        // An empty key still overwrites SDKKey but skips setSdkKey and initializeSdk.
        if(SDKKey != string.Empty){
            myApplovin= AppLovin.getDefaultPlugin();
            myApplovin.setSdkKey(SDKKey);
            myApplovin.initializeSdk();
        }
    }
}
