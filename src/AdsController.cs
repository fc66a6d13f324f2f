/*
 * Copies the ad ids and scene names set in the inspector into the AdsHandler singleton each time
 * this component starts. It initializes the ad networks only on the first start in the process,
 * then shows ads according to which scene just loaded. Two of the scenes drive three-step
 * rotations kept as boolean pairs in AdsHandler, so each sequence continues across scene loads.
 * The static methods let other code trigger the same rotations or single networks directly. The
 * rotation methods share flags with Start, so manual and scene-driven calls advance one common
 * cycle.
 */
using UnityEngine;

public class AdsController : MonoBehaviour {

	public GoogleAnalyticsV3 GoogleAnalytics;
	/// <summary>
	/// Inspector fields. Start copies each one into the matching lc-prefixed field of AdsHandler on
	/// every start, so the values of the most recently started controller are the ones in use.
	/// </summary>
	public string HeyzapAndAdmobScene = string.Empty,
	CbAndLBIntstlScene = string.Empty,
	LeadboltAlertScene = string.Empty,
	IPAdmobBanner = string.Empty,
	IPAdmobIntstl = string.Empty,
	IPCbAppId = "Assets/Chartboost/Resources/ChartboostSetting",
	IPCbSigId = "Assets/Chartboost/Resources/ChartboostSetting",
	IPLbAlert = string.Empty,
	IPLbAudio = string.Empty,
	IPLbIntstl = string.Empty,
	IPFlurry = string.Empty,
	GPAdmobBanner = string.Empty,
	GPAdmobIntstl = string.Empty,
	GPCbAppId = "Assets/Chartboost/Resources/ChartboostSetting",
	GPCbAppSig = "Assets/Chartboost/Resources/ChartboostSetting",
	GPLbAlert = string.Empty,
	GPLbAudio = string.Empty,
	GPLbIntstl = string.Empty,
	GPFlurry = string.Empty,
	HeyzapPubId = "YOUR_HEYZAP_PUBLISHER_ID";
	
	void Start () {

		// Only the three scene names are checked, and an empty one only logs an error. Execution
		// continues, and the matching branch below then compares the loaded scene against an empty
		// name.
		if (CbAndLBIntstlScene == string.Empty || HeyzapAndAdmobScene == string.Empty || LeadboltAlertScene == string.Empty)
		{
			Debug.LogError("Please add scene names in ads object inspecter view ******");
		}

		AdsHandler.Instance.lcHeyzapAndAdmobScene = HeyzapAndAdmobScene;
		AdsHandler.Instance.lcCbAndLBIntstlScene  = CbAndLBIntstlScene;
		AdsHandler.Instance.lcLeadboltAlertScene  = LeadboltAlertScene;
		AdsHandler.Instance.lcIPAdmobBanner       = IPAdmobBanner;
		AdsHandler.Instance.lcIPAdmobIntstl       = IPAdmobIntstl;
		AdsHandler.Instance.lcIPCbAppId           = IPCbAppId;
		AdsHandler.Instance.lcIPCbSigId           = IPCbSigId;
		AdsHandler.Instance.lcIPLbAlert           = IPLbAlert;
		AdsHandler.Instance.lcIPLbAudio           = IPLbAudio;
		AdsHandler.Instance.lcIPLbIntstl          = IPLbIntstl;
		AdsHandler.Instance.lcIPFlurry            = IPFlurry;
        AdsHandler.Instance.lcGPAdmobBanner       = GPAdmobBanner;
		AdsHandler.Instance.lcGPAdmobIntstl       = GPAdmobIntstl;
		AdsHandler.Instance.lcGPCbAppId           = GPCbAppId;
		AdsHandler.Instance.lcGPCbAppSig          = GPCbAppSig;
		AdsHandler.Instance.lcGPLbAlert           = GPLbAlert;
		AdsHandler.Instance.lcGPLbAudio           = GPLbAudio;
		AdsHandler.Instance.lcGPLbIntstl          = GPLbIntstl;
		AdsHandler.Instance.lcGPFlurry            = GPFlurry;		
	    AdsHandler.Instance.lcHeyzapPubId         = HeyzapPubId;

		// FirstTimeFlag lives in the singleton, which outlives scene loads, so InitializeAds runs
		// once per process. The analytics reference is handed over only here, so GoogleAnalytics
		// values set on controllers that start later are not passed on.
		if(!AdsHandler.Instance.FirstTimeFlag)
		{			
			AdsHandler.Instance.lcGoogleAnalytics     = GoogleAnalytics;			
			AdsHandler.Instance.InitializeAds();		
			AdsHandler.Instance.FirstTimeFlag = true;
		}
		
		//****************************First Show*************************
		if(Application.loadedLevelName == CbAndLBIntstlScene)
		{
			// Both flags start false, giving a three-visit cycle. Visit 1 only sets
			// FirstSceneAdsFlag. Visit 2 shows the Leadbolt interstitial and sets the shuffle
			// flag. Visit 3 shows Chartboost and clears both flags, so visit 4 behaves like visit
			// 1.
			if(AdsHandler.Instance.FirstSceneAdsFlag)
			{
				if(!AdsHandler.Instance.FirstSceneAdsShuffle)
				{
					AdsHandler.Instance.ShowLeadboltInterstitial();
					AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
				}
				else
				{
					AdsHandler.Instance.ShowChartboost();
					AdsHandler.Instance.FirstSceneAdsFlag    = !AdsHandler.Instance.FirstSceneAdsFlag;
					AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
				}
			}
			else 
			{
				AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
			}
		}
		//****************************Last Show*************************
		else if(Application.loadedLevelName == HeyzapAndAdmobScene)
		{
			// Same three-step cycle for this scene: no ad, then Heyzap, then the AdMob
			// interstitial.
			if(AdsHandler.Instance.LastSceneAdsFlag)
			{
				if(!AdsHandler.Instance.LastSceneAdsShuffle)
				{
					// A fresh AdMob interstitial is loaded one step ahead so it has time to arrive
					// before the next step calls ShowAdmobInterstitial, which shows nothing unless
					// the ad has loaded.
					AdsHandler.Instance.InitializeAdmobInterstitial();
					AdsHandler.Instance.ShowHeyzApp();
					AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
				}
				else
				{
					AdsHandler.Instance.ShowAdmobInterstitial();
					AdsHandler.Instance.LastSceneAdsFlag    = !AdsHandler.Instance.LastSceneAdsFlag;
					AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
				}
			}
			else
			{
				AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
			}
		}
		
		else if(Application.loadedLevelName == LeadboltAlertScene)
		{
			// Shown on every load of this scene, with no rotation.
			AdsHandler.Instance.ShowLeadboltAlert();
		}	
	}

