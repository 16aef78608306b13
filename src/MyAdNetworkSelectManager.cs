using UnityEngine;

public class MyAdNetworkSelectManager : MonoBehaviour {
	
	//Flurry is the only ad network: when it has no ad, none is shown
	public void ShowBanner_TryAnother(string failedNetwork){
		Debug.Log("MyAdNetworkSelectManager. No banner from " + failedNetwork + ", no other network: no banner shown");
	}
	
	public void ShowInterstitial_TryAnother(string failedNetwork){
		Debug.Log("MyAdNetworkSelectManager. No interstitial from " + failedNetwork + ", no other network: no interstitial shown");
	}
}
