/*
 * Controls the dress-up scene. Start records scene number 5 and caches the accessory sprites and
 * the button panel. Each category button hides the panel, sets GameManager.b_IsDialogClicked and
 * stores a category name in s_DialogObjectName. toppingsDialogScene polls that flag to build a
 * picker. When an item is picked, addSelectedItem reads the same name, stores the index in
 * GameManager and swaps the matching sprite.
 */
using UnityEngine;

public class toppings : MonoBehaviour {
	
	
	GameObject masking;
	GameObject EatSound;
	GameObject MaskObject;
	GameObject BandageObject;
	GameObject ClothObject;
	GameObject HatObject;
	GameObject stethoscopObject;
	GameObject buttons;
	
	tk2dSprite _SMask,_SBandage,_SCloth,_Shat,_Sstethoscpe;
	
	GameObject Sparkle;
	ParticleSystem SparkelParticalSystem;
	bool actiondown=false;
	
	
	// Use this for initialization
	void Start () {
		GameManager.Instance.i_SceneNo=5;
		
		MaskObject=GameObject.Find("MaskObject");
		BandageObject=GameObject.Find("BandageObject");
		ClothObject=GameObject.Find("ClothObject");
		stethoscopObject=GameObject.Find("SethoObject");
		HatObject=GameObject.Find("HatObject");
	
		buttons=GameObject.Find("buttons");
		// Storing the panel in GameManager lets DisableButtons here and EnableButtons in
		// toppingsDialogScene toggle the same object.
		GameManager.Instance.buttonsDressup = GameObject.Find("buttons");
	
		// Each object found above must exist in the scene, or these GetComponent calls throw.
		_SMask=MaskObject.GetComponent<tk2dSprite>();
		_SBandage =  BandageObject.GetComponent<tk2dSprite>();
		_SCloth = ClothObject.GetComponent<tk2dSprite>();
		_Shat=HatObject.GetComponent<tk2dSprite>();
		_Sstethoscpe=stethoscopObject.GetComponent<tk2dSprite>();
		
		
		
	}
	
	
	

	// Update is called once per frame
	void Update () {
		
	
	}
	
		/// <summary>
		/// Destroys each object held in GameManager.vegetableList and does nothing if the list is
		/// null. The list keeps its entries.
		/// </summary>
		public void destroyChilds()
	{
		
		if(GameManager.Instance.vegetableList != null)
		{
			for(int i=0 ; i<GameManager.Instance.vegetableList.Count;i++){
				Destroy(GameManager.Instance.vegetableList[i]);
			}
		
		}
	
	}
	
	 void BandageBtnUp()
    {
		
		// The bandage picker opens only when GameManager.readybandage is true; otherwise the tap
		// does nothing.
		if(GameManager.Instance.readybandage){
		
		     DisableButtons();
             // Both the flag and the name must be set. toppingsDialogScene.Update clears the flag
             // on its next frame and reads the name to choose the grid layout.
             GameManager.Instance.b_IsDialogClicked = true;
             GameManager.Instance.s_DialogObjectName = "bandage";
		}
        
    }
	
	   void BtnCloth()
       {
		
       
           DisableButtons();
           GameManager.Instance.b_IsDialogClicked = true;
           GameManager.Instance.s_DialogObjectName = "Cloth";
            Debug.Log("Shirt Selected");
		         
       }
	   
	     void BtnMask()
         {
		
         
             DisableButtons();
             GameManager.Instance.b_IsDialogClicked = true;
             GameManager.Instance.s_DialogObjectName = "Mask";
		        
         }
		 
		       void Stethbtn()
         {
  
		
        
            DisableButtons();
            GameManager.Instance.b_IsDialogClicked = true;
             GameManager.Instance.s_DialogObjectName = "stethoscope";
		        
         }
		 
