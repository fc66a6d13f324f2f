/*
 * Flickers this object's tk2dSprite by switching alpha between 0 and 1 every 0.02 seconds. The
 * coroutine restarts itself at the end of each cycle, so it runs until the object is disabled or
 * destroyed.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour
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
				yield return new WaitForSeconds (0.02f);
		gameObject.GetComponent<tk2dSprite>().color  =new Color(1,1,1,1f);
				yield return new WaitForSeconds (0.02f);
		StartCoroutine(blinkEffect());
		}
}
