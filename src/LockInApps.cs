/*
 * Writes the starting lock state of each stethoscope, mask, cloth and hat entry, plus two further
 * flags, the first time the game runs. A marker key keeps later launches from overwriting saved
 * values.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour
{
    private void Start()
    {
        // A missing key reads as false through the default. This branch therefore runs on a first
        // launch, and because the marker is set at once, it never runs again unless the saved
        // preferences are cleared.
        if (!PlayerPrefsX.GetBool("isFirstTime", false))
        {
            // These writes go to PlayerPrefs in memory; Unity writes them to storage on
            // PlayerPrefs.Save or on a normal quit.
            PlayerPrefsX.SetBool("isFirstTime", true);
            // For stethoscopes, masks and cloths, the odd-numbered entries start locked and the
            // even ones unlocked; all ten hats start unlocked.
            PlayerPrefsX.SetBool("STETHOSCOP_1_LOCKED", true);
            PlayerPrefsX.SetBool("STETHOSCOP_2_LOCKED", false);
            PlayerPrefsX.SetBool("STETHOSCOP_3_LOCKED", true);
            PlayerPrefsX.SetBool("STETHOSCOP_4_LOCKED", false);
            PlayerPrefsX.SetBool("STETHOSCOP_5_LOCKED", true);
            PlayerPrefsX.SetBool("STETHOSCOP_6_LOCKED", false);
            PlayerPrefsX.SetBool("STETHOSCOP_7_LOCKED", true);
            PlayerPrefsX.SetBool("STETHOSCOP_8_LOCKED", false);
            PlayerPrefsX.SetBool("STETHOSCOP_9_LOCKED", true);
            PlayerPrefsX.SetBool("STETHOSCOP_10_LOCKED", false);
            PlayerPrefsX.SetBool("MASK_1_LOCKED", true);
            PlayerPrefsX.SetBool("MASK_2_LOCKED", false);
            PlayerPrefsX.SetBool("MASK_3_LOCKED", true);
            PlayerPrefsX.SetBool("MASK_4_LOCKED", false);
            PlayerPrefsX.SetBool("MASK_5_LOCKED", true);
            PlayerPrefsX.SetBool("MASK_6_LOCKED", false);
            PlayerPrefsX.SetBool("MASK_7_LOCKED", true);
            PlayerPrefsX.SetBool("MASK_8_LOCKED", false);
            PlayerPrefsX.SetBool("MASK_9_LOCKED", true);
            PlayerPrefsX.SetBool("MASK_10_LOCKED", false);
            PlayerPrefsX.SetBool("CLOTH_1_LOCKED", true);
            PlayerPrefsX.SetBool("CLOTH_2_LOCKED", false);
            PlayerPrefsX.SetBool("CLOTH_3_LOCKED", true);
            PlayerPrefsX.SetBool("CLOTH_4_LOCKED", false);
            PlayerPrefsX.SetBool("CLOTH_5_LOCKED", true);
            PlayerPrefsX.SetBool("CLOTH_6_LOCKED", false);
            PlayerPrefsX.SetBool("CLOTH_7_LOCKED", true);
            PlayerPrefsX.SetBool("CLOTH_8_LOCKED", false);
            PlayerPrefsX.SetBool("CLOTH_9_LOCKED", true);
            PlayerPrefsX.SetBool("CLOTH_10_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_1_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_2_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_3_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_4_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_5_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_6_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_7_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_8_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_9_LOCKED", false);
            PlayerPrefsX.SetBool("HAT_10_LOCKED", false);
            // HEALER and SCIOR also start true; any script reading these keys must use exactly the
            // same strings, since keys are matched as written.
            PlayerPrefsX.SetBool("HEALER", true);
            PlayerPrefsX.SetBool("SCIOR", true);
        }
    }
}
