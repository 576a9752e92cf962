/// <summary>
/// Names analytics choices; None is listed first, so it is the zero default.
/// </summary>
public enum AnalyticsType
{
		None,
		GoogleAnalytics,
		FlurryAnalytics,
}
