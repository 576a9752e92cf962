/// <summary>
/// Names banner size options; BANNER is listed first, so it is the zero default.
/// </summary>
public enum BannerType {
	BANNER,
	MEDIUM_RECTANGLE,
	IAB_BANNER,
	LEADERBOARD,
	SMART_BANNER
}
