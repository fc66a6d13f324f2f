/*
 * Holds string constants shared across the game: item category names, store and analytics
 * identifiers, a share message, dialog names and per-item lock keys. Every member is a public
 * const string, so other code reads them through the class name and no instance of this
 * MonoBehaviour has to exist in a scene. Most lock groups start with a CHECK_..._UNLOCK_STATE
 * prefix, followed by numbered keys that begin with that prefix. The groups differ in size and in
 * whether every key follows the pattern.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour
{
		/*
	 * Object attach type
	 */
		public const string DIALOG_ITEM_MASK = "Mask";

		public const string DIALOG_ITEM_CLOTH = "Cloth";

		public const string DIALOG_ITEM_STETHOSCOP = "stethoscope";

		public const string DIALOG_ITEM_BANDAGE = "bandage";

		/// <summary>
		/// "Hat" here and "hat" in DIALOG_ITEM_HATS differ only by letter case. Under
		/// case-sensitive comparison they are two distinct keys, so swapping one constant for the
		/// other changes which category matches.
		/// </summary>
		public const string DIALOG_ITEM_HAT = "Hat";

		public const string DIALOG_ITEM_HEALER = "HEALER";

		public const string DIALOG_ITEM_SCIOR = "SCIOR";

		public const string DIALOG_ITEM_MOUTH = "mouth";

		public const string DIALOG_ITEM_HATS = "hat";

		public const string DIALOG_ITEM_LENS = "lens";

		public const string DIALOG_ITEM_DRESSES = "dresses";

		public const string DIALOG_ITEM_BACKGROUND = "back";


		public const string KEY = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";


		/// <summary>
		/// Only the name of the first-launch flag lives here. Where the flag is stored, and what
		/// counts as its default, is decided by the code that reads it.
		/// </summary>
		public const string IS_FIRST_TIME = "isFirstTime";

		/// <summary>
		/// Share message text. It starts with a space and contains an embedded newline, so it shows
		/// on two lines wherever newlines are rendered.
		/// </summary>
		public const string FACEBOOK_TEXT = " Hey Friends! Be a surgeon and use your surgery skills to treat these injured patients in this surgery game for kids. Download Ankle Surgery Doctor NOW.!\nhttps://play.google.com/store/apps/details?id=com.example.doctorgame";


		/// <summary>
		/// Store product identifiers for unlock purchases. Each value equals the FLURRY_UNLOCK_
		/// constant for the same item below, so one string serves as both the purchase id and the
		/// analytics event name. Editing one without the other makes them diverge.
		/// </summary>
		public const string STORE_UNLOCK_ALL = "sm_unlock_all";

		public const string STORE_UNLOCK_MASK = "sm_unlock_MASK";

		public const string STORE_UNLOCK_BANDAGE = "sm_unlock_BANDAGE";
	
		public const string STORE_UNLOCK_CLOTH = "sm_unlock_CLOTH";

		public const string STORE_UNLOCK_MEATCHICKEN = "sm_unlock_MEATCHICKEN";




		/// <summary>
		/// Analytics event names. The FLURRY_UNLOCK_ entries repeat the store ids above, and the
		/// remaining entries are plain action labels.
		/// </summary>
		public const string FLURRY_STORE = "Store";

		public const string FLURRY_UNLOCK_ALL = "sm_unlock_all";
	
		public const string	FLURRY_UNLOCK_BANDAGE = "sm_unlock_BANDAGE";

		public const string FLURRY_UNLOCK_MASK = "sm_unlock_MASK";		

		public const string FLURRY_UNLOCK_CLOTH = "sm_unlock_CLOTH";

		public const string FLURRY_UNLOCK_MEATCHICKEN = "sm_unlock_MEATCHICKEN";

		public const string FLURRY_MOREFUN = "MoreFun";

		public const string FLURRY_CAPTURE = "Capture";

		public const string FLURRY_REPLAY = "Replay";

		public const string FLURRY_FACEBOOK = "facebook";

		public const string FLURRY_FACEBOOK_PAGE_LIKE = "Zalvozo Page Like";

		public const string FLURRY_HOME = "home";

		public const string FLURRY_PALLETE = "pallete";

		public const string FLURRY_RESET = "Reset";



		/**********************************************************************************
	 * UNLOCK state Constants
	**********************************************************************************/

		public const string CHECK_BANDAGES_UNLOCK_STATE = "BANDAGES_";

		/// <summary>
		/// Bandage lock keys. Numbers 1 to 14 are the BANDAGES_ prefix above, then the number, then
		/// _LOCKED. For example, CHECK_BANDAGES_UNLOCK_STATE + 3 + "_LOCKED" gives the value of
		/// BANDAGES_3_LOCKED.
		/// </summary>
		public const string BANDAGES_1_LOCKED = "BANDAGES_1_LOCKED";

		public const string BANDAGES_2_LOCKED = "BANDAGES_2_LOCKED";

		public const string BANDAGES_3_LOCKED = "BANDAGES_3_LOCKED";

		public const string BANDAGES_4_LOCKED = "BANDAGES_4_LOCKED";

		public const string BANDAGES_5_LOCKED = "BANDAGES_5_LOCKED";

		public const string BANDAGES_6_LOCKED = "BANDAGES_6_LOCKED";

		public const string BANDAGES_7_LOCKED = "BANDAGES_7_LOCKED";

		public const string BANDAGES_8_LOCKED = "BANDAGES_8_LOCKED";

		public const string BANDAGES_9_LOCKED = "BANDAGES_9_LOCKED";

		public const string BANDAGES_10_LOCKED = "BANDAGES_10_LOCKED";

		public const string BANDAGES_11_LOCKED = "BANDAGES_11_LOCKED";

		public const string BANDAGES_12_LOCKED = "BANDAGES_12_LOCKED";

		public const string BANDAGES_13_LOCKED = "BANDAGES_13_LOCKED";

		public const string BANDAGES_14_LOCKED = "BANDAGES_14_LOCKED";

		public const string BANDAGES_15_LOCKED = "BANDAGE_15_LOCKED";



		/// <summary>
		/// Mask lock keys. MASK_1 through MASK_14 follow the same prefix, number, _LOCKED pattern
		/// as the bandage group.
		/// </summary>
		public const string CHECK_MASK_UNLOCK_STATE = "MASK_";

		public const string MASK_1_LOCKED = "MASK_1_LOCKED";

		public const string MASK_2_LOCKED = "MASK_2_LOCKED";

		public const string MASK_3_LOCKED = "MASK_3_LOCKED";

		public const string MASK_4_LOCKED = "MASK_4_LOCKED";

		public const string MASK_5_LOCKED = "MASK_5_LOCKED";

		public const string MASK_6_LOCKED = "MASK_6_LOCKED";

		public const string MASK_7_LOCKED = "MASK_7_LOCKED";

		public const string MASK_8_LOCKED = "MASK_8_LOCKED";

		public const string MASK_9_LOCKED = "MASK_9_LOCKED";

		public const string MASK_10_LOCKED = "MASK_10_LOCKED";

		public const string MASK_11_LOCKED = "MASK_11_LOCKED";

		public const string MASK_12_LOCKED = "MASK_12_LOCKED";

		public const string MASK_13_LOCKED = "MASK_13_LOCKED";

		public const string MASK_14_LOCKED = "MASK_14_LOCKED";
	
		public const string MASK_15_LOCKED = "MASK_14_LOCKED";

		/// <summary>
		/// All fifteen cloth keys follow the pattern. For example, CHECK_CLOTH_UNLOCK_STATE + 7 +
		/// "_LOCKED" yields "CLOTH_7_LOCKED", the value of CLOTH_7_LOCKED.
		/// </summary>
		public const string CHECK_CLOTH_UNLOCK_STATE = "CLOTH_";

		public const string CLOTH_1_LOCKED = "CLOTH_1_LOCKED";

		public const string CLOTH_2_LOCKED = "CLOTH_2_LOCKED";

		public const string CLOTH_3_LOCKED = "CLOTH_3_LOCKED";

		public const string CLOTH_4_LOCKED = "CLOTH_4_LOCKED";

		public const string CLOTH_5_LOCKED = "CLOTH_5_LOCKED";

		public const string CLOTH_6_LOCKED = "CLOTH_6_LOCKED";

		public const string CLOTH_7_LOCKED = "CLOTH_7_LOCKED";

		public const string CLOTH_8_LOCKED = "CLOTH_8_LOCKED";

		public const string CLOTH_9_LOCKED = "CLOTH_9_LOCKED";

		public const string CLOTH_10_LOCKED = "CLOTH_10_LOCKED";

		public const string CLOTH_11_LOCKED = "CLOTH_11_LOCKED";

		public const string CLOTH_12_LOCKED = "CLOTH_12_LOCKED";

		public const string CLOTH_13_LOCKED = "CLOTH_13_LOCKED";

		public const string CLOTH_14_LOCKED = "CLOTH_14_LOCKED";

		public const string CLOTH_15_LOCKED = "CLOTH_15_LOCKED";
	


		/// <summary>
		/// The stethoscope and hat groups hold ten keys each, not fifteen. Code that builds keys
		/// from either prefix must stop at 10, or it forms strings that no constant defines.
		/// </summary>
		public const string CHECK_STETHOSCOP_UNLOCK_STATE = "STETHOSCOP_";

		public const string STETHOSCOP_1_LOCKED = "STETHOSCOP_1_LOCKED";

		public const string STETHOSCOP_2_LOCKED = "STETHOSCOP_2_LOCKED";

		public const string STETHOSCOP_3_LOCKED = "STETHOSCOP_3_LOCKED";

		public const string STETHOSCOP_4_LOCKED = "STETHOSCOP_4_LOCKED";

		public const string STETHOSCOP_5_LOCKED = "STETHOSCOP_5_LOCKED";

		public const string STETHOSCOP_6_LOCKED = "STETHOSCOP_6_LOCKED";

		public const string STETHOSCOP_7_LOCKED = "STETHOSCOP_7_LOCKED";

		public const string STETHOSCOP_8_LOCKED = "STETHOSCOP_8_LOCKED";

		public const string STETHOSCOP_9_LOCKED = "STETHOSCOP_9_LOCKED";

		public const string STETHOSCOP_10_LOCKED = "STETHOSCOP_10_LOCKED";

		public const string CHECK_HAT_UNLOCK_STATE = "HAT_";

		public const string HAT_1_LOCKED = "HAT_1_LOCKED";

		public const string HAT_2_LOCKED = "HAT_2_LOCKED";

		public const string HAT_3_LOCKED = "HAT_3_LOCKED";

		public const string HAT_4_LOCKED = "HAT_4_LOCKED";

		public const string HAT_5_LOCKED = "HAT_5_LOCKED";

		public const string HAT_6_LOCKED = "HAT_6_LOCKED";

		public const string HAT_7_LOCKED = "HAT_7_LOCKED";

		public const string HAT_8_LOCKED = "HAT_8_LOCKED";

		public const string HAT_9_LOCKED = "HAT_9_LOCKED";

		public const string HAT_10_LOCKED = "HAT_10_LOCKED";


	/// <summary>
	/// The NECLESSS group follows the same prefix, number, _LOCKED pattern with ten keys.
	/// </summary>
	public const string CHECK_NECLESSS_UNLOCK_STATE = "NECLESSS_";

		public const string NECLESSS_1_LOCKED = "NECLESSS_1_LOCKED";

		public const string NECLESSS_2_LOCKED = "NECLESSS_2_LOCKED";

		public const string NECLESSS_3_LOCKED = "NECLESSS_3_LOCKED";

		public const string NECLESSS_4_LOCKED = "NECLESSS_4_LOCKED";

		public const string NECLESSS_5_LOCKED = "NECLESSS_5_LOCKED";

		public const string NECLESSS_6_LOCKED = "NECLESSS_6_LOCKED";

		public const string NECLESSS_7_LOCKED = "NECLESSS_7_LOCKED";

		public const string NECLESSS_8_LOCKED = "NECLESSS_8_LOCKED";

		public const string NECLESSS_9_LOCKED = "NECLESSS_9_LOCKED";

		public const string NECLESSS_10_LOCKED = "NECLESSS_10_LOCKED";



		/// <summary>
		/// The TEXTURE, BG, FRAME and BORDER groups each hold fifteen keys that follow the pattern.
		/// For example, CHECK_BG_UNLOCK_STATE + 12 + "_LOCKED" gives "BG_12_LOCKED".
		/// </summary>
		public const string CHECK_TEXTURE_UNLOCK_STATE = "TEXTURE_";

		public const string TEXTURE_1_LOCKED = "TEXTURE_1_LOCKED";

		public const string TEXTURE_2_LOCKED = "TEXTURE_2_LOCKED";

		public const string TEXTURE_3_LOCKED = "TEXTURE_3_LOCKED";

		public const string TEXTURE_4_LOCKED = "TEXTURE_4_LOCKED";

		public const string TEXTURE_5_LOCKED = "TEXTURE_5_LOCKED";

		public const string TEXTURE_6_LOCKED = "TEXTURE_6_LOCKED";

		public const string TEXTURE_7_LOCKED = "TEXTURE_7_LOCKED";

		public const string TEXTURE_8_LOCKED = "TEXTURE_8_LOCKED";

		public const string TEXTURE_9_LOCKED = "TEXTURE_9_LOCKED";

		public const string TEXTURE_10_LOCKED = "TEXTURE_10_LOCKED";

		public const string TEXTURE_11_LOCKED = "TEXTURE_11_LOCKED";

		public const string TEXTURE_12_LOCKED = "TEXTURE_12_LOCKED";

		public const string TEXTURE_13_LOCKED = "TEXTURE_13_LOCKED";

		public const string TEXTURE_14_LOCKED = "TEXTURE_14_LOCKED";

		public const string TEXTURE_15_LOCKED = "TEXTURE_15_LOCKED";




		public const string CHECK_BG_UNLOCK_STATE = "BG_";

		public const string BG_1_LOCKED = "BG_1_LOCKED";

		public const string BG_2_LOCKED = "BG_2_LOCKED";

		public const string BG_3_LOCKED = "BG_3_LOCKED";

		public const string BG_4_LOCKED = "BG_4_LOCKED";

		public const string BG_5_LOCKED = "BG_5_LOCKED";

		public const string BG_6_LOCKED = "BG_6_LOCKED";

		public const string BG_7_LOCKED = "BG_7_LOCKED";

		public const string BG_8_LOCKED = "BG_8_LOCKED";

		public const string BG_9_LOCKED = "BG_9_LOCKED";

		public const string BG_10_LOCKED = "BG_10_LOCKED";

		public const string BG_11_LOCKED = "BG_11_LOCKED";

		public const string BG_12_LOCKED = "BG_12_LOCKED";

		public const string BG_13_LOCKED = "BG_13_LOCKED";

		public const string BG_14_LOCKED = "BG_14_LOCKED";

		public const string BG_15_LOCKED = "BG_15_LOCKED";



		public const string CHECK_FRAME_UNLOCK_STATE = "FRAME_";

		public const string FRAME_1_LOCKED = "FRAME_1_LOCKED";

		public const string FRAME_2_LOCKED = "FRAME_2_LOCKED";

		public const string FRAME_3_LOCKED = "FRAME_3_LOCKED";

		public const string FRAME_4_LOCKED = "FRAME_4_LOCKED";

		public const string FRAME_5_LOCKED = "FRAME_5_LOCKED";

		public const string FRAME_6_LOCKED = "FRAME_6_LOCKED";

		public const string FRAME_7_LOCKED = "FRAME_7_LOCKED";

		public const string FRAME_8_LOCKED = "FRAME_8_LOCKED";

		public const string FRAME_9_LOCKED = "FRAME_9_LOCKED";

		public const string FRAME_10_LOCKED = "FRAME_10_LOCKED";

		public const string FRAME_11_LOCKED = "FRAME_11_LOCKED";

		public const string FRAME_12_LOCKED = "FRAME_12_LOCKED";

		public const string FRAME_13_LOCKED = "FRAME_13_LOCKED";

		public const string FRAME_14_LOCKED = "FRAME_14_LOCKED";

		public const string FRAME_15_LOCKED = "FRAME_15_LOCKED";




		public const string CHECK_BORDER_UNLOCK_STATE = "BORDER_";

		public const string BORDER_1_LOCKED = "BORDER_1_LOCKED";

		public const string BORDER_2_LOCKED = "BORDER_2_LOCKED";

		public const string BORDER_3_LOCKED = "BORDER_3_LOCKED";

		public const string BORDER_4_LOCKED = "BORDER_4_LOCKED";

		public const string BORDER_5_LOCKED = "BORDER_5_LOCKED";

		public const string BORDER_6_LOCKED = "BORDER_6_LOCKED";

		public const string BORDER_7_LOCKED = "BORDER_7_LOCKED";

		public const string BORDER_8_LOCKED = "BORDER_8_LOCKED";

		public const string BORDER_9_LOCKED = "BORDER_9_LOCKED";

		public const string BORDER_10_LOCKED = "BORDER_10_LOCKED";

		public const string BORDER_11_LOCKED = "BORDER_11_LOCKED";

		public const string BORDER_12_LOCKED = "BORDER_12_LOCKED";

		public const string BORDER_13_LOCKED = "BORDER_13_LOCKED";

		public const string BORDER_14_LOCKED = "BORDER_14_LOCKED";

		public const string BORDER_15_LOCKED = "BORDER_15_LOCKED";



		/// <summary>
		/// Each of the last three groups pairs a prefix with a single key that does not begin with
		/// that prefix. These keys must be referenced by constant name; they cannot be composed
		/// from the prefix.
		/// </summary>
		public const string CHECK_MEATCHICKEN_UNLOCK_STATE = "SALOON_";

		public const string EMMA_LOCKED = "EMMA_LOCKED";



		public const string CHECK_CARDMAKER_UNLOCK_STATE = "CARDMAKER_";

		public const string SOPHIA_LOCKED = "SOPHIA_LOCKED";



		public const string CHECK_DRESSUP_UNLOCK_STATE = "DRESSUP_";

		public const string ORANGE_LOCKED = "ORANGE_LOCKED";

		/// <summary>
		/// Dialog identifiers, written in lowercase with underscores. They are not built from any
		/// prefix above.
		/// </summary>
		public const string RATING_DIALOG = "rating_dialog";

		public const string FACEBOOK_DIALOG = "facebook_dialog";

		public const string GAMEPLAY_DIALOG = "gameplay_dialog";
}
