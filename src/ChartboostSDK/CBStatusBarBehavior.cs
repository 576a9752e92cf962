/*
 * Names status bar handling choices; Ignore is listed first, so it is zero.
 */
using UnityEngine;

namespace ChartboostSDK {
	public enum CBStatusBarBehavior {
		Ignore,
		RespectButtons,
		Respect
	}

}