		       void hatbtn()
         {
      
		  
	      DisableButtons();
          GameManager.Instance.b_IsDialogClicked = true;
          GameManager.Instance.s_DialogObjectName = "Hat";
           
         }
		 
		
	
		
	   /// <summary>
	   /// Hides the button panel while a picker is open; toppingsDialogScene.destroyChilds shows it
	   /// again.
	   /// </summary>
	   void DisableButtons()
        {
			GameManager.Instance.buttonsDressup.SetActive(false);
        }
		
		
		/// <summary>
		/// toppingsDialogScene.clickOnItem calls this with the 1-based grid index. It plays the
		/// sparkle particles, starts the sparkle sound only if it is not already playing, then
		/// branches on s_DialogObjectName.
		/// </summary>
		public void addSelectedItem(int pItemNumber){
		
			
					Debug.Log("Item Selected");
		
			GameObject.Find("Sparkles").renderer.sortingOrder=30;
			GameObject.Find("Sparkles").particleSystem.Play();
			
			if(!GameObject.Find("sparklesound").audio.isPlaying){
			
				GameObject.Find("sparklesound").audio.Play();
	
				
			}
			
			
		
	
           // The category strings are case-sensitive and must match those set by the button
           // handlers. A name that matches none of them still plays the sparkle but changes no
           // sprite.
           if (GameManager.Instance.s_DialogObjectName.Equals("bandage"))
           {
		       
		       
               GameManager.Instance.i_Selectedbandage = pItemNumber;
			   
			   
			 	Debug.Log ("Dress Selected" + pItemNumber);
	
		
				_SBandage = GameObject.Find("BandageObject").GetComponent<tk2dSprite>();
	
				if(_SBandage != null)
				{
					// The name lookup on the next line overrides this id. For item 3, the sprite
					// becomes the one named "band (3)".
					_SBandage.spriteId = GameManager.Instance.i_Selectedbandage;
				}
				_SBandage.SetSprite(_SBandage.Collection.GetSpriteIdByName("band (" + GameManager.Instance.i_Selectedbandage + ")"));
		
           }
		
		
		   else if (GameManager.Instance.s_DialogObjectName.Equals("Mask"))
           {
			
			Debug.Log("Inside the set sprite");
			
			
               GameManager.Instance.i_SelectedMask = pItemNumber;

				_SMask = GameObject.Find("MaskObject").GetComponent<tk2dSprite>();
	
				if(_SMask != null)
				{
					// For example, picking item 7 selects the sprite named "mask (7)" from this
					// sprite's own collection.
					_SMask.SetSprite(_SMask.Collection.GetSpriteIdByName("mask (" + GameManager.Instance.i_SelectedMask  + ")"));
				}
			
           }
		
		
		     else if (GameManager.Instance.s_DialogObjectName.Equals("Cloth"))
             {
			
			
                  GameManager.Instance.i_SelectedCloth = pItemNumber;

				_SCloth = GameObject.Find("ClothObject").GetComponent<tk2dSprite>();
	
				if(_SCloth != null)
				{
					_SCloth.SetSprite(_SCloth.Collection.GetSpriteIdByName("cloth (" + GameManager.Instance.i_SelectedCloth + ")"));
				}
             }
		
		
		     else if (GameManager.Instance.s_DialogObjectName.Equals("Hat"))
             {
			
				GameManager.Instance.i_Selectedhat = pItemNumber;
				
				_Shat = GameObject.Find("HatObject").GetComponent<tk2dSprite>();
	
				if(_Shat != null)
				{
					_Shat.SetSprite(_Shat.Collection.GetSpriteIdByName("hats (" + GameManager.Instance.i_Selectedhat + ")"));
				}
			
             }
		
		     else if (GameManager.Instance.s_DialogObjectName.Equals("stethoscope"))
             {
			
			
                  GameManager.Instance.i_Selectedstetho = pItemNumber;
				
				_Sstethoscpe = GameObject.Find("SethoObject").GetComponent<tk2dSprite>();
	
				if(_Sstethoscpe != null)
				{
					_Sstethoscpe.SetSprite(_Sstethoscpe.Collection.GetSpriteIdByName("setho (" + GameManager.Instance.i_Selectedstetho + ")"));
				}
				
			
             }
		
		
		}
	
}
