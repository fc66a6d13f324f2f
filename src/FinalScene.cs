/*
 * Sets up the closing scene from choices stored in GameManager. It shows the bandage sprite named
 * "finalBandage" plus bandageSelected. In the girl case it swaps the character and blink sprites
 * and moves them, then plays the matching voice clip and calls GSSdk.ShowSequence(2).
 */
using UnityEngine;

public class FinalScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		GameObject.Find("bandage").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bandage").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("finalBandage" + GameManager.Instance.bandageSelected));	
		
		if(GameManager.Instance.isgril)
		{
			GameObject.Find("Character").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Character").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girl_03"));	
			GameObject.Find("blink").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("blink").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("girl-blinking"));
			GameObject.Find("blink").transform.localPosition=new Vector2(-0.35f,1.22f);
			GameObject.Find("bandage").transform.localPosition=new Vector2(1.64f,-1.79f);
			GameObject.Find("Hydocgirl").audio.Play();
		}
		else
		{
			GameObject.Find("Hydocboy").audio.Play();
			
		}
		
		GSSdk.Instance.ShowSequence(2);
	}
	
	// Update is called once per frame
	void Update () {
	
		// On Android, pressing the Escape key (the back button) loads the scene at build index 5.
		if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(5);
		}
		
	}
	
	/// <summary>
	/// Reloads the scene at build index 0.
	/// </summary>
	void Replay()
	{
		Application.LoadLevel(0);	
		
	}
}
