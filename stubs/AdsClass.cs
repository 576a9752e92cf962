// Stand-in for the Android library's Java class com.peldelia.androidlib.AdsClass (a device
// library), found by the engine stand-in's AndroidJavaClass.
namespace com.peldelia.androidlib
{
	public class AdsClass
	{
		public static AdsClass _instance;

		public static AdsClass instance ()
		{
			if (_instance == null)
				_instance = new AdsClass ();
			return _instance;
		}
	}
}
