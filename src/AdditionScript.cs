/*
 * Runs a two-tool scene in which the player drags an injection and a hammer onto fixed target
 * zones, then plays a chain of tweens and sprite animations that ends by loading scene 6. Each
 * frame, Update tests both tools against small rectangles. On the first hit it removes the tool's
 * Drag component, snaps the tool to the zone centre with iTween and sets a flag so the snap runs
 * only once. From there, iTween oncomplete callbacks and tk2dSpriteAnimator AnimationCompleted
 * delegates pass control from method to method in a fixed order: injection snap, injection
 * animation, move away, reverse animation, then the level load. The hammer path runs on its own
 * and slides both tools off to the right after its animation.
 */
using UnityEngine;

public class AdditionScript : MonoBehaviour {
		bool ishammer;
		bool isinjection;
		void Start () {
				Utils.ZoomInOutModifier (GameObject.Find ("indicator_hammer"), 0.7f, 1.1f, 1.1f, 1.1f);
				// Swaps the background sprite to gameplay4 when GameManager.Instance.isgril is
				// set; otherwise the sprite placed in the scene is kept.
				if (GameManager.Instance.isgril) {
						GameObject.Find ("bg").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("bg").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("gameplay4"));
				}
		}
	 
		void Update () {
				// Injection zone: x in [-2.34491, -1.84491] and y in (-0.29767, 0.30233). That is
				// a box 0.5 wide and 0.6 tall, centred on the snap point passed to MoveTo below.
				// The test must pass while the tool is still being dragged, because Drag.OnMouseUp
				// moves the tool back to its starting point on release.
				if (GameObject.Find ("injection").transform.position.x >= -2.34491) {
						if (GameObject.Find ("injection").transform.position.x <= -1.84491) {
								if (GameObject.Find ("injection").transform.position.y > -0.297670263) {
										if (GameObject.Find ("injection").transform.position.y < 0.302329737) {
												if (isinjection == false) {
														// Destroying Drag stops OnMouseDrag from fighting
														// the tween. The flag stops the snap from starting
														// again on later frames while the tool stays inside
														// the box.
														Destroy (GameObject.Find ("injection").GetComponent<Drag> ());
														iTween.MoveTo (GameObject.Find ("injection"), iTween.Hash ("x", -2.09491, "y", 2.329737e-3, "time", 0.1f, "easeType", iTween.EaseType.linear, "oncomplete", "oninjection", "oncompletetarget", gameObject));
														isinjection = true;
												}
										}
								}
						}
				}
				// Hammer zone: x in [-1.0430586, -0.5430586] and y in (-0.8843505, -0.2843505),
				// centred on the snap target (-0.7930586, -0.5843505).
				if (GameObject.Find ("hammer").transform.position.x >= -1.0430586) {
						if (GameObject.Find ("hammer").transform.position.x <= -0.5430586) {
								if (GameObject.Find ("hammer").transform.position.y > -0.8843505) {
										if (GameObject.Find ("hammer").transform.position.y < -0.2843505) {
												if (ishammer == false) {
														Destroy (GameObject.Find ("hammer").GetComponent<Drag> ());
														iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", -0.7930586, "y", -0.5843505, "time", 0.1f, "easeType", iTween.EaseType.linear, "oncomplete", "onhammer", "oncompletetarget", gameObject));
														ishammer = true;
												}
										}
								}
						}
				}
		}

		void onhammer ()
		{
				GameObject.Find ("sound_ouch").audio.Play ();
				GameObject.Find ("hammer").GetComponent<tk2dSpriteAnimator> ().Play ();
				// Assigning with = replaces any handler already set on AnimationCompleted rather
				// than adding another.
				GameObject.Find ("hammer").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = onhammercomp;

		}

		void onhammercomp (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
		{
				iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 5.427413, "time", 0.1f));
				// Moves both tools off toward positive x, so the hammer's completion also clears
				// the injection from its zone.
				iTween.MoveTo (GameObject.Find ("injection"), iTween.Hash ("x", 2.773252, "time", 0.1f, "easeType", iTween.EaseType.linear));
		}

		void oninjection ()
		{
				GameObject.Find ("sound_ouch").audio.Play ();
				GameObject.Find ("injection").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("injection").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = oninjectioncomp;
				// Sets the hammer hint to alpha 0 once the injection has landed.
				GameObject.Find ("indicator_hammer").transform.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				
		}
		void oninjectioncomp (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
		{
				// The oncomplete here continues the chain into oninjectioncomplete after the 0.5
				// second move.
				iTween.MoveTo (GameObject.Find ("injection"), iTween.Hash ("x", 2.056294, "y", -1.208476, "time", 0.5f, "oncomplete", "oninjectioncomplete", "oncompletetarget", gameObject));
		}
		void oninjectioncomplete ()
		{
				GameObject.Find ("injection").transform.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("slide").transform.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("reverse_injection").transform.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("reverse_injection").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("reverse_injection").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = oninjectionreversecomp;
				// Grows the blood object to scale (1, 1) over 2 seconds while the reverse
				// animation plays.
				iTween.ScaleTo (GameObject.Find ("blood"), iTween.Hash ("x", 1, "y", 1, "time", 2f));
				
		}
		void oninjectionreversecomp (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
		{
				// Loads the scene at build index 6, which ends the sequence.
				Application.LoadLevel(6);

		}
}
