/*
 * Moves the object to (finalx, finaly) over time seconds, then returns it to (initialx, initialy)
 * over the same time, then removes this component. The coroutine waits exactly the tween duration
 * between steps, so each move finishes before the next begins. With the defaults, both moves take
 * 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class CloudEffect : MonoBehaviour {
		public float initialx = 0.1683205f, initialy = -5.829978f, finalx = 0.1683205f, finaly = -0.41f, time = 1.5f;

		void Start () {
				moveLeft ();
		}
	 
		void moveLeft ()
		{
				StartCoroutine (reposition());
				iTween.MoveTo (gameObject, iTween.Hash ("x", finalx, "y", finaly, "time", time, "easeType", iTween.EaseType.linear));
		}

		IEnumerator reposition ()
		{
				Debug.Log ("reposition");

				yield return new WaitForSeconds (time);
				Debug.Log ("reposition22");
				iTween.MoveTo (gameObject, iTween.Hash ("x", initialx, "y", initialy, "time", time, "easeType", iTween.EaseType.linear));
		
				yield return new WaitForSeconds (time);
				Destroy (gameObject.GetComponent<CloudEffect> ());

		
		}
	 
		void Update () {
	
		}
}
