/*
 * Builds and tears down the item picker for the dress-up scene. Update polls
 * GameManager.b_IsDialogClicked, clears it and calls loadDialog. loadDialog creates a background,
 * a close button and a grid of item sprites as children of this object, each with a Dialogbtn
 * whose release event calls clickOnItem. clickOnItem checks a per-category lock flag and either
 * forwards the index to toppings.addSelectedItem or destroys the vegetable objects. Both paths end
 * in destroyChilds, which removes all children and re-enables the button panel.
 */
using UnityEngine;
using System.Collections;

public class toppingsDialogScene : MonoBehaviour {
	
	/// <summary>
	/// Every sprite created at runtime (background, cross, items and locks) uses this collection,
	/// so it must be assigned.
	/// </summary>
	public tk2dSpriteCollectionData collection;
    tk2dSprite bgSprite;
    tk2dSprite crossSprite;
    string gameObjName;

    GameObject dialogBgGO;
    GameObject dialogCrossGO;
	GameObject smile;
		

    /// <summary>
    /// Items draw at sortOrder, the cross at sortOrder-1 and the background at sortOrder-2, so
    /// items sit above the frame. Lock icons use a fixed order of 40.
    /// </summary>
    public int sortOrder = 0;

    /// <summary>
    /// loadDialog overwrites these layout values for each category. startY is also lowered row by
    /// row during layout.
    /// </summary>
    float startX = 0.0f;
    float startY = 0.0f;
    float horPad = 0.0f;
    float verPad = 0.0f;

    int rows;
    int cols;

    ArrayList ItemList;
    int numberofElements = 0;
    bool itemsFinished = false;
    float xIncrement = 0.0f;

    GameObject mParentGm;

    public toppings mainScript;
    
	GameObject buttonClickSoundObject;
	
	GameObject BtnCandle;
	GameObject BtnSideorder;
	GameObject Btntooping;
	
	// Use this for initialization
	void Start () {
	
		
		GameManager.Instance.buttonsDressup = GameObject.Find("buttons");
        // Cached so clickOnItem can call addSelectedItem. FindObjectOfType returns null if the
        // scene has no toppings component.
        mainScript = (toppings)FindObjectOfType(typeof(toppings));
	
	}
	
	
	
	   /// <summary>
	   /// Slides "Playdialog" to x -0.1 over one second, then slides it back to x -7. The
	   /// four-second wait starts together with the one-second move. This must be run through
	   /// StartCoroutine.
	   /// </summary>
	   IEnumerator showUnlockDialog()
      {
		
		iTween.MoveTo(GameObject.Find("Playdialog"), iTween.Hash("x", -0.1f, "y", 0.18f, "time", 1.0f, "easeType", iTween.EaseType.easeOutSine));
		
		yield return new WaitForSeconds(4.0f);
		
		
	 iTween.MoveTo(GameObject.Find("Playdialog"), iTween.Hash("x", -7f, "y", 0.18f, "time", 1.0f, "easeType", iTween.EaseType.easeOutSine));
     }
	
