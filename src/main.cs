using UnityEngine;
using GoogleMobileAds; 
using GoogleMobileAds.Api;

/// <summary>
/// Scene component whose Unity lifecycle methods do no work.
/// </summary>
public class main : MonoBehaviour {

	private string FLURRY_API = "YOUR_FLURRY_API_KEY";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDestroy () {
		
	}
	
}
