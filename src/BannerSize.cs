/// <summary>
/// The AdMob banner sizes GSSdk can request.
/// </summary>
public enum BannerSize {
	Banner,
	IABBanner,
	Leaderboard,
	MediumRectangle,
	SmartBanner
}
