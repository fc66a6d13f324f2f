/*
 * Rocks the object about z. It starts 5 degrees off level, then iTween ping-pongs the rotation to
 * -5 degrees at 45 degrees per second with no end.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {

		void Start () {
				gameObject.transform.Rotate (new Vector3 (0, 0, 5));
				iTween.RotateTo (gameObject, iTween.Hash ("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear));
		}
	 
		void Update () {

		}
}
