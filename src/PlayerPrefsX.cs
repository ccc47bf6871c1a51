/*
 * Stores booleans in PlayerPrefs as integers, 1 for true and 0 for false, through static helpers.
 */
using UnityEngine;

	[System.Serializable]
public class PlayerPrefsX : MonoBehaviour {
	
		public static void SetBool(string name, bool value){
			PlayerPrefs.SetInt(name, value ? 1 : 0);
		}
		
		public static bool GetBool(string name){
			// Any stored value other than 1 reads as false, including the 0 that GetInt returns
			// for a missing key.
			return PlayerPrefs.GetInt(name) == 1 ? true : false;
		}
		
		public static bool GetBool(string name, bool defaultValue){
			// The default is used only when the key is absent, not when the key holds a value
			// other than 1.
			return PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue;
		}
}
