using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the sprite hidden most of the time and shows it briefly: 2 s at alpha 0, then 0.05 s at
/// alpha 1.
/// </summary>
public class Blinkeye : MonoBehaviour
{
		float time;

		// Use this for initialization
		void Start ()		{
				StartCoroutine (blinkEffect());
		}
	
		// Update is called once per frame
		void Update ()		{
	 
		}
	IEnumerator blinkEffect(){
		gameObject.GetComponent<tk2dSprite>().color  =new Color(1,1,1,0f);

				yield return new WaitForSeconds (2);
		gameObject.GetComponent<tk2dSprite>().color  =new Color(1,1,1,1f);

				yield return new WaitForSeconds (0.05f);
		// Starts a fresh coroutine for each cycle instead of looping. The cycle stops when the
		// object is disabled or destroyed.
		StartCoroutine(blinkEffect());
		}
}
