using UnityEngine;
using System;
using System.Runtime.InteropServices;

public class LeadboltController : MonoBehaviour
{
	#if UNITY_IPHONE

	[DllImport("__Internal")]
	private static extern void _adCreateAdWithSectionId( string sectId );

	[DllImport("__Internal")]
	private static extern void _adSetLocationControl( string newMode );	

	[DllImport("__Internal")]
	private static extern void _adSetLandscapeMode( string newMode );	

	[DllImport("__Internal")]
	private static extern void _adSetAdditionalDockingMargin( int margin );	

	[DllImport("__Internal")]
	private static extern void _adLoadAd();

	[DllImport("__Internal")]
	private static extern void _adLoadAudioAd();
	
	[DllImport("__Internal")]
	private static extern void _adLoadAudioTrack(int interval);
	
	[DllImport("__Internal")]
	private static extern void _adLoadStartAd(string reEngageId, string audioId);

	[DllImport("__Internal")]
	private static extern void _adDestroyAd();

	[DllImport("__Internal")]
	private static extern void _adLoadReEngagement();

	[DllImport("__Internal")]
	private static extern void _adReEngagementLoaded();

	[DllImport("__Internal")]
	private static extern void _adLoadAdToCache();

	[DllImport("__Internal")]
	private static extern void _adLoadAudioAdToCache();

	[DllImport("__Internal")]
	private static extern void _adShakeMotionStarted();

	[DllImport("__Internal")]
	private static extern void _adShakeMotionEnded();
	#endif

	public static event Action onAdClickedEvent;
	public static event Action onAdHiddenEvent;
	public static event Action onAdCachedEvent;
	public static event Action onAdClosedEvent;
	public static event Action onAdLoadedEvent;

	private static bool interstitialStopped = false;
	private static bool interstitialShowed = false;
	private static int interstitialFailedCounter = 0;

	public static void createAdWithSectionId(string sectId)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adCreateAdWithSectionId(sectId);
			#endif
		}
	}

	public static void setLocationControl(string mode)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adSetLocationControl(mode);
			#endif
		}
	}

	public static void setLandscapeMode(string mode)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adSetLandscapeMode(mode);
			#endif
		}
	}

	public static void setAdditionalDockingMargin(int margin)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adSetAdditionalDockingMargin(margin);
			#endif
		}
	}

	public static void loadAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer && !interstitialShowed && !interstitialStopped) {
			#if UNITY_IPHONE
		_adLoadAd();
			#endif
		}
	}

	public static void loadAudioAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adLoadAudioAd();
			#endif
		}
	}

	public static void loadAudioTrack(int interval)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adLoadAudioTrack(interval);
			#endif
		}
	}

	public static void loadStartAd(string reEngageId, string audioId)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adLoadStartAd(reEngageId, audioId);
			#endif
		}
	}

	public static void destroyAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adDestroyAd();
			#endif
		}
	}

	public static void loadReEngagement()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adLoadReEngagement();
			#endif
		}
	}

	public static void reEngagementLoaded()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adReEngagementLoaded();
			#endif
		}
	}

	public static void loadAdToCache()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adLoadAdToCache();
			#endif
		}
	}

	public static void loadAudioAdToCache()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adLoadAudioAdToCache();
			#endif
		}
	}

	public static void shakeMotionStarted()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adShakeMotionStarted();
			#endif
		}
	}
	
	public static void shakeMotionEnded()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			#if UNITY_IPHONE
		_adShakeMotionEnded();
			#endif
		}
	}

	void Awake()
	{

	}

	public void onAdClosed(string message)
	{
		loadAdToCache();
		if (onAdClosedEvent != null)
			onAdClosedEvent ();
	}
	
	public void onAdFailed(string message)
	{
		if (interstitialFailedCounter++ < 3)
			loadAdToCache();
		else
			interstitialStopped = true;
		if (onAdClosedEvent != null)
			onAdClosedEvent ();
	}
	
	public void onAdLoaded(string message)
	{
		if (onAdLoadedEvent != null)
			onAdLoadedEvent ();
	}
	
	public void onAdClicked(string message)
	{
		if (onAdClickedEvent != null)
			onAdClickedEvent ();
	}
	
	public void onAdHidden(string message)
	{
		if (onAdHiddenEvent != null)
			onAdHiddenEvent ();
	}
	
	public void onAdCached(string message)
	{
		if (onAdCachedEvent != null)
			onAdCachedEvent ();
	}
}
