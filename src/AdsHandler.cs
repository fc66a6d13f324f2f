/*
 * A lazily created singleton, not a MonoBehaviour, that holds the ad configuration and rotation
 * flags written by AdsController. It wraps calls to the Heyzap, Chartboost, AdMob and Leadbolt
 * SDKs, an Android Java helper and analytics. InitializeAds starts the networks. The show methods
 * expect it, or the matching Initialize method, to have run first, because the AdMob banner and
 * interstitial objects stay null until they are created. The instance lives for the whole process,
 * so its flags and counter persist across scene loads.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds; 
using GoogleMobileAds.Api;
using UnityEngine.SocialPlatforms;

public class AdsHandler 
{	
	/// <summary>
	/// Created on the first access to Instance. The constructor is private, so this is the only
	/// instance.
	/// </summary>
	private static AdsHandler instance;
	/// <summary>
	/// Used by AdsScript as a 1-based cursor into its list of promoted apps; 0 means no check has
	/// been made yet.
	/// </summary>
	public int ShowAdCounter = 0;
	
	public bool FirstTimeFlag = false;
	
	//Platform variables
	public string lcHeyzapAndAdmobScene;
	public string lcCbAndLBIntstlScene;
	public string lcLeadboltAlertScene;
	//IPhone ads id's
	public string lcIPAdmobBanner;
	public string lcIPAdmobIntstl;
	public string lcIPCbAppId;
	public string lcIPCbSigId;
	public string lcIPLbAlert;
	public string lcIPLbAudio;
	public string lcIPLbIntstl;
	public string lcIPFlurry;
	//GooglePlay ads id's
	public string lcGPAdmobBanner;
	public string lcGPAdmobIntstl;
	public string lcGPCbAppId;
	public string lcGPCbAppSig;
	public string lcGPLbAlert;
	public string lcGPLbAudio;
	public string lcGPLbIntstl;
	public string lcGPFlurry;

	public string lcHeyzapPubId;
	public GoogleAnalyticsV3 lcGoogleAnalytics;

	//composed ads orders
	public bool FirstSceneAdsShuffle = false;
	public bool FirstSceneAdsFlag = false;
	public bool LastSceneAdsShuffle = false;
	public bool LastSceneAdsFlag = false;
	public bool AdmobAdsFlag = true;
	public bool HeyzapAdsFlag = false;
	private BannerView banner;
	public InterstitialAd interstitial;
	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj,obj;
	
	private AdsHandler()
	{
	}
	
	public static AdsHandler Instance
	{
		get {

			if (instance == null)
				instance = new AdsHandler();

			return instance;

		}
	}
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	public void InitializeAds()
	{
		if(!lcHeyzapPubId.Equals(null))
		{
			InitialzieHeyzap();
		}		
		InitializeChartboost();		
		if(!lcGPAdmobBanner.Equals(null)) 
		{
			InitializeAdmobBanner();
		}
		if(!lcGPAdmobIntstl.Equals(null)) 
		{
			InitializeAdmobInterstitial();
		}
		loadAndroidNative();
	}
	//****************************Heyzap********************
	void InitialzieHeyzap()
	{
		HeyzapAds.start(lcHeyzapPubId, HeyzapAds.FLAG_NO_OPTIONS);	
	}
	
	public void ShowHeyzApp()
	{
		HZInterstitialAd.show("default");
	}
	//****************************Chartboost********************
	void InitializeChartboost()
	{     
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	public void ShowChartboost()
	{      
		Chartboost.showInterstitial(CBLocation.Default);
	}
	//****************************Admob********************
	public void InitializeAdmobBanner()
	{
		// Show is called right after the load request, without waiting for the request to finish.
		banner = new BannerView(lcGPAdmobBanner, AdSize.Banner, AdPosition.Top);
		banner.LoadAd(createAdRequest());
		banner.Show();
	}
	
	public void InitializeAdmobInterstitial()
	{
		// Each call replaces the previous interstitial object with a new one and a new request.
		interstitial = new InterstitialAd(lcGPAdmobIntstl);
		interstitial.LoadAd(createAdRequest());
	}
	
	public void ShowAdmobInterstitial()
	{
		// If the ad has not finished loading, the call does nothing and does not retry.
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
	
	private AdRequest createAdRequest() 
	{
		// Builds a request with no extra options.
		return new AdRequest.Builder()
			.Build();
	}
	
	public void VisibleAdmob()
	{
		banner.Show();
	}
	
	public void HideAdmob()
	{
		banner.Hide();
	}
	
	//****************************Flurry********************
	void InitializeFlurry()
	{
		
	}
	//****************************Leadbolt********************
	public void ShowLeadboltAlert()
	{
		// The alert and the interstitial both use the display type and differ only in section id.
		// Each call re-initializes before loading, and only the Google Play ids are passed.
		AdController.initAdWithSectionId(lcGPLbAlert,AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	
	public void ShowLeadboltAudio()
	{
		AdController.initAdWithSectionId(lcGPLbAudio,AdController.TYPE_AUDIO);
		AdController.loadAudioAd();
	}
	
	public void ShowLeadboltInterstitial()
	{
		AdController.initAdWithSectionId(lcGPLbIntstl,AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	//*******************************************
	//          Eclipse App Integrate
	//********************************************
	public void CheckInstalledApp(string AppPackage)
	{
		// Reloads the Java class and object before every call, so this does not depend on
		// InitializeAds having run.
		loadAndroidNative();
		
		obj.Call("CheckInstalledApp",AppPackage);
	}
	
	public void loadAndroidNative()
	{
		Debug.Log("LOAD ECLIPSE JAR FILE");
		adTest = new AndroidJavaClass("com.plum.androidlib.AdsClass");
        // The static instance method is called first and its result kept in _adTestObj. The static
        // _instance field is read afterwards, and that object is the one the installed-app check
        // is sent to.
        _adTestObj = adTest.CallStatic<AndroidJavaObject> ("instance");
		obj = adTest.GetStatic<AndroidJavaObject>("_instance");
		
	}
	//*******************************************
	//          Google analytics Integrate
	//*******************************************
	public void StartGoogleAnalyticSession()
	{
		// Needs the analytics reference, which AdsController passes only on its first start.
		lcGoogleAnalytics.StartSession();
	}
	
	public void EndGoogleAnalyticSession()
	{
		lcGoogleAnalytics.StopSession();
	}
	
	public void LogScreenGoogleAnalytic(string screenName)
	{
		GSSdk.Instance.LogScreen (screenName);
	}
	
	public void LogEventGoogleAnalytic(string eventName)
	{
		GSSdk.Instance.LogScreen (eventName);
	}
	public void LoadPlumMoreFun()
	{
		// Opens an external store page through the platform's URL handler; LoadZalvozoMoreFun does
		// the same for a second page.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
	}
	
	public void LoadZalvozoMoreFun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games+Lab");
	}
}
