/// <summary>
/// The full-screen ad networks an AdSequence can list. EMPTY is a slot that shows nothing.
/// </summary>
public enum AdNetwork {
	EMPTY,
	ADMOBINTERSTITIAL,
	CHARTBOOST,
	LEADBOLTALERT,
	LEADBOLTINTERSTITIAL,
	LEADBOLTAUDIO,
	HEYZAP,
	REVMOB,
	ADCOLONY
}
