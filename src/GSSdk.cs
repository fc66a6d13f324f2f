/*
 * Holds per-store ad and analytics settings entered in the Unity inspector, and drives several ad
 * networks from one persistent singleton. On first initialization it pushes tracking codes to the
 * analytics component and copies either the Amazon or the Google Play IDs into private active
 * fields. It also requests an AdMob banner if enabled and starts each network named in any ad
 * sequence. Callers then use ShowSequence to rotate through a sequence's networks one call at a
 * time, and ShowBanner or HideBanner for the banner. The AdMob, Chartboost, Heyzap and RevMob show
 * methods call their initializer first, so those networks start on first use if initialization
 * skipped them.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections.Generic;


public class GSSdk : MonoBehaviour {
	/// <summary>
	/// Each entry is a rotation of networks; ShowSequence takes its index into this array, and
	/// initialize walks every entry to start the networks it names.
	/// </summary>
	public AdSequence[] adSequences;
	/// <summary>
	/// Set at the end of the first initialize run; later calls from Start, Awake or Instance then
	/// return without redoing any setup.
	/// </summary>
	private bool initialized = false;
	// These ids are can and should be set in the inspector.

	[Tooltip("The application name. This value should be modified in the Unity Player Settings.")]
	public string productName;

	[Tooltip("The application identifier. Example value: com.company.app.")]
	public string bundleIdentifier;

	[Tooltip("Support Email Address")]
	public string supportEmail;

	[Tooltip("Android Store")]
	public AndroidStore androidStore;

	[Header("Google Play")]
	public string gpMoreFunURL;
	[Tooltip("Google Play: Rate Us URL")]
	public string gpRateUsURL;
	[Tooltip("Google Play: Admob Banner ID")]
	public string gpAdmobBannerID;
	[Tooltip("Google Play: Admob Interstitial ID")]
	public string gpAdmobInterstitialID;
	
	[Tooltip("Google Play: Leadbolt Alert ID")]
	public string gpLeadboltAlertID;
	[Tooltip("Google Play: Leadbolt Interstitial ID")]
	public string gpLeadboltInterstitialID;
	[Tooltip("Google Play: Leadbolt Audio ID")]
	public string gpLeadboltAudioID;
	[Tooltip("Google Play: Revmob Interstitial ID")]
	public string gpRevmobInterstitialID;
	[Tooltip("Google Play: Heyzap ID")]
	public string gpHeyzapID;

	[Tooltip("Google Play: Chartboost ID")]
	public string gpChartboostID;
	[Tooltip("Google Play: Chartboost Signature")]
	public string gpChartboostSignature;

	[Tooltip("Google Play: AdColony App ID")]
	public string gpAdColonyAppID;
	[Tooltip("Google Play: AdColony Zone ID")]
	public string gpAdColonyZoneID;

	[Header("Amazon Store")]
	public string amMoreFunURL;
	[Tooltip("Amazon Store: Rate Us URL")]
	public string amRateUsURL;
	[Tooltip("Amazon Store: Admob Banner ID")]
	public string amAdmobBannerID;
	[Tooltip("Amazon Store: Admob Interstitial ID")]
	public string amAdmobInterstitialID;
	
	[Tooltip("Amazon Store: Leadbolt Alert ID")]
	public string amLeadboltAlertID;
	[Tooltip("Amazon Store: Leadbolt Interstitial ID")]
	public string amLeadboltInterstitialID;
	[Tooltip("Amazon Store: Leadbolt Audio ID")]
	public string amLeadboltAudioID;
	[Tooltip("Amazon Store: Revmob Interstitial ID")]
	public string amRevmobInterstitialID;
	[Tooltip("Amazon Store: Heyzap ID")]
	public string amHeyzapID;

	[Tooltip("Amazon Store: Chartboost ID")]
	public string amChartboostID;
	[Tooltip("Amazon Store: Chartboost Signature")]
	public string amChartboostSignature;

	[Tooltip("Amazon Store: AdColony App ID")]
	public string amAdColonyAppID;
	[Tooltip("Amazon Store: AdColony Zone ID")]
	public string amAdColonyZoneID;

	[Header("Apple Store")]
	public string aSMoreFunURL;
	[Tooltip("Apple Store: Rate Us URL")]
	public string aSRateUsURL;
	[Tooltip("Apple IOS: Admob Banner ID")]
	public string aSAdmobBannerID;
	[Tooltip("Apple IOS: Admob Interstitial ID")]
	public string aSAdmobInterstitialID;
	
	[Tooltip("Apple IOS: Leadbolt Alert ID")]
	public string aSLeadboltAlertID;
	[Tooltip("Apple IOS: Leadbolt Interstitial ID")]
	public string aSLeadboltInterstitialID;
	[Tooltip("Apple IOS: Leadbolt Audio ID")]
	public string aSLeadboltAudioID;
	[Tooltip("Apple IOS: Revmob Interstitial ID")]
	public string aSRevmobInterstitialID;
	[Tooltip("Apple IOS: Heyzap ID")]
	public string aSHeyzapID;
	
	[Tooltip("Apple IOS: Chartboost ID")]
	public string aSChartboostID;
	[Tooltip("Apple IOS: Chartboost Signature")]
	public string aSChartboostSignature;

	[Tooltip("Apple IOS: AdColony App ID")]
	public string aSAdColonyAppID;
	[Tooltip("Apple IOS: AdColony Zone ID")]
	public string aSAdColonyZoneID;

	[Header("Google Analytics")]
	public string gPAnalyticsTrackingCode;
	[Tooltip("Apple Store: Analyitcs tracking code.")]
	public string aSAnalyticsTrackingCode;

	[Tooltip("The application version. Example value: 1.2")]
	public string bundleVersion;
	
	/// <summary>
	/// Active values for the selected Android store, filled by initialize; they stay null until it
	/// runs, and the init and show methods read only these, not the per-store fields.
	/// </summary>
	private string moreFunURL;
	private string rateUsURL;
	private string admobBannerID;
	private string admobInterstitialID;
		
	private string leadboltAlertID;
	private string leadboltInterstitialID;
	private string leadboltAudioID;
	private string heyzapID;
	private string chartboostID;
	private string chartboostSignature;
	
	private string adColonyAppID;
	private string adColonyZoneID;

	public bool admobBanner;
	public BannerSize admobBannerSize = BannerSize.SmartBanner;
	public GoogleMobileAds.Api.AdPosition admobBannerPosition;
	/// <summary>
	/// Created with the component; HideBanner and ShowBanner read its bannerView, which they check
	/// for null before use.
	/// </summary>
	private AdMob adMob = new AdMob();
	
	/// <summary>
	/// One-shot guards so each of these networks' start or request call runs at most once, whether
	/// reached from initialize or from a show method.
	/// </summary>
	private bool initAdmobBanner = false;
	private bool initAdmobInterstitial = false;
	private bool initRevmob = false;
	private bool initHeyzap = false;
	
	/// <summary>
	/// Built by initialize with a single "Android" key holding the selected store's RevMob ID, then
	/// passed to RevMob.Start.
	/// </summary>
	public Dictionary<string, string> revmobIds;

	/// <summary>
	/// Shared by Start, Awake and Instance; a second component that finds it already held by
	/// another instance destroys its own GameObject in Awake.
	/// </summary>
	private static GSSdk _instance;
	public GoogleAnalyticsV3 googleAnalytics;
	RevMob revmob;

	public void Start()
	{
		// Assigns unconditionally; initialize is a no-op here if Awake or Instance has already run
		// it.
		_instance = this;
		initialize ();
		DontDestroyOnLoad(gameObject);
	}
	
	private void Awake() {
		// Unity calls Awake before Start, so this is normally where the singleton is claimed and
		// configured.
		if(_instance==null)
		{
			_instance = this;
			initialize ();
			DontDestroyOnLoad(this);
		}
		else if(this!=_instance)
		{
			// if we have more than 1 instance of GSSdk, destroy this one.
			Destroy (gameObject);
		}
	}
	
	/** Singleton Access */
	public static GSSdk Instance {
		get {
			
			// Falls back to searching the scene when accessed before any Awake has claimed the
			// instance.
			if(_instance==null)
			{
				_instance = FindObjectOfType(typeof(GSSdk)) as GSSdk;
				
				if(_instance != null && _instance.gameObject != null) {
					DontDestroyOnLoad(_instance.gameObject);
				}
			}
			if(_instance!=null)
			{
				// Runs on every access, but the initialized flag makes repeats cost only one
				// check.
				_instance.initialize();
			}
			return _instance;
		}
	}

	public void LogScreen(string title)
	{
		// Analytics is optional; without an assigned component these calls do nothing.
		if (googleAnalytics) {
			googleAnalytics.LogScreen(title);
		}
	}
	
	public void LogEvent(string category, string label, string action, long value)
	{
		if (googleAnalytics) {
			googleAnalytics.LogEvent(category, label, action, value);
		}
	}
	
	public string MoreFunURL()
	{
		return moreFunURL;
	}
	
	public string SupportEmail()
	{
		return supportEmail;
	}
	
	public string RateUsURL()
	{
		return rateUsURL;
	}
	
	private void initialize()
	{
		if(!initialized)
		{
			//Google Analytics
			if (googleAnalytics) {
				// The Google Play code serves Android and other platforms alike; Apple Store
				// fields are read only for this iOS tracking code.
				googleAnalytics.androidTrackingCode = gPAnalyticsTrackingCode;
				googleAnalytics.IOSTrackingCode = aSAnalyticsTrackingCode;
				googleAnalytics.otherTrackingCode = gPAnalyticsTrackingCode;
				googleAnalytics.productName = productName;
				googleAnalytics.bundleVersion = bundleVersion;
				googleAnalytics.bundleIdentifier = bundleIdentifier;
			}

			// Any store value other than Amazon selects the Google Play set.
			if (androidStore == AndroidStore.Amazon) {
				moreFunURL = amMoreFunURL;
				rateUsURL = amRateUsURL;
				admobBannerID = amAdmobBannerID;
				admobInterstitialID = amAdmobInterstitialID;
				leadboltAlertID = amLeadboltAlertID;
				leadboltInterstitialID = amLeadboltInterstitialID;
				leadboltAudioID = amLeadboltAudioID;
				heyzapID = amHeyzapID;
				chartboostID = amChartboostID;
				chartboostSignature = amChartboostSignature;
				adColonyAppID = amAdColonyAppID;
				adColonyZoneID = amAdColonyZoneID;

				revmobIds = new Dictionary<string,string>
					{
						{"Android", amRevmobInterstitialID}
					};

			}
			else
			{
				moreFunURL = gpMoreFunURL;
				rateUsURL = gpRateUsURL;
				admobBannerID = gpAdmobBannerID;
				admobInterstitialID = gpAdmobInterstitialID;
				leadboltAlertID = gpLeadboltAlertID;
				leadboltInterstitialID = gpLeadboltInterstitialID;
				leadboltAudioID = gpLeadboltAudioID;
				heyzapID = gpHeyzapID;
				chartboostID = gpChartboostID;
				chartboostSignature = gpChartboostSignature;
				adColonyAppID = gpAdColonyAppID;
				adColonyZoneID = gpAdColonyZoneID;
				revmobIds = new Dictionary<string,string>
				{
					{"Android", gpRevmobInterstitialID}
				};

			}

			// The banner is requested here only when admobBanner is ticked; otherwise the first
			// ShowBanner call requests it.
			if (admobBanner) {
				initializeAdmobBanner();
			}

			// The AdMob, Chartboost, Heyzap and RevMob initializers guard themselves, so repeated
			// entries start them once; initializeAdColony has no guard and configures again for
			// each ADCOLONY entry. LeadBolt entries do nothing here because their show methods set
			// up the ad on each call.
			foreach (AdSequence adSequence in adSequences) {
				foreach (AdNetwork network in adSequence.adSequence)
				{
					switch (network)
					{
					case AdNetwork.EMPTY:
						break;
					case AdNetwork.ADMOBINTERSTITIAL: 
						initializeAdmobInterstitial();
						break;
					case AdNetwork.CHARTBOOST: 
						initializeChartboost();
						break;
					case AdNetwork.LEADBOLTALERT: 
						break;
					case AdNetwork.LEADBOLTINTERSTITIAL: 
						break;
					case AdNetwork.LEADBOLTAUDIO: 
						break;
					case AdNetwork.HEYZAP: 
						initializeHeyzap();
						break;
					case AdNetwork.REVMOB:
						initializeRevmob();
						break;
					case AdNetwork.ADCOLONY:
						initializeAdColony();
						break;
					default: 
						break;
					}
				}

			}
			initialized = true;
		}
	}
	public void ShowSequence(int sequenceId)
	{
		// Only ids up to Length - 1 are acted on; a larger id does nothing.
		if (adSequences.Length - 1 >= sequenceId) {
						AdSequence adSequence = adSequences [sequenceId];
						// The network is read before Count advances. Example: with three entries
						// and Count 2, entry 2 is shown and Count wraps to 0.
						AdNetwork nextNetwork = adSequence.adSequence [adSequence.Count];
						// With skipFirst set, the first call shows nothing and leaves Count
						// unchanged; every later call, and every call without skipFirst, shows and
						// advances.
						if (!adSequence.skipFirst || !adSequence.isFirst) {
								adSequence.Count = (adSequence.Count + 1) % adSequence.adSequence.Length;

								switch (nextNetwork) {
								case AdNetwork.EMPTY:
										break;
								case AdNetwork.ADMOBINTERSTITIAL:
										ShowAdmobInterstitial ();
										break;
								case AdNetwork.CHARTBOOST:
										ShowChartboostInterstitial ();
										break;
								case AdNetwork.LEADBOLTALERT:
										ShowLeadBoltAlert ();
										break;
								case AdNetwork.LEADBOLTAUDIO:
										ShowLeadBoltAudio ();
										break;
								case AdNetwork.LEADBOLTINTERSTITIAL:
										ShowLeadBoltInterstitial ();
										break;
								case AdNetwork.HEYZAP:
										ShowHeyzapIntersitial ();
										break;
								case AdNetwork.REVMOB:
										ShowRevMobInterstitial();
										break;
								case AdNetwork.ADCOLONY:
										ShowAdColonyInterstitial();
										break;
								default:
										break;
								}
						}
						// Cleared after every call for a valid sequence, so the skip applies only
						// to that sequence's first call.
						adSequence.isFirst = false;
				}
	}

	private void initializeAdmobBanner()
	{
		if (!initAdmobBanner) {
			// Maps the inspector BannerSize choice to the AdMob AdSize of the same name.
			switch (admobBannerSize)
			{
			case BannerSize.Banner: 
				adMob.RequestBanner(admobBannerID, GoogleMobileAds.Api.AdSize.Banner, admobBannerPosition);
				break;
			case BannerSize.IABBanner: 
				adMob.RequestBanner(admobBannerID, GoogleMobileAds.Api.AdSize.IABBanner, admobBannerPosition);
				break;
			case BannerSize.Leaderboard: 
				adMob.RequestBanner(admobBannerID, GoogleMobileAds.Api.AdSize.Leaderboard, admobBannerPosition);
				break;
			case BannerSize.MediumRectangle: 
				adMob.RequestBanner(admobBannerID, GoogleMobileAds.Api.AdSize.MediumRectangle, admobBannerPosition);
				break;
			case BannerSize.SmartBanner: 
				adMob.RequestBanner(admobBannerID, GoogleMobileAds.Api.AdSize.SmartBanner, admobBannerPosition);
				break;
			default: 
				break;
			}
			// Set whichever case matched, so a size outside the listed cases never gets a request
			// on later calls either.
			initAdmobBanner = true;
		}
	}
	
	private void initializeAdmobInterstitial()
	{
		if(!initAdmobInterstitial){
			// Requests one interstitial; ShowAdmobInterstitial calls this first, so a request
			// exists before the wrapper is asked to show.
			adMob.RequestInterstitial(admobInterstitialID);
			initAdmobInterstitial = true;
		}
	}
	
	private void ShowAdmobInterstitial()
	{
		initializeAdmobInterstitial ();
		adMob.ShowInterstitial();
	}

	private void initializeChartboost()
	{
		// Guarded by the SDK's own initialized flag rather than a field here, and caches an
		// interstitial at the default location right after init.
		if(!ChartboostSDK.CBExternal.initialized) {
			ChartboostSDK.CBExternal.init(chartboostID, chartboostSignature);
			ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);
			Debug.Log("Chartboost initialized. key: " + chartboostID);
		}
	}
	
	private void ShowChartboostInterstitial()
	{
		initializeChartboost ();
		ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
		Debug.Log ("Chartboost show interstitial called.");
	}
	
	private void initializeHeyzap()
	{
		if (!initHeyzap) {
			HeyzapAds.start(heyzapID, HeyzapAds.FLAG_NO_OPTIONS);
			initHeyzap = true;
		}
	}
	
	private void ShowHeyzapIntersitial()
	{
		initializeHeyzap ();
		HZInterstitialAd.show("default");
	}
	
	private void initializeRevmob()
	{
		if (!initRevmob) {
			// Keeps the returned session in revmob, which ShowRevMobInterstitial needs; revmobIds
			// must already have been built by initialize.
			revmob = RevMob.Start (revmobIds, productName);
			initRevmob = true;
		}
	}
	
	private void ShowRevMobInterstitial()
	{
		initializeRevmob ();
		revmob.ShowFullscreen ();
	}

	private void ShowLeadBoltAlert()
	{
		// Each LeadBolt show call sets the section and loads again; no one-shot flag applies.
		AdController.initAdWithSectionId(leadboltAlertID, AdController.TYPE_DISPLAY);
		AdController.loadAd ();
	}
	
	private void ShowLeadBoltInterstitial()
	{
		AdController.initAdWithSectionId(leadboltInterstitialID, AdController.TYPE_DISPLAY);
		AdController.loadAd ();
	}
	
	private void ShowLeadBoltAudio()
	{
		// Audio ads use the audio type and their own load call, unlike the two display methods
		// above.
		AdController.initAdWithSectionId(leadboltAudioID, AdController.TYPE_AUDIO);
		AdController.loadAudioAd ();
	}
	
	
	
	public void HideBanner()
	{
		// Does nothing before a banner view exists, since bannerView is checked first.
		if (adMob != null && adMob.bannerView != null) {
			adMob.bannerView.Hide();
		}
	}
	
	public void ShowBanner()
	{
		// Requests the banner on the first call even if admobBanner was off, then shows it once
		// the view exists.
		initializeAdmobBanner();
		if (adMob != null && adMob.bannerView != null) {
			adMob.bannerView.Show();
		}
	}

	public void initializeAdColony()
	{
		// Registers the close callback before Configure is called.
		AdColony.OnVideoFinished = OnAdColonyVideoFinished;
				
		string store = "google";
		// Example: bundleVersion 1.2 gives "version:1.2,store:google"; the store tag is google
		// whichever androidStore is chosen.
		AdColony.Configure("version:" + bundleVersion + ",store:" + store , adColonyAppID, new string[] { adColonyZoneID });
		Debug.Log("AdColony Configured");
	}
	
	private void ShowAdColonyInterstitial()
	{
		// Nothing else is shown when no video is ready, and ShowSequence has already advanced the
		// sequence.
		if(AdColony.IsVideoAvailable(adColonyZoneID))
		{
			Debug.Log("Play AdColony Video");
			AdColony.ShowVideoAd(adColonyZoneID);
		}
		else
		{
			Debug.Log("AdColony: Video Not Available");
		}
	}
	
	private void OnAdColonyVideoFinished(bool ad_was_shown)
	{
		Debug.Log("AdColony: On Video Finished");
		// This callback is triggered when the video is closed.
	}
}
