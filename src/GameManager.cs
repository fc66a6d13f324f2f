/*
 * Holds game-wide state in one lazily created object that scene scripts reach through Instance:
 * progress flags, selection indices, counters, and references to scene objects and sprites. It is
 * a plain class rather than a component, so scene loads do not destroy it, and its values persist
 * until the process ends. The corn drag script reads and advances the corn stage flags here, and
 * loadADObj binds a Java-side object on Android.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager
{
    /// <summary>
    /// Created on the first read of Instance and never replaced.
    /// </summary>
    private static GameManager instance;

    /// <summary>
    /// These three Java handles are null until loadADObj runs.
    /// </summary>
    public AndroidJavaClass adTest;

    public AndroidJavaObject _adTestObj;

    public AndroidJavaObject obj;

    public AndroidJavaObject admobADObj;

    /// <summary>
    /// Fields with an initialiser start at that value; every other bool starts false, every int 0
    /// and every reference null until a scene script sets it.
    /// </summary>
    public bool righteye = true;

    public bool lefteye = true;

    /// <summary>
    /// Scene object references outlive their scenes, so after a load they compare equal to null
    /// until they are reassigned.
    /// </summary>
    public GameObject BtnHome;
    public GameObject facebookshar;

    public GameObject boxcollider;

    public GameObject BtnEat;

    public GameObject BtnRestart;

    public ParticleSystem dryer;

    public bool doneDrill = true;

    public int bandageSelected = 1;

    public bool fruitecomplete;

    public GameObject lefteyeobj;

    public GameObject rightobj;

    private GameObject Forward;

    public int counter1 = 1;

    public bool isbubble = true;

    public GameObject Sounddryer;

    public GameObject IndicationHand;

    /// <summary>
    /// The lists are not created here, so they stay null until assigned.
    /// </summary>
    public List<GameObject> CornFirst;

    public GameObject stehoscope;

    public GameObject mask;

    public GameObject cloth;

    public bool issethoscopedone;

    public bool istharamamter;

	public bool isXraymachine;

	public bool iscutttrue;

	public bool isstichtrue;

	public bool issciortrue;

    public bool readytorub;

    public bool readytoclear;

    public bool bandage;

    public GameObject CreamonHand;

    public GameObject Cream;

    public GameObject Cuttobj;

    public GameObject indicationhand1;

    public GameObject tool1;

    public GameObject tool2;

    public GameObject tool3;

    public GameObject tool4;

    public GameObject indicationbovie1;

    public GameObject indicationbovie2;

    public GameObject indicationbovie3;

    public GameObject indicationbovie4;

    public bool isbonedone;

    public bool isplatedone;

    public int counter;

    public bool isgril;

    public bool isboy;

    /// <summary>
    /// Corn stage flags: the corn drag script drops pieces in stage one while corn1 is true, then
    /// clears it and sets corn2 once the cob empties.
    /// </summary>
    public bool corn1;

    public bool corn2;

    public bool corn3;

    /// <summary>
    /// The cob being emptied; its child count decides when a corn stage ends, so it must point at
    /// the active cob before dragging.
    /// </summary>
    public GameObject currentcorn;

    /// <summary>
    /// Assigned in the corn drag script's Awake from a scene lookup.
    /// </summary>
    public GameObject Handindication;

	public GameObject indicationbovie;

	public GameObject indicationrub;

    public bool onceLaterPressed;

    /// <summary>
    /// Stages two and three are driven by these start flags, and the corn drag script clears each
    /// one when its cob empties; the second also sets corn3.
    /// </summary>
    public bool corn2start;

    public bool corn3start;

    /// <summary>
    /// Gates every corn drag; the corn drag script sets it false when a cob empties.
    /// </summary>
    public bool readytopress;

    public bool thrmadone;

    public bool sethdone;

    public bool istruePress;

    public bool deocorstate;

    public int i_Selectedbandage;

    public int i_SelectedMask;

    public int i_SelectedCloth;

    public int i_Selectedhat;

    public int i_Selectedstetho;

    public bool istoolinuse;

    public bool readybandage;

    public bool fish;

    public bool chicken;

    public bool meet;

    public GameObject greatjob;

    public GameObject forward;

    public bool Issoapdone;

    public bool smallpressed;

    public bool mediumpressed;

    public bool largepressed;

    public bool isshower;

    public int i_SelectedFrame;

    public int i_SelectedBackground;

    public bool b_isFrameSelected;

    public bool b_isBackgroundSelected;

    public GameObject shower;

    private GameObject gameSound;

    public bool foundationcomplete = true;

    public bool blushcomplete = true;

    public bool lipsticcomplete = true;

    public bool eyebrowscomp = true;

    public bool eyeshadecomp = true;

    /// <summary>
    /// These selection indices start at 1 rather than 0.
    /// </summary>
    public int i_SelectedLevel = 1;

    public int i_SelectedCharacter = 1;

    public int i_SceneNo = 1;

    public int i_Selectedcut = 1;

    public int i_Selectedshoes = 1;

    public int i_Selecteditem = 1;

    public int i_Selectedchracter = 1;

    public int i_Selectedmouth = 1;

    public int i_Selectedeye = 1;

    public int i_SelectedBorder = 1;

    public int i_SelectedTexture = 1;

    public bool b_isHairButtonClicked;

    public bool towelcomplete = true;

    public float Toweltime = 1f;

    public bool eatscript;

    public bool b_iscut;

    public bool b_ishats;

    public bool b_isshoes;

    public bool b_isitem;

    public bool b_ischracter;

    public bool b_iseye;

    public bool b_ischarac;

    public bool b_iseyeshade;

    public bool b_ismouth;

    public bool b_isnecklessSelected;

    public bool b_isTextureSelected;

    public bool b_isBorderSelected;

    public bool b_isdress;

    public bool david;

    public bool Jasuha;

    public bool Emma;

    public bool Sophia;

    public bool CutObjectb;

    public bool ShoesObjectb;

    public bool itemObjectb;

    public bool Characterobjectb;

    public bool Mouthobjectb;

    public bool Eyeobjectb;

    public bool Hatsobjectb;

    public bool Lensobjectb;

    public bool Dressesobjectb;

    public bool backgroundobjectb;

    public bool i_firstshapeselect;

    public bool i_secondshapeselect;

    public bool i_thirdshapeselect;

    public int i_chezcakechoclate;

    public int i_chezcakestawbary;

    public int i_chezcakeorange;

    public int i_chezcakefruite;

    public int i_selectvag;

    public int i_selectchicken;

    public int i_selectchez;

    public int i_Selectedhats;

    public int i_Selectedlens;

    public int i_Selecteddresses;

    public int i_Selectbackground;

    public int i_SelecteLipstick;

    public int i_Selectedeyeshade;

    public int i_Selectmascara;

    public int addcounter;

    public int addhyzapcounter;

    public float f_MixingAlpha;

    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string s_DialogObjectName = string.Empty;

    public ParticleSystem BubbleParticalsystem;

    public ParticleSystem DropwaterParticalSystem;

    public GameObject Btnclick;

    public bool isCreamEnabled;

    public bool isSugarEnabled;

    public bool isEggOneEnabled;

    public bool isEggTwoEnabled;

    public bool isMilkEnabled;

    public bool isMixAnimEnabled;

    public bool isScoopOneDone;

    public bool isScoopTwoDone;

    public bool enteredFlagFirst;

    public bool enteredFlagSecond;

    public bool Showercomplete;

    public bool ShampoShowercomplete;

    public bool IsShave;

    public bool Renew;

    public GameObject buttonsDressup;

    public GameObject eatbtn1;

    public GameObject faceChange;

    public GameObject face;

    public bool Shavefoamcomplete = true;

    public bool sound = true;

    public int RateCounter;

    public bool EnableRateUs = true;

    public bool SteamComplete = true;

    public bool eat;

    public GameObject AnimMixing;

    public GameObject Mixture;

    public GameObject Blender;

    public GameObject CreamOnShlf;

    public GameObject EggOneOnShlf;

    public GameObject EggTwoOnShlf;

    public GameObject SugarOnShlf;

    public GameObject MilkOnshlf;

    public GameObject MilkInb;

    public GameObject CreamInb;

    public GameObject EggOneInb;

    public GameObject EggTwoInb;

    public GameObject SugarInb;

    public GameObject AnimMilk;

    public GameObject AnimSugar;

    public GameObject MixingSceneButtonNext;

    public GameObject SoundWater;

    public GameObject SoundSalt;

    public GameObject NextButtonFillingScene;

	public bool MenuAdsFlag;
	public bool MenuAdsShuffle;
 
    /// <summary>
    /// The private constructor leaves Instance as the only way to get this object.
    /// </summary>
    private GameManager()
    {
    }

    /// <summary>
    /// The first access creates the object, and every later access returns it; nothing here locks
    /// the check.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Members declared after Instance are ordinary instance fields like those above; their
    /// position in the class changes nothing.
    /// </summary>
    public GameObject shirtObject;

    public GameObject DressObject;

    public GameObject CreamOnScoop;

    public GameObject CreamOnScoopSec;

    public GameObject ScoopEmpty;

    public GameObject ScoopEmptySec;

    public GameObject Scoop1;

    public GameObject Scoop2;

    public GameObject Hand;

    public GameObject MyObject;

    public GameObject BowlFillingNext;

    public tk2dSprite _SMixture;

    public tk2dSpriteAnimator _SAMixing;

    public tk2dSpriteAnimator _SABlender;

    public List<GameObject> vegetableList;

    public GameObject Nugget;

    public float positionnuggetx;

    public float positionnuggety;

    public bool NuggetDone;

    public GameObject BrushBlus;

    public GameObject Lipstickbtn;

    public GameObject Eyebrowsbackbtn;

    public GameObject Eyeshaderbackbtn;

	public GameObject TapToEatText;

	public bool b_IsDialogClicked;

	/// <summary>
	/// Binds the Java class named below and keeps three handles: the class, the object returned by
	/// its static instance method, and the object in its static _instance field. AndroidJavaClass
	/// needs the Android runtime, so this works only in Android builds, and a Java exception
	/// surfaces as a C# exception.
	/// </summary>
	public void loadADObj()
	{
		this.adTest = new AndroidJavaClass("com.zalvozo.steak.maker.AdsClass");
		// The empty object array calls the static method with no arguments.
		this._adTestObj = this.adTest.CallStatic<AndroidJavaObject>("instance", new object[0]);
		this.obj = this.adTest.GetStatic<AndroidJavaObject>("_instance");
	}
}
