/*
 * Runs a small cross-promotion for three apps. It asks the Android helper in AdsHandler whether
 * each package is installed, one at a time, and keeps a per-app installed flag in myStatus
 * alongside myList. The cursor is AdsHandler.ShowAdCounter, so its position carries across scene
 * loads, while myStatus starts all false in each new instance. AppInstalledTest slides the ad for
 * the current cursor into view. AdClicked logs an event, slides that ad back down and opens its
 * store page.
 */
using UnityEngine;
using System.Collections;
using System;

public class AdsScript : MonoBehaviour {
	
	/// <summary>
	/// Package names and installed flags sit at the same indexes, so both lists must stay the same
	/// length.
	/// </summary>
	ArrayList myList = new ArrayList();
	ArrayList myStatus = new ArrayList();
	// Use this for initialization
	void Start () {
		
		myList.Add("com.plum.wrist.surgery");
		myList.Add("com.plum.manicure.nailsalons");
		myList.Add("com.plum.lips.spa");
		
		myStatus.Add(false);
		myStatus.Add(false);
		myStatus.Add(false);
		ShowAd("unity");
	}
	
	public void ShowAd(string status)
	{
		
		// An "eclipse" status marks the app at the current cursor (counter minus one) as installed
		// before the cursor advances.
		if (status.Equals("eclipse")) {
			myStatus [AdsHandler.Instance.ShowAdCounter-1] = true;
		}
			
		// Once all three apps are marked, no further checks are sent.
		if (!allAppsInstalled()) {
			// Example: a counter of 0 becomes 1 and the first package is checked. A counter of 3
			// wraps to 0 and then becomes 1, so the cursor cycles 1, 2, 3, 1.
			if (AdsHandler.Instance.ShowAdCounter == 3) {
				AdsHandler.Instance.ShowAdCounter = 0;
			}
				
			AdsHandler.Instance.ShowAdCounter++;
				
			// When the counter moves only through this method it stays between 1 and 3, so with
			// three packages this test always passes.
			if (AdsHandler.Instance.ShowAdCounter <= myList.Count) {
				AdsHandler.Instance.CheckInstalledApp (myList [AdsHandler.Instance.ShowAdCounter - 1].ToString ());
			}
		}
	}
	
	public bool allAppsInstalled()
	{
		// An empty status list counts as all installed.
		bool flag = true;
		for(int i=0;i<myStatus.Count;i++)
		{
			if(!(bool)myStatus[i])
			{
				flag = false;
				break;
			}
		}
		
		return flag;
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	void AdClicked(int pNum)
	{
		// Values other than 1 to 3 do nothing.
		switch(pNum)
		{
		case 1:
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Wrist Surgary");
			iTween.MoveTo(GameObject.Find("AdFirst"),iTween.Hash("position",new Vector3(0f,-22f,0f),"easeType",iTween.EaseType.easeOutQuad,"time",1f)); 
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.plum.wrist.surgery");
		break;
		case 2:
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Manicure Salon");
			iTween.MoveTo(GameObject.Find("AdSecond"),iTween.Hash("position",new Vector3(0f,-22f,0f),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.plum.manicure.nailsalons");
		break;
		case 3:
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Lips Spa");
			iTween.MoveTo(GameObject.Find("AdThird"),iTween.Hash("position",new Vector3(0f,-22f,0f),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.plum.lips.spa");
		break;
		}
	}
	
	public void AppInstalledTest(string pStatus)
	{
		// The ad is chosen by the current cursor, not by the argument. Each ad object has its own
		// target y.
		switch(AdsHandler.Instance.ShowAdCounter)
		{
		case 1:
			iTween.MoveTo(GameObject.Find("AdFirst"),iTween.Hash("position",new Vector3(0f,-2.769595f,0f),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			break;
		case 2:
			iTween.MoveTo(GameObject.Find("AdSecond"),iTween.Hash("position",new Vector3(0f,-2.957542f,0f),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			break;
		case 3:
			iTween.MoveTo(GameObject.Find("AdThird"),iTween.Hash("position",new Vector3(0f,-2.868043f,0f),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			break;
		}	
	}
	
}
