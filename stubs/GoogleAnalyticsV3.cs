// Stand-in for the Google Analytics v3 plug-in (plain, not its code): there is no analytics
// server, so each hit is printed.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public string androidTrackingCode;
	public string IOSTrackingCode;
	public string otherTrackingCode;
	public string productName;
	public string bundleIdentifier;
	public string bundleVersion;

	public void StartSession() { Host.Print("Analytics: start session " + androidTrackingCode); }
	public void StopSession() { Host.Print("Analytics: stop session " + androidTrackingCode); }

	public void LogScreen(string title) { Host.Print("Analytics: screen " + title); }

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Host.Print("Analytics: event " + eventCategory + " " + eventAction + " " + eventLabel + " " + value);
	}
}
