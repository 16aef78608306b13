/*
 * Keeps the first-run flag, the coin count and the language in PlayerPrefs. Ints that were never
 * saved read as 0, so a fresh install starts with no coins and a zero flag.
 */
using UnityEngine;

public class MyPlayerPrefsManager {
	
	public static int loadZeroIfFirstTime(){
		return PlayerPrefs.GetInt("zeroIfFirstTime", 0);
	}
	
	public static void saveZeroIfFirstTime(int value){
		PlayerPrefs.SetInt("zeroIfFirstTime", value);
	}
	
	public static int loadCoin(){
		return PlayerPrefs.GetInt("coin", 0);
	}
	
	public static void saveCoin(int coin){
		PlayerPrefs.SetInt("coin", coin);
	}
	
	public static void saveLanguage(string language){
		PlayerPrefs.SetString("language", language);
	}
}
