/*
 * Runs a single surgery scene as a fixed sequence of drag-and-drop steps: every frame, Update
 * reads the world positions of named scene objects and, when one lies inside a hard-coded
 * rectangle, fires that step once and clears its one-shot flag. Each step starts tweens or sprite
 * animations, and their completion callbacks (iTween "oncomplete" names and
 * tk2dSpriteAnimator.AnimationCompleted) run the next piece of scripted motion. The usual
 * follow-up is to add Drag to the next tool and move the looping hint hand to it. The bool fields
 * carry the progress between frames and callbacks, and the shared GameManager.Instance.doneDrill
 * flag takes part in the last drill and x-ray condition.
 */
using UnityEngine;

public class SurgeryMachine : MonoBehaviour
{
	GameObject hand1;
	bool isalldone;
	/// <summary>
	/// Set when the object named Scissor is dropped on the first target; it enables the rubbing
	/// rectangle, and is cleared once the overlay is fully revealed.
	/// </summary>
	bool readytorub;
	/// <summary>
	/// While true, Update fades the rashes and the antiseptic overlay a little each frame, then
	/// hands the injection to the player.
	/// </summary>
	bool donecottonall;
	/// <summary>
	/// Set by completescalpale and completecloseanim; cottonusecotton does nothing until it is
	/// true.
	/// </summary>
	bool readytocotton;
	/// <summary>
	/// Stays true until the plates have been dropped; the drills check requires it to be false, so
	/// the plates must come before the drills.
	/// </summary>
	bool doneplate1=true;
	/// <summary>
	/// One-shot flags: each starts true and is cleared inside the branch it guards, so that step
	/// fires on only one frame even if the object stays in its rectangle. checkrect1 to 3 guard the
	/// three bone pick-ups, plate1 to 3 guard the three drops onto Plate, and alldoneplates guards
	/// the tweezer's exit.
	/// </summary>
	bool donecotton=true,doneinjection=true,donescalple=true,doneopner=true,donestiches=true,checkrect1=true,plate1=true,plate2=true,plate3=true,checkrect2=true,checkrect3=true,alldoneplates=true,donebone=true;
	public bool doneplate=true;
	/// <summary>
	/// One-shot guard for the final step in Update that sends Plate and the x-ray image away.
	/// </summary>
	bool donexray=true;
	float currentx,currenty;
	GameObject anticepticafter;
	GameObject rashes;
	/// <summary>
	/// Alpha of the antiseptic overlay while rubbing; it starts at 0 and rises 0.01 per frame spent
	/// in the rub rectangle.
	/// </summary>
	float cottontimerinc;
	/// <summary>
	/// Shared alpha for the rashes and the overlay during the fade; it starts at 1 and drops 0.005
	/// per frame.
	/// </summary>
	float cottontimerdec=1;
	GameObject injectionaspot;
	GameObject injectionanmim;
	GameObject scalapaleanmim;
	GameObject bloodanmim;
	GameObject opneranmim;
	GameObject stichesanmim;
	/// <summary>
	/// Alpha of BloodAnim while cleaning; it starts at 1 and drops 0.01 per frame spent in the
	/// cleaning rectangle.
	/// </summary>
	float cottontimercotton=1;
	/// <summary>
	/// Starts true, so the cleaning step is gated only by where CottonCleanBlood is. It is cleared
	/// when the blood has faded.
	/// </summary>
	bool readytocottonuse=true;
	GameObject bandageanmim;
	GameObject checkrect;
	GameObject closeanim;
	/// <summary>
	/// Set by completestiches; bandage() ignores the button until then.
	/// </summary>
	bool bandagetrue;
	GameObject forwardbtn;
	/// <summary>
	/// Hint hand that iTween moves in a loop along a path toward the current target; each step
	/// repositions it or hides it.
	/// </summary>
	GameObject indicationhand;
	void Start ()
	{
		// Resets the shared drill flag for this scene. The drills step in Update clears it, and
		// the x-ray step waits on that.
		GameManager.Instance.doneDrill=true;
		// Swaps the background sprite for the alternative gameplay4 sprite in the same collection.
		if(GameManager.Instance.isgril){

			GameObject.Find("bg").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bg").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("gameplay4"));
		}
		// References are cached here, before the SetActive(false) calls below, because
		// GameObject.Find does not return inactive objects. The later SetActive(true) calls rely
		// on these fields.
		anticepticafter=GameObject.Find("AnticepticAfter");
		injectionaspot=GameObject.Find("injectionSpot");
		rashes=GameObject.Find("Rashes");
		injectionanmim=GameObject.Find("injectionAnim");
		scalapaleanmim=GameObject.Find("scalapaleanmim");
		stichesanmim=GameObject.Find("stichesanim");
		opneranmim=GameObject.Find("opneranmim");
		bloodanmim=GameObject.Find("BloodAnim");
		checkrect=GameObject.Find("Checkrect");
		bandageanmim=GameObject.Find("BandageAnim");
		closeanim=GameObject.Find("Closeanim");
		forwardbtn=GameObject.Find("Forward");
		indicationhand=GameObject.Find("IndicationHand");
		// The overlay starts fully transparent; the rubbing step raises its alpha.
		anticepticafter.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		injectionaspot.SetActive(false);
		injectionanmim.SetActive(false);
		scalapaleanmim.SetActive(false);
		opneranmim.SetActive(false);
		bloodanmim.SetActive(false);
		stichesanmim.SetActive(false);
		bandageanmim.SetActive(false);
		closeanim.SetActive(false);
		forwardbtn.SetActive(false);
		// The first hint loop runs toward the area where the first drop rectangle in Update lies.
		iTween.MoveTo(indicationhand,iTween.Hash("x",2.920867f,"y",0.7235072f,"easeType",iTween.EaseType.linear,"time",1f,
		                                         "loopType",iTween.LoopType.loop));
		GSSdk.Instance.LogScreen("SurgeryScene");
		GSSdk.Instance.ShowSequence(1);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		// Escape, which is the Android back button, goes to scene index 3. GetKey is true on every
		// frame it is held, so the load is requested on each of those frames.
		if(Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape)){
				Application.LoadLevel(3);
			}
		}
		// First drop rectangle: x between 2.622 and 3.827, y between 0.530 and 1.918. Every tool
		// check in Update uses the same nested pattern of four bounds plus a flag.
		if(GameObject.Find("Scissor").transform.position.y > 0.5299597f){
			if(GameObject.Find("Scissor").transform.position.y < 1.917614f){
				if(GameObject.Find("Scissor").transform.position.x < 3.82744f){
					if(GameObject.Find("Scissor").transform.position.x > 2.622372f && donecotton){
						Debug.Log("inside the condtion");
						// Drag is removed while the scripted bowl dip runs. Applydrag adds it back
						// at the end of the chain.
						Destroy(GameObject.Find("Scissor").GetComponent<Drag>());
						// Starts the tween chain setpostion → Rotate → Bowlgone → Applydrag.
						// iTween calls each step by its method name through oncompletetarget, so
						// renaming any of these methods breaks the chain.
						iTween.MoveTo(GameObject.Find("AnticeoticBowl"),iTween.Hash("position",new Vector3(0.8755999f,0.4f,0),"easeType",iTween.EaseType.easeOutBack,"time",1f,
						                                                           "oncomplete","setpostion","oncompletetarget",this.gameObject));
						donecotton=false;
						GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Scissor").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Antiseptic_Cooten"));
						indicationhand.SetActive(false);

						// Rubbing is armed at once, but the tweened positions of Scissor (x 1.76
						// and then 1.55) lie outside the rub rectangle (x below 0.347), so rubbing
						// cannot start during the dip.
						readytorub=true;
					}
				}
			}
		}
		// Rub rectangle: x between -1.013 and 0.347, y between -1.302 and 0.474. Progress builds
		// only on frames spent inside it, so the time needed depends on the frame rate.
		if(GameObject.Find("Scissor").transform.position.y > -1.302074f){
			if(GameObject.Find("Scissor").transform.position.y < 0.47379f){
				if(GameObject.Find("Scissor").transform.position.x < 0.3468559f){
					if(GameObject.Find("Scissor").transform.position.x > -1.01279f && readytorub){
						indicationhand.SetActive(false);
						// For example, from 0 it takes about 98 frames inside the rectangle to
						// pass the 0.97 threshold below.
						cottontimerinc+=0.01f;
						// The sound is started only when it is not already playing, so it is not
						// restarted on every frame of rubbing.
						if(GameObject.Find("soapApply").audio.isPlaying==false)
						{
							GameObject.Find("soapApply").audio.Play();
						}

						anticepticafter.GetComponent<tk2dSprite>().color=new Color(1,1,1,cottontimerinc);
						if(cottontimerinc > 0.97){
							GameObject.Find("soapApply").audio.Stop();
							GameObject.Find("Sparkles").renderer.sortingOrder=30;
							GameObject.Find("Sparkles").particleSystem.Play();
							GameObject.Find("sparklesound").audio.Play();

				
							// Hands over to the fade block further down in Update, which runs on
							// every frame from the next one on.
							donecottonall=true;
							readytorub=false;
							// The spin and the shrink to zero run together; the object is shrunk,
							// not destroyed, so the per-frame lookups of Scissor still find it.
							iTween.RotateTo(GameObject.Find("Scissor"),iTween.Hash("z",1080
							                                                        ));
							iTween.ScaleTo(GameObject.Find("Scissor"),iTween.Hash("x",0,"y",0,
							                                                      "oncomplete","removeanticeptic","oncompletetarget",this.gameObject));
						}
						
					}
				}
			}
		}
		// Cleaning rectangle for CottonCleanBlood: x between -2.192 and -1.741, y between -1.302
		// and 0.074.
		if(GameObject.Find("CottonCleanBlood").transform.position.y > -1.302074f){
			if(GameObject.Find("CottonCleanBlood").transform.position.y < 0.07379f){
				if(GameObject.Find("CottonCleanBlood").transform.position.x < -1.74115801f){
					if(GameObject.Find("CottonCleanBlood").transform.position.x > -2.1924f && readytocottonuse){
						if(GameObject.Find("soapApply").audio.isPlaying==false)
						{
							GameObject.Find("soapApply").audio.Play();
						}
						GameObject.Find("CottonCleanBlood").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("CottonCleanBlood").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cotton2"));
						// From 1, about 100 frames inside the rectangle bring the alpha below the
						// 0.001 threshold.
						cottontimercotton-=0.01f;
						bloodanmim.GetComponent<tk2dSprite>().color=new Color(1,1,1,cottontimercotton);
						if(cottontimercotton < 0.001){
							GameObject.Find("soapApply").audio.Stop();
							GameObject.Find("Sparkles").renderer.sortingOrder=30;
							GameObject.Find("Sparkles").particleSystem.Play();
							GameObject.Find("sparklesound").audio.Play();
							// Moves the hint loop to the next step, and the Opener gets its pulse
							// and Drag in the lines below.
							indicationhand.SetActive(true);
							indicationhand.transform.position=new Vector2(3.024459f,-2.089927f);
							iTween.MoveTo(indicationhand,iTween.Hash("x",-1.153489f,"y",-0.7336893f,"easeType",iTween.EaseType.linear,"time",1f,
							                                         "loopType",iTween.LoopType.loop));

							Utils.ZoomInOutModifier(GameObject.Find("Opener"), 1.0f, 1.1f, 1.1f, 0.5f);
							GameObject.Find("Opener").AddComponent<Drag>();
							readytocottonuse=false;
							iTween.RotateTo(GameObject.Find("CottonCleanBlood"),iTween.Hash("z",1080
							                                                                ));
							iTween.ScaleTo(GameObject.Find("CottonCleanBlood"),iTween.Hash("x",0,"y",0,
							                                                               "oncomplete","removeanticeptic","oncompletetarget",this.gameObject));
						}
					}
				}
			}
		}
		// Fade runs once per frame: from 1 at 0.005 per frame, it falls below 0.01 after about 199
		// frames, with the rashes and the overlay sharing the same alpha.
		if(donecottonall){
			cottontimerdec-=0.005f;
			rashes.GetComponent<tk2dSprite>().color=new Color(1,1,1,cottontimerdec);
			anticepticafter.GetComponent<tk2dSprite>().color=new Color(1,1,1,cottontimerdec);
			if(cottontimerdec < 0.01){
				donecottonall=false;
				// The injection gets Drag only after the fade, so it is the next thing the player
				// moves.
				Utils.ZoomInOutModifier(GameObject.Find("injection"), 1.0f, 1.1f, 1.1f, 0.5f);
				GameObject.Find("injection").AddComponent<Drag>();
				indicationhand.SetActive(true);
				indicationhand.transform.position=new Vector2(2.820779f,-1.921797f);
				iTween.MoveTo(indicationhand,iTween.Hash("x",-0.4720271f,"y",-0.99858f,"easeType",iTween.EaseType.linear,"time",1f,
				                                         "loopType",iTween.LoopType.loop));
			}
		}
		// Injection rectangle: x between -1.488 and 0.720, y between -1.943 and 0.895. The Scalple
		// and Opener checks use the same rectangle, and only their flags tell the steps apart.
		if(GameObject.Find("injection").transform.position.y > -1.943424f){
			if(GameObject.Find("injection").transform.position.y < 0.8951556f){
				if(GameObject.Find("injection").transform.position.x < 0.7196358f){
					if(GameObject.Find("injection").transform.position.x > -1.488179f && doneinjection){
						Debug.Log("inside the condtion");
						indicationhand.SetActive(false);
						GameObject.Find("Ouch").audio.Play();
						// A 0.1 s shrink to zero, then injectionshow plays the injection animation
						// in place of the tool.
						iTween.ScaleTo(GameObject.Find("injection"),iTween.Hash("x",0,"y",0,
						                                                        "oncomplete","injectionshow","oncompletetarget",this.gameObject,"time",0.1f));
						doneinjection=false;
					}
				}
			}
		}
		if(GameObject.Find("Scalple").transform.position.y > -1.943424f){
			if(GameObject.Find("Scalple").transform.position.y < 0.8951556f){
				if(GameObject.Find("Scalple").transform.position.x < 0.7196358f){
					if(GameObject.Find("Scalple").transform.position.x > -1.488179f && donescalple){
						Debug.Log("inside the condtion");
						indicationhand.SetActive(false);
						donescalple=false;
						GameObject.Find("Ouch").audio.Play();
						iTween.ScaleTo(GameObject.Find("Scalple"),iTween.Hash("x",0,"y",0,
						                                                        "oncomplete","Scalapleshow","oncompletetarget",this.gameObject,"time",0.1f));
						doneinjection=false;
					}
				}
			}
		}
		if(GameObject.Find("Opener").transform.position.y > -1.943424f){
			if(GameObject.Find("Opener").transform.position.y < 0.8951556f){
				if(GameObject.Find("Opener").transform.position.x < 0.7196358f){
					if(GameObject.Find("Opener").transform.position.x > -1.488179f && doneopner){
						Debug.Log("inside the condtion");
						indicationhand.SetActive(false);
						doneopner=false;
						GameObject.Find("Ouch").audio.Play();
						iTween.ScaleTo(GameObject.Find("Opener"),iTween.Hash("x",0,"y",0,
						                                                        "oncomplete","opnershow","oncompletetarget",this.gameObject,"time",0.1f));
						doneinjection=false;
					}
				}
			}
		}
		// Stitches rectangle: the same as the tool rectangle, but with a lower y bound of -0.904
		// instead of -1.943.
		if(GameObject.Find("Stiches").transform.position.y > -0.9038046f){
			if(GameObject.Find("Stiches").transform.position.y < 0.8951556f){
				if(GameObject.Find("Stiches").transform.position.x < 0.7196358f){
					if(GameObject.Find("Stiches").transform.position.x > -1.488179f && donestiches){
						Debug.Log("inside the condtion");
						donestiches=false;
						indicationhand.SetActive(false);
						iTween.ScaleTo(GameObject.Find("Stiches"),iTween.Hash("x",0,"y",0,
						                                                        "oncomplete","donestichess","oncompletetarget",this.gameObject,"time",0.1f));
					}
				}
			}
		}
		// Three pick-up rectangles are tested against the object named Checkrect, one for each
		// bone. The childCount==1 test lets the Tweezer hold only one bone. Once a bone is
		// parented to it, the count becomes 2, so the other pick-up blocks fail even later in the
		// same frame, until the bone is handed to Plate.
		if(GameObject.Find("Checkrect").transform.position.y > -0.2059535f){
			if(GameObject.Find("Checkrect").transform.position.y < 0.1244128f){
				if(GameObject.Find("Checkrect").transform.position.x < -0.9987602f){
					if(GameObject.Find("Checkrect").transform.position.x > -1.34349f && checkrect1 && GameObject.Find("Tweezer").transform.childCount==1){
						Debug.Log("inside the condtion 1");
						GameObject.Find("Tweezer").GetComponent<tk2dSpriteAnimator>().Play();
						GameObject.Find("Bone5").transform.parent=GameObject.Find("Tweezer").transform;
						GameObject.Find("Bone5").transform.localPosition=new Vector2(-1.742063f,-0.3500217f);
						GameObject.Find("Bone5").transform.renderer.sortingOrder=25;
						// Plate slides up to y -1.266 so it is ready to receive the bone that was
						// just picked.
						iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("x",0.804107475f,"y",-1.266099f,"easeType",iTween.EaseType.linear,"time",0.5f,
						                                                 "oncomplete","","oncompletetarget",this.gameObject));
						checkrect1=false;
					}
				}
			}
		}

		if(GameObject.Find("Checkrect").transform.position.y > -0.02474205f){
			if(GameObject.Find("Checkrect").transform.position.y < 0.1562444f){
				if(GameObject.Find("Checkrect").transform.position.x < -1.431731f){
					if(GameObject.Find("Checkrect").transform.position.x > -1.639169f && checkrect2 && GameObject.Find("Tweezer").transform.childCount==1){
						Debug.Log("inside the condtion 2");
						GameObject.Find("Tweezer").GetComponent<tk2dSpriteAnimator>().Play();
						GameObject.Find("Bone4").transform.parent=GameObject.Find("Tweezer").transform;
						GameObject.Find("Bone4").transform.localPosition=new Vector2(-1.769622f,-0.3778895f);
						GameObject.Find("Bone4").transform.renderer.sortingOrder=25;
						iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("x",0.804107475f,"y",-1.266099f,"easeType",iTween.EaseType.linear,"time",0.5f,
						                                                 "oncomplete","","oncompletetarget",this.gameObject));
						checkrect2=false;
					}
				}
			}
		}
		if(GameObject.Find("Checkrect").transform.position.y > -0.606454051f){
			if(GameObject.Find("Checkrect").transform.position.y < -0.0346152f){
				if(GameObject.Find("Checkrect").transform.position.x < -1.130588f){
					if(GameObject.Find("Checkrect").transform.position.x > -2.011758f && checkrect3 && GameObject.Find("Tweezer").transform.childCount==1){
						Debug.Log("inside the condtion 3");
						GameObject.Find("Tweezer").GetComponent<tk2dSpriteAnimator>().Play();
						GameObject.Find("Bone2").transform.parent=GameObject.Find("Tweezer").transform;
						GameObject.Find("Bone2").transform.localPosition=new Vector2(-2.325612f,-0.4597888f);
						GameObject.Find("Bone2").transform.renderer.sortingOrder=25;
						iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("x",0.804107475f,"y",-1.266099f,"easeType",iTween.EaseType.linear,"time",0.5f,
						                                                 "oncomplete","","oncompletetarget",this.gameObject));
						checkrect3=false;
					}
				}
			}
		}
		// Bone drop rectangle: x between 0.126 and 1.975, y between -2.034 and -0.792. Reparenting
		// the bone to Plate brings the Tweezer's child count back to 1 and allows the next
		// pick-up. When Plate rises again, the bone comes back into this rectangle as a child of
		// Plate, but plate1 is already false, so the drop does not fire again.
		if(GameObject.Find("Bone5").transform.position.y > -2.034265f){
			if(GameObject.Find("Bone5").transform.position.y < -0.7917537f){
				if(GameObject.Find("Bone5").transform.position.x < 1.975381f){
					if(GameObject.Find("Bone5").transform.position.x > 0.1256998f && plate1){
						GameObject.Find("ItemPlaced").audio.Play();
						Debug.Log("inside the condtion 4");
						GameObject.Find("Tweezer").GetComponent<tk2dSpriteAnimator>().SetFrame(0);
						GameObject.Find("Bone5").transform.parent=GameObject.Find("Plate").transform;
						GameObject.Find("Bone5").transform.localPosition=new Vector2(-0.065283f,0.08368492f);
						GameObject.Find("Bone5").transform.renderer.sortingOrder=20;
						// Plate leaves downward to y -7.266 with its bones attached.
						iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("x",0.804107475f,"y",-7.266099f,"easeType",iTween.EaseType.linear,"time",1f,
						                                                   "oncomplete","","oncompletetarget",this.gameObject));
						plate1=false;
					}
				}
			}
		}
		if(GameObject.Find("Bone4").transform.position.y > -2.034265f){
			if(GameObject.Find("Bone4").transform.position.y < -0.7917537f){
				if(GameObject.Find("Bone4").transform.position.x < 1.975381f){
					if(GameObject.Find("Bone4").transform.position.x > 0.1256998f && plate2){
						GameObject.Find("ItemPlaced").audio.Play();
						Debug.Log("inside the condtion 5");
						GameObject.Find("Tweezer").GetComponent<tk2dSpriteAnimator>().SetFrame(0);
						GameObject.Find("Bone4").transform.parent=GameObject.Find("Plate").transform;
						GameObject.Find("Bone4").transform.localPosition=new Vector2(-0.2793944f,-0.2327905f);
						GameObject.Find("Bone4").transform.renderer.sortingOrder=20;
						iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("x",0.804107475f,"y",-7.266099f,"easeType",iTween.EaseType.linear,"time",1f,
						                                                   "oncomplete","","oncompletetarget",this.gameObject));
						plate2=false;
					}
				}
			}
		}
		if(GameObject.Find("Bone2").transform.position.y > -2.034265f){
			if(GameObject.Find("Bone2").transform.position.y < -0.7917537f){
				if(GameObject.Find("Bone2").transform.position.x < 1.975381f){
					if(GameObject.Find("Bone2").transform.position.x > 0.1256998f && plate3){
						GameObject.Find("ItemPlaced").audio.Play();
						Debug.Log("inside the condtion 6");
						GameObject.Find("Tweezer").GetComponent<tk2dSpriteAnimator>().SetFrame(0);
						GameObject.Find("Bone2").transform.parent=GameObject.Find("Plate").transform;
						GameObject.Find("Bone2").transform.renderer.sortingOrder=20;
						GameObject.Find("Bone2").transform.localPosition=new Vector2(0.07313937f,-0.06502438f);
						iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("x",0.804107475f,"y",-7.266099f,"easeType",iTween.EaseType.linear,"time",1f,
						                                                   "oncomplete","","oncompletetarget",this.gameObject));
						plate3=false;
					}
				}
			}
		}
		// Runs once, after all three bones are on Plate. The Tweezer loses Drag and leaves to x
		// -10, and childparentdestroy then rebuilds Plate for the next step.
		if(plate1==false && plate2==false && plate3==false && alldoneplates){
			alldoneplates=false;
			Destroy(GameObject.Find("Tweezer").GetComponent<Drag>());
			iTween.MoveTo(GameObject.Find("Tweezer"),iTween.Hash("x",-10f,"easeType",iTween.EaseType.linear,"time",1f,
			                                                     "oncomplete","childparentdestroy","oncompletetarget",this.gameObject));
			
		}
		// Boneset, plates and drills share one target rectangle: x between -0.608 and -0.009, y
		// between -1.499 and 0.205. The flag conditions require the order Boneset, then plates,
		// then drills. On a drop, each object is snapped to a fixed point outside the rectangle.
		if(GameObject.Find("Boneset").transform.position.y > -1.498654f){
			if(GameObject.Find("Boneset").transform.position.y < 0.2051238f){
				if(GameObject.Find("Boneset").transform.position.x < -0.008745968f){
					if(GameObject.Find("Boneset").transform.position.x > -0.6079605f && donebone){
						Destroy(GameObject.Find("Boneset").GetComponent<Drag>());
						indicationhand.SetActive(false);
						Debug.Log("inside the condtion the boneeeeeeeeeeeeeeee");
						GameObject.Find("ItemPlaced").audio.Play();
						GameObject.Find("Boneset").transform.position=new Vector2(-1.423878f,-0.473519f);
						donebone=false;
					}
				}
			}
		}
		if(GameObject.Find("plates").transform.position.y > -1.498654f){
			if(GameObject.Find("plates").transform.position.y < 0.2051238f){
				if(GameObject.Find("plates").transform.position.x < -0.008745968f){
					if(GameObject.Find("plates").transform.position.x > -0.6079605f && doneplate1 && donebone==false){
						Destroy(GameObject.Find("plates").GetComponent<Drag>());
						GameObject.Find("ItemPlaced").audio.Play();
						Debug.Log("inside the condtion the platess");
						indicationhand.SetActive(false);
						GameObject.Find("plates").transform.position=new Vector2(-1.366838f,0.01156151f);
						// The drills are brought to (-2.69, 4.15) only after the plates are
						// placed.
						iTween.MoveTo(GameObject.Find("drills"),iTween.Hash("x",-2.69f,"y",4.15f,"easeType",iTween.EaseType.linear,"time",1f));
						doneplate1=false;
					}
				}
			}
		}
		if(GameObject.Find("drills").transform.position.y > -1.498654f){
			if(GameObject.Find("drills").transform.position.y < 0.2051238f){
				if(GameObject.Find("drills").transform.position.x < -0.008745968f){
					// Requires the plates to be placed already, and clears the shared GameManager
					// flag that Start set to true.
					if(GameObject.Find("drills").transform.position.x > -0.6079605f && GameManager.Instance.doneDrill && doneplate1==false){
						Destroy(GameObject.Find("drills").GetComponent<Drag>());
						GameObject.Find("ItemPlaced").audio.Play();
						GameManager.Instance.doneDrill=false;
					}
				}
			}
		}
		// Final condition of this phase. Boneset and plates are reparented to BigImage so they
		// leave along with it when xraygone slides BigImage away.
		if(donebone==false && GameManager.Instance.doneDrill==false && donexray){
			GameObject.Find("plates").transform.parent=GameObject.Find("BigImage").transform;
			GameObject.Find("Boneset").transform.parent=GameObject.Find("BigImage").transform;
			iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("y",-10f,"easeType",iTween.EaseType.linear,"time",1f,
			                                                    "oncomplete","xraygone","oncompletetarget",this.gameObject));
			donexray=false;
		}
	}
	/// <summary>
	/// Second step of the dip chain: moves Scissor over the bowl, then calls Rotate.
	/// </summary>
	void setpostion()
	{
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("position",new Vector3(1.761176f,1.22612f,0),"easeType",iTween.EaseType.easeOutBack,"time",1f,
		                                                     "oncomplete","Rotate","oncompletetarget",this.gameObject));
		
	}
	/// <summary>
	/// Raises the bowl's lower half to sorting order 15 during the dip; Bowlgone puts it back to 3.
	/// </summary>
	void Rotate()
	{
		GameObject.Find("dipsound").audio.Play();
		iTween.RotateTo(GameObject.Find("Scissor"),iTween.Hash("z",0,"easeType",iTween.EaseType.easeOutBack,"time",1f,
		                                                       "oncomplete","Bowlgone","oncompletetarget",this.gameObject));
		GameObject.Find("Bowllower").renderer.sortingOrder=15;
	}
	/// <summary>
	/// Changes Scissor to the Antiseptic_Cooten2 sprite and slides the bowl off to x 7, then calls
	/// Applydrag.
	/// </summary>
	void Bowlgone()
	{
		GameObject.Find("Bowllower").renderer.sortingOrder=3;
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Scissor").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Antiseptic_Cooten2"));
		iTween.MoveTo(GameObject.Find("AnticeoticBowl"),iTween.Hash("x",7.0f,"easeType",iTween.EaseType.easeOutBack,"time",1f,
		                                                            "oncomplete","Applydrag","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// End of the dip chain: Scissor is placed again, the hint loop shows the path toward the rub
	/// area, and Drag is restored so the player can rub.
	/// </summary>
	void Applydrag()
	{
		indicationhand.SetActive(true);
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("position",new Vector3(1.548086f,1.283711f,0f),"easeType",iTween.EaseType.linear,"time",1f,
		                                                     "oncomplete","","oncompletetarget",this.gameObject));
		indicationhand.transform.position=new Vector2(1.208249f,0.579776f);
		iTween.MoveTo(indicationhand,iTween.Hash("x",-1.364754f,"y",-0.6572447f,"easeType",iTween.EaseType.linear,"time",1f,
		                                                                                                                     "loopType",iTween.LoopType.loop));
		GameObject.Find("Scissor").AddComponent<Drag>();
	}
	void removeanticeptic()
	{
	}
	/// <summary>
	/// Assigning AnimationCompleted replaces any earlier handler on that animator instead of adding
	/// to it; each show method below follows the same pattern.
	/// </summary>
	void injectionshow()
	{
		injectionanmim.SetActive(true);
		injectionanmim.GetComponent<tk2dSpriteAnimator>().Play();
		injectionanmim.GetComponent<tk2dSpriteAnimator>().AnimationCompleted=completeinjection;
	}
	void opnershow()
	{

		opneranmim.SetActive(true);
		opneranmim.GetComponent<tk2dSpriteAnimator>().Play();
		opneranmim.GetComponent<tk2dSpriteAnimator>().AnimationCompleted=completeopner;
	}
	void donestichess()
	{
		stichesanmim.SetActive(true);
		stichesanmim.GetComponent<tk2dSpriteAnimator>().Play();
		stichesanmim.GetComponent<tk2dSpriteAnimator>().AnimationCompleted=completestiches;
	}
	/// <summary>
	/// The blood and scalpel animations start together; the cleaning step in Update later fades
	/// BloodAnim through its alpha.
	/// </summary>
	void Scalapleshow()
	{
		scalapaleanmim.SetActive(true);
		bloodanmim.SetActive(true);
		bloodanmim.GetComponent<tk2dSpriteAnimator>().Play();
		scalapaleanmim.GetComponent<tk2dSpriteAnimator>().Play();
		scalapaleanmim.GetComponent<tk2dSpriteAnimator>().AnimationCompleted=completescalpale;

	}
	
	/// <summary>
	/// Called by tk2d when the injection clip ends. It marks the spot, spins the animation away,
	/// slides tool1 out to x 7 and tool2 in, then indicationtool points the hint at the next tool.
	/// </summary>
	void completeinjection(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		injectionaspot.SetActive(true);
		iTween.RotateTo(GameObject.Find("injectionAnim"),iTween.Hash("z",1080
		                                                             ));
		iTween.ScaleTo(GameObject.Find("injectionAnim"),iTween.Hash("x",0,"y",0,
		                                                            "oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find("Sparkles").renderer.sortingOrder=30;
		GameObject.Find("Sparkles").particleSystem.Play();
		GameObject.Find("sparklesound").audio.Play();
		iTween.MoveTo(GameObject.Find("tool1"),iTween.Hash("x",7,"easeType",iTween.EaseType.easeInBack,"time",1f,
		                                                   "oncomplete","","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("tool2"),iTween.Hash("x",0.6453797f,"y",0.2452222f,"easeType",iTween.EaseType.easeOutBack,"time",1f,
		                                                   "oncomplete","indicationtool","oncompletetarget",this.gameObject));

	}
	/// <summary>
	/// End of the stitching animation; it enables the bandage button through bandagetrue.
	/// </summary>
	void completestiches(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		GameObject.Find("Sparkles").renderer.sortingOrder=30;
		GameObject.Find("Sparkles").particleSystem.Play();
		GameObject.Find("sparklesound").audio.Play();
		bandagetrue=true;
	}
	/// <summary>
	/// Drops the scalpel animation to sorting order 0, pulses Cottonuser and arms cottonusecotton.
	/// </summary>
	void completescalpale(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		GameObject.Find("scalapaleanmim").renderer.sortingOrder=0;
		Utils.ZoomInOutModifier(GameObject.Find("Cottonuser"), 1.0f, 1.1f, 1.1f, 0.5f);
		readytocotton=true;
	}
	/// <summary>
	/// Swaps tool2 out for tool3, and zoominmodifire then pulses the Tweezer button.
	/// </summary>
	void completeopner(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.MoveTo(GameObject.Find("tool2"),iTween.Hash("x",7,"easeType",iTween.EaseType.easeInBack,"time",1f,
		                                                   "oncomplete","","oncompletetarget",this.gameObject));
		
		iTween.MoveTo(GameObject.Find("tool3"),iTween.Hash("x",0.6453797f,"y",0.2452222f,"easeType",iTween.EaseType.easeOutBack,"time",1f,
		                                                   "oncomplete","zoominmodifire","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// End of the closing animation: the Stiches tool gets its pulse, Drag and a hint loop from
	/// (2.95, -0.65) to (-0.69, -0.65).
	/// </summary>
	void completecloseanim(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		GameObject.Find("Closeanim").SetActive(false);
		Utils.ZoomInOutModifier(GameObject.Find("Stiches"), 1.0f, 1.1f, 1.1f, 0.5f);
		GameObject.Find("Stiches").AddComponent<Drag>();
		indicationhand.SetActive(true);
		indicationhand.transform.position=new Vector2(2.94882f,-0.6507322f);
		iTween.MoveTo(indicationhand,iTween.Hash("x",-0.6891294f,"y",-0.6507322f,"easeType",iTween.EaseType.linear,"time",1f,
		                                                                                                                     "loopType",iTween.LoopType.loop));
		readytocotton=true;
	}
	void secondtoolcome()
	{
		iTween.MoveTo(GameObject.Find("tool2"),iTween.Hash("x",7,"easeType",iTween.EaseType.linear,"time",1f,
		                                                   "oncomplete","secondtoolcome","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Handler for the Tweezer button. Destroying the tk2dButton stops it from firing again, and
	/// iTween.Stop ends the pulse started by zoominmodifire. BigImage and the Tweezer then move
	/// into place for the bone pick-ups.
	/// </summary>
	void Tweezer()
	{
		Destroy(GameObject.Find("Tweezerbtn").GetComponent<tk2dButton>());
		iTween.Stop(GameObject.Find("Tweezerbtn"));
		iTween.MoveTo(GameObject.Find("BigImage"),iTween.Hash("x",-0.5696102f,"y",0.04428148f,"easeType",iTween.EaseType.linear,"time",1f,
		                                                     "oncomplete","","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("Tweezer"),iTween.Hash("x",1.706461f,"y",0.04879475f,"easeType",iTween.EaseType.linear,"time",1f,
		                                                       				"oncomplete","","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// The bones are moved under SurgeryScene so they no longer follow Plate. Boneset and plates
	/// become children of Plate, set 0.5 to the left and 0.8 to the right of its current position,
	/// so they ride up with it. For example, if Plate has finished its slide to (0.804, -7.266),
	/// Boneset lands at (0.304, -7.266) and plates at (1.604, -7.266).
	/// </summary>
	void childparentdestroy()
	{
		GameObject.Find("Bone2").transform.parent=GameObject.Find("SurgeryScene").transform;
		GameObject.Find("Bone5").transform.parent=GameObject.Find("SurgeryScene").transform;
		GameObject.Find("Bone4").transform.parent=GameObject.Find("SurgeryScene").transform;
		iTween.MoveTo(GameObject.Find("Plate"),iTween.Hash("x",0.804107475f,"y",-1.266099f,"easeType",iTween.EaseType.linear,"time",1f,
		                                                     "oncomplete","indicationhadncome","oncompletetarget",this.gameObject));
		GameObject.Find("Boneset").transform.parent=GameObject.Find("Plate").transform;
		GameObject.Find("plates").transform.parent=GameObject.Find("Plate").transform;
		GameObject.Find("Boneset").transform.position=new Vector2(GameObject.Find("Plate").transform.position.x-0.5f,GameObject.Find("Plate").transform.position.y);
		GameObject.Find("plates").transform.position=new Vector2(GameObject.Find("Plate").transform.position.x+0.8f,GameObject.Find("Plate").transform.position.y);
	}
	/// <summary>
	/// Slides BigImage, which now carries Boneset and plates, out to x 10, then calls
	/// startcloseanim.
	/// </summary>
	void xraygone()
	{
		iTween.MoveTo(GameObject.Find("BigImage"),iTween.Hash("x",10f,"y",0.04428148f,"easeType",iTween.EaseType.linear,"time",1f,
		                                                      				"oncomplete","startcloseanim","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Hides the opener animation, shows the scalpel animation again and plays the closing
	/// animation, whose end calls completecloseanim.
	/// </summary>
	void startcloseanim()
	{
		opneranmim.SetActive(false);
		scalapaleanmim.SetActive(true);
		closeanim.SetActive(true);
		closeanim.GetComponent<tk2dSpriteAnimator>().Play();
		closeanim.GetComponent<tk2dSpriteAnimator>().AnimationCompleted=completecloseanim;
	}
	/// <summary>
	/// Bandage button handler. Before stitching is done it does nothing; afterwards it slides in
	/// the dialog and removes its own button so it fires only once.
	/// </summary>
	void bandage()
	{
		if(bandagetrue)
		{
			iTween.MoveTo(GameObject.Find("dialogband"),iTween.Hash("x",-0.6891294f,"easeType",iTween.EaseType.linear,"time",1f));
			Destroy(GameObject.Find("Bandagebtnuse").GetComponent<tk2dButton>());

		}
	}
	/// <summary>
	/// End of the bandage clip: shows the Forward button and plays the end particles.
	/// </summary>
	void completebandage(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		forwardbtn.SetActive(true);
		GameObject.Find("endparticalsystem").renderer.sortingOrder=20;
		GameObject.Find("endparticalsystem").particleSystem.Play();
	}
	/// <summary>
	/// Cotton button handler, which works only after readytocotton is set. It stops the pulse,
	/// removes the button, grows CottonCleanBlood back to full scale and sets its BoxCollider to a
	/// unit size.
	/// </summary>
	void cottonusecotton()
	{
		if(readytocotton){
			iTween.Stop(GameObject.Find("Cottonuser"));
			Destroy(GameObject.Find("Cottonuser").GetComponent<tk2dButton>());
			iTween.RotateTo(GameObject.Find("CottonCleanBlood"),iTween.Hash("z",1080
			                                                                ));
			iTween.ScaleTo(GameObject.Find("CottonCleanBlood"),iTween.Hash("x",1f,"y",1f,
			                                                             "oncomplete","","oncompletetarget",this.gameObject));
			GameObject.Find("CottonCleanBlood").GetComponent<BoxCollider>().size=new Vector3(1,1,1);
		}
	}
	/// <summary>
	/// Plays the press sound and loads scene index 8.
	/// </summary>
	void forward()
	{
		GameObject.Find("BtnPress").audio.Play();
		Application.LoadLevel(8);
	}
	/// <summary>
	/// Plays the press sound and loads scene index 3, the same scene the Android back key loads.
	/// </summary>
	void bakward()
	{
		GameObject.Find("BtnPress").audio.Play();
		Application.LoadLevel(3);
	}
	/// <summary>
	/// Runs after tool2 arrives: the hint loop runs from (3.02, 0.96) to (-1.21, -0.86).
	/// </summary>
	void indicationtool()
	{
		indicationhand.SetActive(true);
		indicationhand.transform.position=new Vector2(3.024459f,0.9630319f);
		iTween.MoveTo(indicationhand,iTween.Hash("x",-1.208222f,"y",-0.8613995f,"easeType",iTween.EaseType.linear,"time",1f,
			                                                   "loopType",iTween.LoopType.loop));
	}
	void zoominmodifire()
	{
		Utils.ZoomInOutModifier(GameObject.Find("Tweezerbtn"), 1.0f, 1.1f, 1.1f, 0.5f);
	}
	/// <summary>
	/// Runs after Plate returns in childparentdestroy: the hint loop shows the drop path for the
	/// Boneset step.
	/// </summary>
	void indicationhadncome()
	{
		indicationhand.SetActive(true);
		indicationhand.transform.position=new Vector2(-0.217941f,-1.61045f);
		iTween.MoveTo(indicationhand,iTween.Hash("x",-1.590104f,"y",-0.7871517f,"easeType",iTween.EaseType.linear,"time",1f,
			                                                   "loopType",iTween.LoopType.loop));
	}
	/// <summary>
	/// Stores the chosen bandage index in GameManager and plays the clip named "band" plus that
	/// index. For example, i = 2 plays "band2", and a clip name that does not exist in the library
	/// would have nothing to play. Its completion shows the Forward button.
	/// </summary>
	void band(int i)
	{
		GameManager.Instance.bandageSelected=i;
		iTween.MoveTo(GameObject.Find("dialogband"),iTween.Hash("x",-6.65f,"easeType",iTween.EaseType.linear,"time",1f));
		bandageanmim.SetActive(true);
		bandageanmim.GetComponent<tk2dSpriteAnimator>().Play("band"+i);
		bandageanmim.GetComponent<tk2dSpriteAnimator>().AnimationCompleted=completebandage;

	}
}
