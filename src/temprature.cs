/*
 * Runs a two-step exam scene. First the stethoscope must come near the character, which plays a
 * heartbeat until a per-frame timer runs out and then adds a Drag component to the thermometer.
 * Then the thermometer must reach the mouth, which slides the DepthMask and, on completion, marks
 * the reading done. Progress lives in flags on the GameManager singleton, set here from proximity
 * checks in Update and cleared when handled. Once both done flags are set, Update shows the
 * welldone banner and the forward object and clears the flags so this happens once.
 */
using UnityEngine;

public class temprature : MonoBehaviour {
	private float timesethoscope = 0;
	private GameObject forward;
	private GameObject welldone;
	/// <summary>
	/// These latch so each proximity check sets its GameManager flag only on the first frame the
	/// tool is in range.
	/// </summary>
	private bool donesethoscope = true, donethermameter = true;
	// Use this for initialization
	void Start () {
		welldone = GameObject.Find("Welldone");
		// Welldone and Forward are found before being hidden because GameObject.Find does not
		// return inactive objects. The cached references are reactivated later.
		welldone.SetActive(false);
		
		Utils.ZoomInOutModifier(GameObject.Find("Stethoscope4"), 1, 1.1f, 1.1f, 1);

		GameObject.Find("thermameter4").GetComponent<BoxCollider>().size = new Vector2(1.1f, 1.1f);
		
		if(GameManager.Instance.isgril){
			GameObject.Find("eye").transform.position = new Vector2(0.3745943f, 0.9813134f);
			GameObject.Find("Mouth").transform.position = new Vector2(0.4893399f, 0.1037972f);
			
			GameObject.Find("Mouth").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mouth").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mouth1_04"));
			GameObject.Find("Character").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Character").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girl"));
			GameObject.Find("eye").GetComponent<tk2dSpriteAnimator>().Play("Anim_eyegirl");
		}
		forward = GameObject.Find("Forward");
		forward.SetActive(false);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKey(KeyCode.Escape)){
				Application.LoadLevel(6);
			}
		}
		
		// The stethoscope counts as placed when its centre is strictly within 1 unit of the
		// character's on both axes. For example, a character at (0,0) accepts (0.5,-0.9) but not
		// (1,0).
		if(GameObject.Find("Stethoscope4").transform.position.y > GameObject.Find("Character").transform.position.y - 1f){
			if(GameObject.Find("Stethoscope4").transform.position.y < GameObject.Find("Character").transform.position.y + 1f){
				if(GameObject.Find("Stethoscope4").transform.position.x < GameObject.Find("Character").transform.position.x + 1f){
					if(GameObject.Find("Stethoscope4").transform.position.x > GameObject.Find("Character").transform.position.x - 1f && donesethoscope){
						donesethoscope = false;
						GameManager.Instance.issethoscopedone = true;
					}
				}
			}
		}
		// The thermometer uses a tighter 0.5 unit box around the mouth.
		if(GameObject.Find("thermameter4").transform.position.y > GameObject.Find("Mouth").transform.position.y - 0.5f){
			if(GameObject.Find("thermameter4").transform.position.y < GameObject.Find("Mouth").transform.position.y + 0.5f){
				if(GameObject.Find("thermameter4").transform.position.x < GameObject.Find("Mouth").transform.position.x + 0.5f){
					if(GameObject.Find("thermameter4").transform.position.x > GameObject.Find("Mouth").transform.position.x - 0.5f && donethermameter){
						donethermameter = false;
						GameManager.Instance.istharamamter = true;
					}
				}
			}
		}
		
		// issethoscopedone stays true every frame until the timer ends. Until then the mouth
		// sprite, the HeartBack move and the heart zoom are reapplied each frame, while the
		// heartbeat is only started if it is not already playing.
		if(GameManager.Instance.issethoscopedone){
			if(GameManager.Instance.isgril){
				GameObject.Find("Mouth").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mouth").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mouth2_04"));
			}else{
				GameObject.Find("Mouth").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mouth").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mouth2_03"));
			}
			
			
			
			iTween.MoveTo(GameObject.Find("HeartBack"), iTween.Hash("x", 1.077893f,"y", 2.5933f, "time", 1f, "easeType", iTween.EaseType.linear));
			if(!GameObject.Find("heartbeat").audio.isPlaying){
				GameObject.Find("heartbeat").audio.Play();
			}
			Utils.ZoomInOutModifier(GameObject.Find("Heart"), 0.1f, 1.1f, 1.1f, 1);
			// The timer grows by a fixed 0.005 per frame rather than by elapsed time, so it passes
			// 0.97 after about 195 frames (195 × 0.005 = 0.975).
			timesethoscope+=0.005f;
			if(timesethoscope > 0.97f){
				// Clearing issethoscopedone ends this block for later frames, and sethdone records
				// completion for the welldone check.
				GameManager.Instance.sethdone = true;
				GameManager.Instance.issethoscopedone = false;
				GameObject.Find("thermameter4").AddComponent<Drag>();
				GameObject.Find("heartbeat").audio.Stop();
				if(GameManager.Instance.isgril){
					GameObject.Find("Mouth").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mouth").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mouth1_04"));
				}else{
					GameObject.Find("Mouth").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mouth").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mouth1_03"));
				}
				
				iTween.MoveTo(GameObject.Find("HeartBack"), iTween.Hash("x", 10.0f,"y", 2.5933f, "time", 1f, "easeType", iTween.EaseType.linear));
				
				iTween.MoveTo(GameObject.Find("Stethoscope4"), iTween.Hash("x", -10f,"y", 2.5933f, "time", 1f, "easeType", iTween.EaseType.linear));
			}
			if (Application.platform == RuntimePlatform.Android) {
				if(Input.GetKey(KeyCode.Escape)){
					Application.LoadLevel(4);
				}
			}
			
		}
		// The flag is cleared right after the tween starts, so the move and its Endtharameter
		// callback are started once.
		if(GameManager.Instance.istharamamter){
			iTween.MoveTo(GameObject.Find("DepthMask"), iTween.Hash("x", -2.92f, "time", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "Endtharameter", "oncompletetarget", this.gameObject));
			GameManager.Instance.istharamamter = false;
		}
		
		if(GameManager.Instance.sethdone && GameManager.Instance.thrmadone){
			welldone.SetActive(true);
			iTween.PunchScale(welldone, iTween.Hash("x", 1, "y", 1));
			forward.SetActive(true);
			GameManager.Instance.sethdone = false;
			GameManager.Instance.thrmadone = false;
		}
		
		
	}
	
	/// <summary>
	/// Called by iTween when the DepthMask move finishes. Setting thrmadone lets Update show the
	/// welldone banner once sethdone is also set.
	/// </summary>
	void Endtharameter(){
		GameManager.Instance.thrmadone = true;
		iTween.MoveTo(GameObject.Find("thermameter4"), iTween.Hash("x", -10f,"y", 2.5933f, "time", 1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("red"), iTween.Hash("x", -10f, "y", 2.5933f, "time", 1f, "easeType", iTween.EaseType.linear));
	}
	
	void forward1(){
		Application.LoadLevel(7);
	}
	void bakward(){
		Application.LoadLevel(6);
	}
	
	void bgafter(){
		iTween.MoveTo(GameObject.Find("Bgstory"), iTween.Hash("x", 0, "y", 0, "time", 1f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "", "oncompletetarget", this.gameObject));
		GameObject.Find("DepthMask").transform.position = new Vector2(-1.222237f, -0.4439596f);
	}
}
