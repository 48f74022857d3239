/*
 * Writes fixed starting values into PlayerPrefs: volume 1, the can-flags 0, and 0 for per-level
 * tries, time, percentage, coins, rescues and wand keys. The easy and normal halves write the same
 * fifteen levels and differ only in their prefix. Keys are overwritten, not deleted, so each one
 * written here exists afterward with a value of 0 or 1. Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class statsHandler_c : MonoBehaviour
{

	/// <summary>
	/// Only writes values. PlayerPrefs keeps them in memory until it is saved, which Unity does on
	/// a normal quit or on an explicit PlayerPrefs.Save call.
	/// </summary>
	void resetPlayer(){
		// Stored as a float, unlike every other key here, which is stored as an int.
		PlayerPrefs.SetFloat("volume", 1f);
		PlayerPrefs.SetInt("canSkyJump", 0);
		// The can-flags are zeroed in the same pass as the level stats, so one call clears both.
		PlayerPrefs.SetInt("canBurst", 0);
		PlayerPrefs.SetInt("canSkyJump", 0);

		//easy realm
		//F1
		PlayerPrefs.SetInt("easy_forest_1_tries", 0);
		// Key pattern: prefix, group, number, then the stat name. Keys are plain strings, so the
		// reading side must match their spelling and case exactly.
		PlayerPrefs.SetInt("easy_forest_1_time", 0);
		PlayerPrefs.SetInt("easy_forest_1_percentage", 0);
		PlayerPrefs.SetInt("easy_forest_1_coins", 0);
		PlayerPrefs.SetInt("easy_forest_1_rescues", 0);
		PlayerPrefs.SetInt("easy_forest_1_wand", 0);
		//F2
		PlayerPrefs.SetInt("easy_forest_2_tries", 0);
		// Each level is reset one key at a time with no loop, so a level or stat is cleared only
		// if its key is listed here.
		PlayerPrefs.SetInt("easy_forest_2_time", 0);
		PlayerPrefs.SetInt("easy_forest_2_percentage", 0);
		PlayerPrefs.SetInt("easy_forest_2_coins", 0);
		PlayerPrefs.SetInt("easy_forest_2_rescues", 0);
		PlayerPrefs.SetInt("easy_forest_2_wand", 0);
		//F3
		PlayerPrefs.SetInt("easy_forest_3_tries", 0);
		PlayerPrefs.SetInt("easy_forest_3_time", 0);
		PlayerPrefs.SetInt("easy_forest_3_percentage", 0);
		PlayerPrefs.SetInt("easy_forest_3_coins", 0);
		PlayerPrefs.SetInt("easy_forest_3_rescues", 0);
		PlayerPrefs.SetInt("easy_forest_3_wand", 0);
		//C1
		PlayerPrefs.SetInt("easy_C_1_tries", 0);
		// The C group has four numbered levels, against forest's three.
		PlayerPrefs.SetInt("easy_C_1_time", 0);
		PlayerPrefs.SetInt("easy_C_1_percentage", 0);
		PlayerPrefs.SetInt("easy_C_1_coins", 0);
		PlayerPrefs.SetInt("easy_C_1_rescues", 0);
		PlayerPrefs.SetInt("easy_C_1_wand", 0);
		//C2
		PlayerPrefs.SetInt("easy_C_2_tries", 0);
		PlayerPrefs.SetInt("easy_C_2_time", 0);
		PlayerPrefs.SetInt("easy_C_2_percentage", 0);
		PlayerPrefs.SetInt("easy_C_2_coins", 0);
		PlayerPrefs.SetInt("easy_C_2_rescues", 0);
		PlayerPrefs.SetInt("easy_C_2_wand", 0);
		//C3
		PlayerPrefs.SetInt("easy_C_3_tries", 0);
		PlayerPrefs.SetInt("easy_C_3_time", 0);
		PlayerPrefs.SetInt("easy_C_3_percentage", 0);
		PlayerPrefs.SetInt("easy_C_3_coins", 0);
		PlayerPrefs.SetInt("easy_C_3_rescues", 0);
		//C4
		PlayerPrefs.SetInt("easy_C_4_tries", 0);
		PlayerPrefs.SetInt("easy_C_4_time", 0);
		PlayerPrefs.SetInt("easy_C_4_percentage", 0);
		PlayerPrefs.SetInt("easy_C_4_coins", 0);
		PlayerPrefs.SetInt("easy_C_4_rescues", 0);
		PlayerPrefs.SetInt("easy_C_4_wand", 0);
		//G1
		PlayerPrefs.SetInt("easy_G_1_tries", 0);
		// The G keys run from 1 to 4, as the C keys do.
		PlayerPrefs.SetInt("easy_G_1_time", 0);
		PlayerPrefs.SetInt("easy_G_1_percentage", 0);
		PlayerPrefs.SetInt("easy_G_1_coins", 0);
		PlayerPrefs.SetInt("easy_G_1_rescues", 0);
		PlayerPrefs.SetInt("easy_G_1_wand", 0);
		//G2
		PlayerPrefs.SetInt("easy_G_2_tries", 0);
		PlayerPrefs.SetInt("easy_G_2_time", 0);
		PlayerPrefs.SetInt("easy_G_2_percentage", 0);
		PlayerPrefs.SetInt("easy_G_2_coins", 0);
		PlayerPrefs.SetInt("easy_G_2_rescues", 0);
		PlayerPrefs.SetInt("easy_G_2_wand", 0);
		//G3
		PlayerPrefs.SetInt("easy_G_3_tries", 0);
		PlayerPrefs.SetInt("easy_G_3_time", 0);
		PlayerPrefs.SetInt("easy_G_3_percentage", 0);
		PlayerPrefs.SetInt("easy_G_3_coins", 0);
		PlayerPrefs.SetInt("easy_G_3_rescues", 0);
		//G4
		PlayerPrefs.SetInt("easy_G_4_tries", 0);
		PlayerPrefs.SetInt("easy_G_4_time", 0);
		PlayerPrefs.SetInt("easy_G_4_percentage", 0);
		PlayerPrefs.SetInt("easy_G_4_coins", 0);
		PlayerPrefs.SetInt("easy_G_4_rescues", 0);
		PlayerPrefs.SetInt("easy_G_4_wand", 0);
		//F1
		PlayerPrefs.SetInt("easy_F_1_tries", 0);
		// These F keys are a separate family from the forest keys above, even though both blocks
		// carry F1 to F3 headings.
		PlayerPrefs.SetInt("easy_F_1_time", 0);
		PlayerPrefs.SetInt("easy_F_1_percentage", 0);
		PlayerPrefs.SetInt("easy_F_1_coins", 0);
		PlayerPrefs.SetInt("easy_F_1_rescues", 0);
		PlayerPrefs.SetInt("easy_F_1_wand", 0);
		//F2
		PlayerPrefs.SetInt("easy_F_2_tries", 0);
		PlayerPrefs.SetInt("easy_F_2_time", 0);
		PlayerPrefs.SetInt("easy_F_2_percentage", 0);
		PlayerPrefs.SetInt("easy_F_2_coins", 0);
		PlayerPrefs.SetInt("easy_F_2_rescues", 0);
		PlayerPrefs.SetInt("easy_F_2_wand", 0);
		//F3
		PlayerPrefs.SetInt("easy_F_3_tries", 0);
		PlayerPrefs.SetInt("easy_F_3_time", 0);
		PlayerPrefs.SetInt("easy_F_3_percentage", 0);
		PlayerPrefs.SetInt("easy_F_3_coins", 0);
		PlayerPrefs.SetInt("easy_F_3_rescues", 0);
		//F4
		PlayerPrefs.SetInt("easy_F_4_tries", 0);
		// F4 is the last easy level written; the easy half holds fifteen levels across four
		// groups.
		PlayerPrefs.SetInt("easy_F_4_time", 0);
		PlayerPrefs.SetInt("easy_F_4_percentage", 0);
		PlayerPrefs.SetInt("easy_F_4_coins", 0);
		PlayerPrefs.SetInt("easy_F_4_rescues", 0);
		PlayerPrefs.SetInt("easy_F_4_wand", 0);

		//normal realm
		//F1
		PlayerPrefs.SetInt("normal_forest_1_tries", 0);
		// Normal repeats the easy list key for key with only the prefix changed, so a new stat or
		// level has to be added to both halves.
		PlayerPrefs.SetInt("normal_forest_1_time", 0);
		PlayerPrefs.SetInt("normal_forest_1_percentage", 0);
		PlayerPrefs.SetInt("normal_forest_1_coins", 0);
		PlayerPrefs.SetInt("normal_forest_1_rescues", 0);
		PlayerPrefs.SetInt("normal_forest_1_wand", 0);
		//F2
		PlayerPrefs.SetInt("normal_forest_2_tries", 0);
		PlayerPrefs.SetInt("normal_forest_2_time", 0);
		PlayerPrefs.SetInt("normal_forest_2_percentage", 0);
		PlayerPrefs.SetInt("normal_forest_2_coins", 0);
		PlayerPrefs.SetInt("normal_forest_2_rescues", 0);
		PlayerPrefs.SetInt("normal_forest_2_wand", 0);
		//F3
		PlayerPrefs.SetInt("normal_forest_3_tries", 0);
		PlayerPrefs.SetInt("normal_forest_3_time", 0);
		PlayerPrefs.SetInt("normal_forest_3_percentage", 0);
		PlayerPrefs.SetInt("normal_forest_3_coins", 0);
		PlayerPrefs.SetInt("normal_forest_3_rescues", 0);
		PlayerPrefs.SetInt("normal_forest_3_wand", 0);
		//C1
		PlayerPrefs.SetInt("normal_C_1_tries", 0);
		PlayerPrefs.SetInt("normal_C_1_time", 0);
		PlayerPrefs.SetInt("normal_C_1_percentage", 0);
		PlayerPrefs.SetInt("normal_C_1_coins", 0);
		PlayerPrefs.SetInt("normal_C_1_rescues", 0);
		PlayerPrefs.SetInt("normal_C_1_wand", 0);
		//C2
		PlayerPrefs.SetInt("normal_C_2_tries", 0);
		PlayerPrefs.SetInt("normal_C_2_time", 0);
		PlayerPrefs.SetInt("normal_C_2_percentage", 0);
		PlayerPrefs.SetInt("normal_C_2_coins", 0);
		PlayerPrefs.SetInt("normal_C_2_rescues", 0);
		PlayerPrefs.SetInt("normal_C_2_wand", 0);
		//C3
		PlayerPrefs.SetInt("normal_C_3_tries", 0);
		PlayerPrefs.SetInt("normal_C_3_time", 0);
		PlayerPrefs.SetInt("normal_C_3_percentage", 0);
		PlayerPrefs.SetInt("normal_C_3_coins", 0);
		PlayerPrefs.SetInt("normal_C_3_rescues", 0);
		//C4
		PlayerPrefs.SetInt("normal_C_4_tries", 0);
		PlayerPrefs.SetInt("normal_C_4_time", 0);
		PlayerPrefs.SetInt("normal_C_4_percentage", 0);
		PlayerPrefs.SetInt("normal_C_4_coins", 0);
		PlayerPrefs.SetInt("normal_C_4_rescues", 0);
		PlayerPrefs.SetInt("normal_C_4_wand", 0);
		//G1
		PlayerPrefs.SetInt("normal_G_1_tries", 0);
		PlayerPrefs.SetInt("normal_G_1_time", 0);
		PlayerPrefs.SetInt("normal_G_1_percentage", 0);
		PlayerPrefs.SetInt("normal_G_1_coins", 0);
		PlayerPrefs.SetInt("normal_G_1_rescues", 0);
		PlayerPrefs.SetInt("normal_G_1_wand", 0);
		//G2
		PlayerPrefs.SetInt("normal_G_2_tries", 0);
		PlayerPrefs.SetInt("normal_G_2_time", 0);
		PlayerPrefs.SetInt("normal_G_2_percentage", 0);
		PlayerPrefs.SetInt("normal_G_2_coins", 0);
		PlayerPrefs.SetInt("normal_G_2_rescues", 0);
		PlayerPrefs.SetInt("normal_G_2_wand", 0);
		//G3
		PlayerPrefs.SetInt("normal_G_3_tries", 0);
		PlayerPrefs.SetInt("normal_G_3_time", 0);
		PlayerPrefs.SetInt("normal_G_3_percentage", 0);
		PlayerPrefs.SetInt("normal_G_3_coins", 0);
		PlayerPrefs.SetInt("normal_G_3_rescues", 0);
		//G4
		PlayerPrefs.SetInt("normal_G_4_tries", 0);
		PlayerPrefs.SetInt("normal_G_4_time", 0);
		PlayerPrefs.SetInt("normal_G_4_percentage", 0);
		PlayerPrefs.SetInt("normal_G_4_coins", 0);
		PlayerPrefs.SetInt("normal_G_4_rescues", 0);
		PlayerPrefs.SetInt("normal_G_4_wand", 0);
		//F1
		PlayerPrefs.SetInt("normal_F_1_tries", 0);
		PlayerPrefs.SetInt("normal_F_1_time", 0);
		PlayerPrefs.SetInt("normal_F_1_percentage", 0);
		PlayerPrefs.SetInt("normal_F_1_coins", 0);
		PlayerPrefs.SetInt("normal_F_1_rescues", 0);
		PlayerPrefs.SetInt("normal_F_1_wand", 0);
		//F2
		PlayerPrefs.SetInt("normal_F_2_tries", 0);
		PlayerPrefs.SetInt("normal_F_2_time", 0);
		PlayerPrefs.SetInt("normal_F_2_percentage", 0);
		PlayerPrefs.SetInt("normal_F_2_coins", 0);
		PlayerPrefs.SetInt("normal_F_2_rescues", 0);
		PlayerPrefs.SetInt("normal_F_2_wand", 0);
		//F3
		PlayerPrefs.SetInt("normal_F_3_tries", 0);
		PlayerPrefs.SetInt("normal_F_3_time", 0);
		PlayerPrefs.SetInt("normal_F_3_percentage", 0);
		PlayerPrefs.SetInt("normal_F_3_coins", 0);
		PlayerPrefs.SetInt("normal_F_3_rescues", 0);
		//F4
		PlayerPrefs.SetInt("normal_F_4_tries", 0);
		// Last key written. Afterward, HasKey returns true for each key set here, and the key
		// holds 0 rather than being absent.
		PlayerPrefs.SetInt("normal_F_4_time", 0);
		PlayerPrefs.SetInt("normal_F_4_percentage", 0);
		PlayerPrefs.SetInt("normal_F_4_coins", 0);
		PlayerPrefs.SetInt("normal_F_4_rescues", 0);
		PlayerPrefs.SetInt("normal_F_4_wand", 0);
		
	}//resetPlayer

	/// <summary>
	/// Start does not call resetPlayer, so loading this component by itself changes no stored
	/// value.
	/// </summary>
	void Start(){

	}//Start

	void Update(){

	}//update
	
}//class
