using UnityEngine;
using UnityEngine.UI;

public class TestGPA : MonoBehaviour
{
		public Text text;
		int count ;

		/// <summary>
		/// Passes count 0 to 3 to ShowAd; the post-increment shows the old value, then the counter
		/// wraps back to 0 at 4.
		/// </summary>
		public void ButtonClick ()
		{
				

				GPA.Instance.LogScreen ("Main Menu");
				GPA.Instance.ShowAd (count);
				text.text = " Button Clicked " + count++;
		// Must follow the increment, or count would reach 4 and be sent to ShowAd.
		if (count == 4)					//Send Count to show differently Ad Networks in order ( View GPA class )
						count = 0;



		}

		public void showApplovin ()
		{
				
				GPA.Instance.showAdNetwork (AD.Applovin);
			
		}

		// Use this for initialization
		public void Start ()
		{
			
		}
}
