using UnityEngine;
using Soomla;
using Soomla.Store;

/// <summary>
/// Unlock items.
/// </summary>
public class UnlockItems : MonoBehaviour
{
			//Variables - Adtest_IAP_RM is project name. same expression will be used to call .jar file.'
			public AndroidJavaClass adTest;
			public AndroidJavaObject _adTestObj;
			public AndroidJavaObject obj;
			

			// Use this for initialization
			void Start ()
			{
				Debug.Log ("UnlockItems Script ..!");									  					
			}
	
	
			/// <summary>
			/// Loads the Java class and keeps both the returned instance and the static field; this
			/// only works on an Android player.
			/// </summary>
			public void loadAndroidNative ()  //this function will be call by Unity Button Event
			{
					//Load The JAR Class
					Debug.Log ("Load .jar File");
					adTest = new AndroidJavaClass ("com.peldelia.androidlib.AdsClass");								   //RM_InAppAdApp - Jar Name
					_adTestObj = adTest.CallStatic<AndroidJavaObject> ("instance");									   //Give access to functions inside jar file
					obj = adTest.GetStatic<AndroidJavaObject> ("_instance");
				
			}

				
			public void Buy_Wedding ()
			{
				// Relies on the inventory from SoomlaEvents.Start already being built with enough
				// items; before that, goods is null.
				StoreInventory.BuyItem (SoomlaInventory.goods [0].ItemId);
			}

			public void Buy_Party ()
			{
				StoreInventory.BuyItem (SoomlaInventory.goods [1].ItemId);
			}

			public void Buy_RemoveAds_ButtonClick ()
			{
				StoreInventory.BuyItem (SoomlaInventory.goods [2].ItemId);

			}

}
