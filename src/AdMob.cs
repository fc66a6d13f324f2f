using GoogleMobileAds.Api;

/// <summary>
/// AdMob banner and interstitial for GSSdk. After an interstitial is shown, the next one is
/// requested with the same id, so each turn of a sequence has one ready.
/// </summary>
public class AdMob {
	public BannerView bannerView;
	private InterstitialAd interstitial;
	private string interstitialID;

	public void RequestBanner(string adUnitID, AdSize adSize, AdPosition adPosition)
	{
		bannerView = new BannerView(adUnitID, adSize, adPosition);
		bannerView.LoadAd(createAdRequest());
		bannerView.Show();
	}

	public void RequestInterstitial(string adUnitID)
	{
		interstitialID = adUnitID;
		interstitial = new InterstitialAd(adUnitID);
		interstitial.LoadAd(createAdRequest());
	}

	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
			RequestInterstitial(interstitialID);
		}
	}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.Build();
	}
}
