/*
 * Adds COIN_WATCH_VIDEO to the saved coins when a video is watched; when no video network is left,
 * it only logs.
 */
using UnityEngine;

public class MyVideoAdManager : MonoBehaviour {
	
	public void giveCoinsForPlayingVideo(){
		MyPlayerPrefsManager.saveCoin(MyPlayerPrefsManager.loadCoin() + MyGameConstants.COIN_WATCH_VIDEO);
	}
	
	public void ShowVideo_TryAnother(string failedNetwork){
		Debug.Log("MyVideoAdManager. No video from " + failedNetwork + ", no other video network left");
	}
}