	//******************************************************************************************//
	//                                    Manual Ad Show                                        //
	//******************************************************************************************//
	public static void showChartboostAndLeadboltManually()
	{
		// Shares FirstSceneAdsFlag and FirstSceneAdsShuffle with Start, so each call advances the
		// same cycle (no ad, Leadbolt, Chartboost) as entering that scene.
		if(AdsHandler.Instance.FirstSceneAdsFlag)
		{
			if(!AdsHandler.Instance.FirstSceneAdsShuffle)
			{
				AdsHandler.Instance.ShowLeadboltInterstitial();
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}
			else
			{
				AdsHandler.Instance.ShowChartboost();
				AdsHandler.Instance.FirstSceneAdsFlag    = !AdsHandler.Instance.FirstSceneAdsFlag;
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}
		}
		else 
		{
			AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
		}
	}
	
	public static void ShowHeyzapManually()
	{
		// HeyzapAdsFlag starts false, so calls alternate: the first only sets the flag, the second
		// shows Heyzap and clears it, the third only sets it again.
		if(AdsHandler.Instance.HeyzapAdsFlag)
		{
			Debug.Log("SHOW HEYZAP ********");
			AdsHandler.Instance.ShowHeyzApp();
			// Queues an AdMob interstitial so that a later ShowAdmobInterstitial call has one
			// ready.
			AdsHandler.Instance.InitializeAdmobInterstitial();
			AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
		}
		else
		{
			AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
			
		}
	}
	
	public static void ShowAdmobConditionaly()
	{
		// AdmobAdsFlag starts true, so calls alternate between showing the current interstitial
		// (only if it has loaded) and creating and loading a new one. Call 1 shows, call 2 loads,
		// call 3 shows.
		if(AdsHandler.Instance.AdmobAdsFlag)
		{
			Debug.Log("SHOW ADMOB INTERSTITIAL ********");
			AdsHandler.Instance.ShowAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = !AdsHandler.Instance.AdmobAdsFlag;
		}
		else
		{
			AdsHandler.Instance.InitializeAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = !AdsHandler.Instance.AdmobAdsFlag;
		}
	}
	
	public static void ShowAdmobContinously()
	{
		Debug.Log("SHOW ADMOB INTERSTITIAL ********");
		// Shows on every call. Nothing is reloaded here, so repeated calls reuse the same
		// interstitial object until InitializeAdmobInterstitial replaces it.
		AdsHandler.Instance.ShowAdmobInterstitial();
	}
	
	public static void ShowChartboostManually()
	{
		Debug.Log("SHOW CHARTBOOST INTERSTITIAL ********");
		AdsHandler.Instance.ShowChartboost();
	}
	
	public static void showAdmobAndHeyzapManually()
	{
		// Shares LastSceneAdsFlag and LastSceneAdsShuffle with Start's branch for that scene,
		// advancing the same cycle (no ad, Heyzap, AdMob).
		if(AdsHandler.Instance.LastSceneAdsFlag)
		{
			if(!AdsHandler.Instance.LastSceneAdsShuffle)
			{
				AdsHandler.Instance.InitializeAdmobInterstitial();
				AdsHandler.Instance.ShowHeyzApp();
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}
			else
			{
				AdsHandler.Instance.ShowAdmobInterstitial();
				AdsHandler.Instance.LastSceneAdsFlag    = !AdsHandler.Instance.LastSceneAdsFlag;
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}
		}
		else
		{
			AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
		}
	}
	
	public static void showLeadboltAlertManually()
	{
		Debug.Log("SHOW LEADBOLT ALERT ********");
		// Unconditional. The Leadbolt section is re-initialized inside AdsHandler before every
		// load.
		AdsHandler.Instance.ShowLeadboltAlert();
	}
	
	public static void showLeadboltAudioManually()
	{
		Debug.Log("SHOW LEADBOLT AUDIO ********");
		AdsHandler.Instance.ShowLeadboltAudio();
	}
	
	public static void showLeadboltInterstitialManually()
	{
		Debug.Log("SHOW LEADBOLT INTERSTITIAL ********");
		AdsHandler.Instance.ShowLeadboltInterstitial();
	}
}
