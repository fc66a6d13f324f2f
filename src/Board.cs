/*
 * Drives a level screen. On start it slides Bgstory to the origin and hides the well-done banner
 * and the forward button, then each frame waits for GameManager's counter1 to reach 10 before
 * revealing them. forward1 and bakward play the click sound and load scenes 5 and 4, and Android's
 * back key also loads scene 5. bgafter and bgafter1 chain background moves through iTween's
 * oncomplete callbacks.
 */
using UnityEngine;

public class Board : MonoBehaviour
{

		private GameObject forward;
		private GameObject welldone;

		void Start ()
		{
				// Both objects are found before they are deactivated, because GameObject.Find does
				// not return inactive objects.
				welldone = GameObject.Find ("Welldone");
				forward = GameObject.Find ("Forward");
				iTween.MoveTo (GameObject.Find ("Bgstory"), iTween.Hash ("x", 0, "y", 0, "time", 1.0f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "", "oncompletetarget", this.gameObject));
				forward.SetActive (false);
				welldone.SetActive (false);
		}

		void Update ()
		{
				// GetKey is true on every frame the key is held.
				if (Application.platform == RuntimePlatform.Android && Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel (5);
				}

				if (GameManager.Instance.counter1 == 10) {
						welldone.SetActive (true);
						iTween.PunchScale (welldone, iTween.Hash ("x", 1, "y", 1));
						forward.SetActive (true);
						// Resetting the counter makes the reveal fire once when it reaches 10,
						// rather than restarting the punch on every frame.
						GameManager.Instance.counter1 = 0;
				}
		}

		void forward1 ()
		{
				GameObject.Find ("BtnPress").audio.Play ();
				Application.LoadLevel (5);
		}

		void bakward ()
		{
				GameObject.Find ("BtnPress").audio.Play ();
				Application.LoadLevel (4);
		}

		void bgafter ()
		{
				// Moves the background to the origin, then calls bgafter1, which moves it to x 10
				// and names the next callback.
				iTween.MoveTo (GameObject.Find ("Bgstory"), iTween.Hash ("x", 0, "y", 0, "time", 1.0f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "bgafter1", "oncompletetarget", this.gameObject));
		}

		void bgafter1 ()
		{
				iTween.MoveTo (GameObject.Find ("Bgstory"), iTween.Hash ("x", 10, "y", 0, "time", 1.0f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "bgafter2", "oncompletetarget", this.gameObject));
		}
}
