/// <summary>
/// Names video zone kinds; None is listed first, so it is the zero default.
/// </summary>
public enum ADCVideoZoneType
{
		None,
		Interstitial,
		V4VC,
}
