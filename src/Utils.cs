/*
 * Static helpers for a portrait game laid out on a 480 by 800 design screen: they scale design
 * coordinates to the real screen, tint tk2d sprites from a numbered palette, write unlock flags
 * through PlayerPrefsX, and run iTween effects on objects held by GameManager.Instance.
 * indicationhand starts a looping scale that runs until indicationhandend stops it, so they are
 * called as a pair.
 */
using UnityEngine;

public class Utils
{
	public Utils ()
	{
	}

	public static float getX(float valX)
	{
		// Maps a 480-wide design coordinate to the screen width, e.g. valX 240 gives 50 percent
		// and so half of Screen.width; values above 480 land past the right edge.
		float percX = (valX/480)*100;
		float finalX=(percX/100)*Screen.width;
		return finalX;	
	}
	
	public static float getY(float valY)
	{
		// valY 200 gives 25 percent of 800, so 400 on a 1600-pixel-high screen.
		float percY = (valY/800)*100;
		float finalY=(percY/100)*Screen.height;
		return finalY;
	}
	
	/// <summary>
	/// Instance method, so it needs a Utils object; true only on the frame Escape goes down.
	/// </summary>
	public bool isBackKeyPressed()
	{
		return (Input.GetKeyDown(KeyCode.Escape));
	}

	public static float percX(float valX)
	{
		float percX = (valX/480)*100;
		float finalX=(percX/100)*Screen.width;
		return finalX;	
	}
	
	public static float percY(float valY)
	{
		float percY = (valY/800)*100;
		float finalY=(percY/100)*Screen.height;
		return finalY;
	}
	
	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
	{
		// pingPong makes the scale go to the target and back, repeating until iTween.Stop is
		// called on the object.
		iTween.ScaleTo(pGameObject,iTween.Hash("x",pScaleValueX,"y",pScaleValueY,"z",pScaleValueZ,"time",pTime,"loopType", iTween.LoopType.pingPong));	
	}

	public static void setSpriteColor(tk2dSprite sprite,int colorNum)
	{
		// Numbers 0 to 14 each pick one fixed RGB triple; any other number leaves the sprite color
		// unchanged.
		if(colorNum == 0)
		{
			changeSpriteColor(sprite,238,150,37);
		}
		else if(colorNum == 1)
		{
			changeSpriteColor(sprite,125,143,57);
		}
		else if(colorNum == 2)
		{
			changeSpriteColor(sprite,98,36,71);
		}
		else if(colorNum == 3)
		{
			changeSpriteColor(sprite,189,0,6);
		}
		else if(colorNum == 4)
		{
			changeSpriteColor(sprite,212,41,35);
		}
		else if(colorNum == 5)
		{
			changeSpriteColor(sprite,174,0,0);
		}
		else if(colorNum == 6)
		{
			changeSpriteColor(sprite,172,208,86);
		}
		else if(colorNum == 7)
		{
			changeSpriteColor(sprite,125,187,70);
		}
		else if(colorNum == 8)
		{
			changeSpriteColor(sprite,251,230,181);
		}
		else if(colorNum == 9)
		{
			changeSpriteColor(sprite,227,55,36);
		}
		else if(colorNum == 10)
		{
			changeSpriteColor(sprite,235,170,45);
		}
		else if(colorNum == 11)
		{
			changeSpriteColor(sprite,252,149,31);
		}
		else if(colorNum == 12)
		{
			changeSpriteColor(sprite,149,37,46);
		}
		else if(colorNum == 13)
		{
			changeSpriteColor(sprite,255,244,134);
		}
		else if(colorNum == 14)
		{
			changeSpriteColor(sprite,140,48,53);
		}
	}
	
	public static void changeSpriteColor(tk2dSprite sprite,float rValue, float gValue, float bValue)
	{
		// Inputs are on a 0 to 255 scale and are divided into Unity's 0 to 1 range; this
		// constructor sets alpha to 1.
		sprite.color = new Color(rValue/255,gValue/255,bValue/255);
	}

	public static void unlocksethoscope()
	{
		// Clears the locked flag only for odd items 1 to 9.
		PlayerPrefsX.SetBool("STETHOSCOP_1_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_3_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_5_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_7_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_9_LOCKED",false);
	}

	public static void unlockmask()
	{
		PlayerPrefsX.SetBool("MASK_1_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_3_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_5_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_7_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_9_LOCKED",false);
	}

	public static void unlockcloth()
	{
		PlayerPrefsX.SetBool("CLOTH_1_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_3_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_5_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_7_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_9_LOCKED",false);
	}

	public static void unlockhat()
	{
		PlayerPrefsX.SetBool("HAT_1_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_3_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_5_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_7_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_9_LOCKED",false);
	}

	public static void unlockhealer()
	{
		// Stores true under the plain key, not false under a LOCKED key.
		PlayerPrefsX.SetBool("HEALER",true);
	}
	public static void unlockScior()
	{
		PlayerPrefsX.SetBool("SCIOR",true);
	}

	public static void punch()
	{
		Debug.Log("inside the function");
		GameManager.Instance.greatjob.SetActive(true);
		GameManager.Instance.forward.SetActive(true);
		// GameObject.Find searches by name each time, so these objects must exist and be active.
		GameObject.Find("Nuggets").renderer.sortingOrder = 50;
		GameObject.Find("Nuggets").particleSystem.Play();
		GameObject.Find("CompleteSound").audio.Play();
		iTween.PunchScale(GameObject.Find("GreatJob"),iTween.Hash("x",0.3f,"y",0.3f,"time",2,"easeType",iTween.EaseType.easeInOutBounce));
	}

	public static void indicationhand(float startx, float starty)
	{
		GameManager.Instance.indicationhand1.SetActive(true);
		// The Vector2 converts to a position with z set to 0.
		GameManager.Instance.indicationhand1.transform.position = new Vector2(startx,starty);
		ZoomInOutModifier(GameManager.Instance.indicationhand1, 1,1.1f,1.1f,1);
	}
	public static void indicationhandend()
	{
		// The hand keeps whatever scale it had when stopped.
		iTween.Stop(GameManager.Instance.indicationhand1);
		GameManager.Instance.indicationhand1.SetActive(false);
	}



}
