/*
 * Plays the StartXray animation on load, swapping the background to gameplay4 when
 * GameManager.Instance.isgril is set; when the clip ends, Xrayimage scales to 1 over four seconds
 * and then build index 5 loads.
 */
using UnityEngine;

public class XrayScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameObject.Find("StartXray").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("StartXray").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completexray;
		if(GameManager.Instance.isgril)
		{
			GameObject.Find("bg").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bg").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("gameplay4"));
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void completexray(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		// oncompletetarget points iTween at this object, where newScene is defined.
		iTween.ScaleTo(GameObject.Find("Xrayimage"),iTween.Hash("x",1,"y",1,"oncomplete", "newScene", "oncompletetarget", transform.gameObject, "time",4f));
	}

	void newScene()
	{
		Application.LoadLevel(5);
	}
}
