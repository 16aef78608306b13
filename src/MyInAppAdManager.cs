/*
 * Fills the in-app ad screen. Each OnEnable, and each resume from pause, cancels pending loads and
 * clears the grid. If the network is reachable, it then posts the platform and language to the ad
 * endpoint. The reply is split on '|' and read in groups of four fields: name, description, icon
 * and URL. Each group becomes a prefab button under the grid, and clicking a button opens its URL.
 */
using UnityEngine;
using System;
using System.Collections;

public class MyInAppAdManager : MonoBehaviour {
	
	public GameObject LblAdOrder_Prefab;
	public GameObject lbl_verifyInternet;
	public GameObject lbl_loading;
	public GameObject BackButton;
	
	void Awake() {
		if (BackButton != null) {
			UIEventListener.Get(BackButton).onClick = BackButtonOnClick;
		}
	}
	
	void OnEnable() {
		// Stopping earlier coroutines first keeps an older request from adding buttons after the
		// grid has been cleared.
		StopAllCoroutines();
		DestroyInAppAdButtons();
		if(IsThereInternetConnection()){
			lbl_verifyInternet.SetActive(false);
			lbl_loading.SetActive(true);
			StartCoroutine(loadAdsNew());
		}else{
			lbl_verifyInternet.SetActive(true);
			lbl_loading.SetActive(false);
		}
	}
	
	void OnApplicationPause(bool pause){
		// Resuming reruns the whole reload.
		if(!pause)
			OnEnable();
	}
	
	private void DestroyInAppAdButtons(){
		GameObject Grid = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		// Removes the first child repeatedly until the grid reports no children.
		while(Grid.transform.childCount > 0){
        	NGUITools.Destroy(Grid.transform.GetChild(0).gameObject);
        }
		Grid.GetComponent<UIGrid>().Reposition();
	}
	
	private void BackButtonOnClick(GameObject receivedObj){
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().GoBack ();
	}
	
	IEnumerator loadAdsNew(){
		WWWForm form = new WWWForm();
		form.AddField("platform", MyGameConstants.IN_APP_AD_PLATFORM);
		form.AddField("language",Localization.language);
	    
		WWW InAppAdData = new WWW(MyGameConstants.IN_APP_AD_URL,form);
		yield return InAppAdData;
		// The loading label is hidden on both the error and the success path.
		lbl_loading.SetActive(false);
		if(InAppAdData.error != null) {
			Debug.Log(InAppAdData.error);
			lbl_verifyInternet.SetActive(true);
		}else{
			showAd(InAppAdData.text);
		}
	}
	
	private void showAd(String adString){
		GameObject Grid = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		
		String[] aux_array = adString.Split('|');
		// Integer division drops an incomplete final group; for example, 9 fields give 2 buttons,
		// and the ninth field is ignored.
		int numberElements = aux_array.Length/4;
		for (int i = 0; i < numberElements; i++) {
			GameObject button = NGUITools.AddChild(Grid, LblAdOrder_Prefab);
			button.name = (MyGameConstants.PREFIX_IP_APP_AD_ID + i).ToString ();
			
			MyInAppAdButtonManager IPAM = button.GetComponent<MyInAppAdButtonManager> ();
			
			IPAM.appOrder = (i+1).ToString();
			IPAM.appName = aux_array[4*i];
			// "<br>" in the description becomes a line break in the label.
			IPAM.appDescription = aux_array[4*i+1].Replace("<br>","\n");
			// Assigning the icon starts that button's icon load coroutine.
			IPAM.appIcon = aux_array[4*i+2];
			IPAM.appURL = aux_array[4*i+3];
			
			UIEventListener.Get(button).onClick = AdButtonOnClick;
        }
	    
	    Grid.GetComponent<UIGrid> ().Reposition ();
		
		//Reset de scrollbar position
		GameObject ScrollView = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview");
		// The scroll position is reset after the grid is repositioned.
		ScrollView.GetComponent<UIScrollBar>().value = 0.0f;
	}
	
	private void AdButtonOnClick (GameObject ReceivedGO){
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		Application.OpenURL(ReceivedGO.GetComponent<MyInAppAdButtonManager>().appURL);
	}
	
	private bool IsThereInternetConnection() {
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			return true;
		}
		return false;
	}
}