	 void hideUnlockDialog()
     {
	 iTween.MoveTo(GameObject.Find("Playdialog"), iTween.Hash("x", -7f, "y", 0.18f, "time", 1.0f, "easeType", iTween.EaseType.easeOutSine));
     }
	
/// <summary>
/// Receives the 1-based item index from a Dialogbtn release. For mask, cloth, hat and stethoscope,
/// an item counts as locked unless its PlayerPrefsX key, such as "HAT_3_LOCKED", holds false. The
/// default is true, so an item with no saved key is locked. Bandage items skip this check.
/// </summary>
void clickOnItem(int num)
	{
	
	 if (GameManager.Instance.s_DialogObjectName.Equals("Mask"))
     { 
		GameObject.Find("BtnPress").audio.Play();
		if(PlayerPrefsX.GetBool("MASK_" + num + "_LOCKED",true)){
		
		// A locked pick applies nothing; it destroys the GameManager.vegetableList objects and
		// closes the picker.
		DestroyMainObject();
		destroyChilds();
			
		}
		else
		{
		
		mainScript.addSelectedItem(num);
		 destroyChilds();
		}
		
     } 
	  else if (GameManager.Instance.s_DialogObjectName.Equals("Cloth"))
     {
		GameObject.Find("BtnPress").audio.Play();
		if(PlayerPrefsX.GetBool("CLOTH_" + num + "_LOCKED",true)){
		
		DestroyMainObject();
		destroyChilds();
			
		}
		else
		{
			
		mainScript.addSelectedItem(num);
		 destroyChilds();
		}
        
    } 
	else if (GameManager.Instance.s_DialogObjectName.Equals("Hat"))
     {
		 GameObject.Find("BtnPress").audio.Play();
		if(PlayerPrefsX.GetBool("HAT_" + num + "_LOCKED",true)){
		
		DestroyMainObject();
		destroyChilds();
			
		 }
		else
		{

		mainScript.addSelectedItem(num);
		 destroyChilds();
		}
        
     } 
	
	else if (GameManager.Instance.s_DialogObjectName.Equals("stethoscope"))
     {
		 GameObject.Find("BtnPress").audio.Play();
		if(PlayerPrefsX.GetBool("STETHOSCOP_" + num + "_LOCKED",true)){
		
		DestroyMainObject();
		destroyChilds();
			
		}
		else
		{
		mainScript.addSelectedItem(num);
		 destroyChilds();
		}
        
     }
	
	else if (GameManager.Instance.s_DialogObjectName.Equals("bandage"))
     {
		 GameObject.Find("BtnPress").audio.Play();
		mainScript.addSelectedItem(num);
		 destroyChilds();
     }
	
	}
	
	 /// <summary>
	 /// Spins the object named "dialog" and shrinks it to zero over 0.2 s. iTween then calls
	 /// destroyChilds on this object, which restores that scale to 1.
	 /// </summary>
	 void crossButtonClicked()
     {
		
		  GameObject.Find("BtnPress").audio.Play();
		iTween.RotateTo(GameObject.Find("dialog"), iTween.Hash("z", 1080, "time", 0.2f));

	       iTween.ScaleTo(GameObject.Find("dialog"), iTween.Hash("x",0,"y",0, "oncomplete", "destroyChilds", "oncompletetarget", gameObject, "time", 0.2f));
     }
	
	void Update () {
	   // Clearing the flag before loadDialog makes each button press build one picker rather than
	   // one per frame.
	   if(GameManager.Instance.b_IsDialogClicked)
        {
            GameManager.Instance.b_IsDialogClicked = false;
			
			
            loadDialog();
        }
	}
	
	    public void loadDialog()
        {
				
				
		
			// Every call builds all objects anew; only destroyChilds removes the previous set.
			GameObject.Find("POPUP").audio.Play();

            dialogBgGO = new GameObject("bgDialog");
            dialogCrossGO = new GameObject("crossDialog");
            
            dialogBgGO.transform.parent = this.gameObject.transform;
            dialogCrossGO.transform.parent = this.gameObject.transform;

            // Dialogbtn hit-testing uses screen rectangles, not this collider.
            dialogBgGO.AddComponent<BoxCollider>();
            dialogBgGO.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, -5.0f);
            dialogBgGO.GetComponent<BoxCollider>().size = new Vector3(8.0f, 7.0f, 0.0f);

            bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
            crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();

            bgSprite.Collection = collection;
            crossSprite.Collection = collection;
            
			// The name lookup for "cross" below replaces this id.
			crossSprite.spriteId = 25;

            bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("dlg box"));
            crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("cross"));

			
				
            Dialogbtn crossDialog =(Dialogbtn)dialogCrossGO.AddComponent("Dialogbtn");
            // The cross listens to the press event, so closing happens on mouse down; items react
            // on release.
            crossDialog.TouchDown_Click_Event += crossButtonClicked;
            bgSprite.scale = new Vector3(1.1f, 1.1f, 1.1f);

            bgSprite.SortingOrder = (sortOrder - 2);
            crossSprite.SortingOrder = (sortOrder - 1);
			
            bgSprite.transform.position = new Vector3(0.0f, 0.0f);
            crossSprite.transform.localPosition = new Vector3(3.520308f, 2.09f);
	
			// Each category sets a name prefix and a grid. Bandage uses 5 rows by 2 columns and
			// the others 2 by 5, so each picker has 10 items. A name matching none of these keeps
			// the values from an earlier call.
			if (GameManager.Instance.s_DialogObjectName.Equals("bandage"))		
			{
				
				gameObjName = "bandd (";
                startX = -1.2f;
                startY = 0.4f;
                horPad = 0.833227f;
                verPad = 0.3f;
                rows = 5;
                cols = 2;
				
				
			}
			 else if (GameManager.Instance.s_DialogObjectName.Equals("Mask"))
			{
	
				gameObjName = "maskd (";
                startX = -2.5f;
                startY = 0.7f;
                horPad = 0.3f;
                verPad =0.9f;
                rows = 2;
                cols = 5;
          
			}
			
			 else if (GameManager.Instance.s_DialogObjectName.Equals("Cloth"))
			{
	
				gameObjName = "clothd (";
                startX = -2.2f;
                startY = 0.7f;
                horPad = 0.5f;
                verPad = 0.5f;
                rows = 2;
                cols = 5;
          
			}
			
			 else if (GameManager.Instance.s_DialogObjectName.Equals("Hat"))
			{
	
				gameObjName = "hatd (";
                startX = -2.5f;
                startY = 0.7f;
                horPad = 0.5f;
                verPad = 0.9f;
                rows = 2;
                cols = 5;
         
			}
			
			 else if (GameManager.Instance.s_DialogObjectName.Equals("stethoscope"))
			{
	
				gameObjName ="sethod (";
                startX = -2.5f;
                startY = 0.7f;
                horPad = 0.5f;
                verPad = 0.9f;
                rows = 2;
                cols = 5;
          
			}
			
			
			
			
			
			 ItemList = new ArrayList();

            // Items are numbered from 1, and the GameObject name, the sprite name and the
            // clickOnItem argument all share that number. For example, hat item 4 is named "hatd
            // (4)" and reports 4.
            for (int i = 1; i <= (rows * cols); i++)
            {
                GameObject childGameObject = new GameObject(gameObjName + i + ")");
                childGameObject.transform.parent = this.gameObject.transform;

                tk2dSprite childSprite = childGameObject.AddComponent<tk2dSprite>();

                Dialogbtn childDialog = (Dialogbtn)childGameObject.AddComponent("Dialogbtn");
                childDialog.nameOfParent = i;
                childDialog.TouchDown_Click_Event_with_int_params += clickOnItem;

                childSprite.Collection = collection;
                // The name lookup below replaces this id.
                childSprite.spriteId = i;
                childSprite.SetSprite(childSprite.Collection.GetSpriteIdByName(gameObjName + i + ")"));

                childSprite.SortingOrder = sortOrder;
                ItemList.Add(childSprite);
				
				
				if (GameManager.Instance.s_DialogObjectName.Equals("Hat"))
					{
						
						Debug.Log("in the dialog box");
						
						// Lock overlays use the same PlayerPrefsX keys and default of true as
						// clickOnItem, so an item that looks locked is also refused there. Bandage
						// items never get a lock.
						if(PlayerPrefsX.GetBool("HAT_"+i+"_LOCKED",true))
				
						{
							GameObject lockitems = new GameObject("lock");
							lockitems.transform.parent=childGameObject.transform;
							tk2dSprite lockitemsprite = lockitems.AddComponent<tk2dSprite>();
				
							lockitemsprite.Collection = collection;
							lockitemsprite.SetSprite(lockitemsprite.Collection.GetSpriteIdByName("lock"));
							lockitemsprite.transform.localScale=new Vector3(0.5f,0.5f,0);
							// The item is still at the world origin here, so the lock sits centred
							// on its item. Once the layout loop moves the item, the lock follows
							// as its child.
							lockitemsprite.transform.position=new Vector3(0,0,0);
			
							lockitemsprite.SortingOrder=40;
				
				
						}
					}
			
			else if (GameManager.Instance.s_DialogObjectName.Equals("Mask"))
					{
						
						if(PlayerPrefsX.GetBool("MASK_"+i+"_LOCKED",true))
				
						{
							GameObject lockitems = new GameObject("lock");
							lockitems.transform.parent=childGameObject.transform;
							tk2dSprite lockitemsprite = lockitems.AddComponent<tk2dSprite>();
				
							lockitemsprite.Collection = collection;
							lockitemsprite.SetSprite(lockitemsprite.Collection.GetSpriteIdByName("lock"));
							lockitemsprite.transform.position=new Vector3(0,0,0);
							lockitemsprite.transform.localScale=new Vector3(0.5f,0.5f,0);
			
							lockitemsprite.SortingOrder=40;
						}
					}
			
			else if (GameManager.Instance.s_DialogObjectName.Equals("Cloth"))
					{
						
						if(PlayerPrefsX.GetBool("CLOTH_"+i+"_LOCKED",true))
				
						{
							GameObject lockitems = new GameObject("lock");
							lockitems.transform.parent=childGameObject.transform;
							tk2dSprite lockitemsprite = lockitems.AddComponent<tk2dSprite>();
				
							lockitemsprite.Collection = collection;
							lockitemsprite.SetSprite(lockitemsprite.Collection.GetSpriteIdByName("lock"));
							lockitemsprite.transform.localScale=new Vector3(0.5f,0.5f,0);
							lockitemsprite.transform.position=new Vector3(0,0,0);
			
							lockitemsprite.SortingOrder=40;
						}
					}
					else if (GameManager.Instance.s_DialogObjectName.Equals("stethoscope"))
					{
						
					if(PlayerPrefsX.GetBool("STETHOSCOP_"+i+"_LOCKED",true))
				
						{
							GameObject lockitems = new GameObject("lock");
							lockitems.transform.parent=childGameObject.transform;
							tk2dSprite lockitemsprite = lockitems.AddComponent<tk2dSprite>();
				
							lockitemsprite.Collection = collection;
							lockitemsprite.SetSprite(lockitemsprite.Collection.GetSpriteIdByName("lock"));
							lockitemsprite.transform.localScale=new Vector3(0.5f,0.5f,0);
							lockitemsprite.transform.position=new Vector3(0,0,0);
			
							lockitemsprite.SortingOrder=40;
						}
					}
							
                numberofElements++;
            }

            // Every cell uses the first item's bounds, so the grid assumes all items are the same
            // size.
            float tWidth = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
            float tHeight = ((tk2dSprite)ItemList[0]).GetBounds().size.y;

            // Items are placed in row-major order: index j*cols+i goes to (xIncrement, startY). x
            // advances by width plus horPad, and each row drops by height plus verPad. For Mask
            // with item width w, the second item sits at x = -2.5 + w + 0.3.
            for (int j = 0; j < rows; j++)
            {
                xIncrement = startX;

                for (int i = 0; i < cols; i++)
                {
                    if ((j * cols) + i < numberofElements)
                    {
                        ((tk2dSprite)ItemList[(j * cols) + i]).transform.position = new Vector3(xIncrement, startY);
                        xIncrement += (tWidth + horPad);
						
                    }
                    else
                    {
                        itemsFinished = true;
                        break;
                    }
                }

                if (itemsFinished)
                    break;
				
                startY -= (tHeight + verPad);
            }

            this.gameObject.transform.Translate(new Vector3(0, 0, 0));
		
	}
	

    /// <summary>
    /// Resets the scale of "dialog" to 1 and destroys every direct child of this object; lock icons
    /// go with their items. It then empties ItemList and shows the button panel again. Destroy
    /// takes effect at the end of the frame, so childCount and GetChild stay valid during the loop.
    /// </summary>
    public void destroyChilds()
    {
		
		GameObject.Find("dialog").transform.localScale=new Vector3(1,1,1);

        int childCount = this.gameObject.transform.childCount;

        if (childCount != 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                Destroy(transform.GetChild(i).gameObject);

                if (ItemList != null)
                {
                    ItemList.Clear();
                }
            }
        }
        
        EnableButtons();
    }
	
	
	 void EnableButtons()
        {
		
			GameManager.Instance.buttonsDressup.SetActive(true);
        }
	
	
	void DestroyMainObject()
	{
		
		// Same as toppings.destroyChilds: destroys each object held in GameManager.vegetableList.
		if(GameManager.Instance.vegetableList != null){
			for(int i=0 ; i<GameManager.Instance.vegetableList.Count;i++){
				Destroy(GameManager.Instance.vegetableList[i]);
			}
		
		}
	
	}
}
