/*
 * Drives MyFlurryManager through the Flurry stub. Ad events are fired by hand through
 * FlurryAndroidManager's delegates, and effects are counted in captured console output, where the
 * stub prints displayAd and removeAd. The first test expects each ad space to be shown and removed
 * once, and a finished video to add coins to the first-run grant. The second test makes every
 * fetch fail and expects each space to fall back with no display and no coins.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MyFlurryTests {
	
	/// <summary>
	/// Escaping makes the text match literally, so a dot or bracket in an id counts as itself.
	/// </summary>
	static int Count(string output, string text){
		return Regex.Matches(output, Regex.Escape(text)).Count;
	}
	
	[Fact]
	public void AdsAreFetchedAndShownOnceAndTheVideoGivesCoins(){
		// noAd is static and shared by both tests, so it is reset before loading.
		FlurryAndroid.noAd = false;
		string output = MyTestScene.Output(() => MyTestScene.Load());
		Assert.Contains("Flurry session " + MyGameConstants.FLURRY_APP_API_KEY, output);
		GameObject adManager = GameObject.Find("AdManager");
		MyFlurryManager flurryManager = adManager.GetComponent<MyFlurryManager>();
		
		output = MyTestScene.Output(() => {
			flurryManager.ShowBanner(MyBannerSizeEnum.Empty);
			flurryManager.ShowBanner(MyBannerSizeEnum.Banner);
			// Fires a second received-ad event for the banner, yet the count below still expects a
			// single banner display.
			FlurryAndroidManager.spaceDidReceiveAdEvent(MyGameConstants.FLURRY_ID_BANNER);
			flurryManager.ShowInterstitial();
			flurryManager.PlayVideo();
			// Until the video completes, the coins are still only the first-run grant.
			Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
			FlurryAndroidManager.onVideoCompletedEvent(MyGameConstants.FLURRY_ID_VIDEO);
			flurryManager.DestroyBanner();
			FlurryAndroidManager.onAdClosedEvent(MyGameConstants.FLURRY_ID_INTERSTITIAL);
		});
		Assert.Equal(1, Count(output, "displayAd " + MyGameConstants.FLURRY_ID_BANNER));
		Assert.Equal(1, Count(output, "displayAd " + MyGameConstants.FLURRY_ID_INTERSTITIAL));
		Assert.Equal(1, Count(output, "displayAd " + MyGameConstants.FLURRY_ID_VIDEO));
		Assert.Equal(1, Count(output, "removeAd " + MyGameConstants.FLURRY_ID_BANNER));
		Assert.Equal(1, Count(output, "removeAd " + MyGameConstants.FLURRY_ID_INTERSTITIAL));
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME + MyGameConstants.COIN_WATCH_VIDEO, MyPlayerPrefsManager.loadCoin());
		
		adManager.SetActive(false);
		// Deactivating the object sends OnDisable, after which every event delegate is expected to
		// be null again.
		Assert.All(typeof(FlurryAndroidManager).GetFields(), field => Assert.Null(field.GetValue(null)));
	}
	
	[Fact]
	public void WithoutAnAdEachSpaceGoesToTheOtherNetworks(){
		MyTestScene.Load();
		MyFlurryManager flurryManager = GameObject.Find("AdManager").GetComponent<MyFlurryManager>();
		// Set inside the try, so the finally restores it even if an assertion fails.
		FlurryAndroid.noAd = true;
		try {
			string output = MyTestScene.Output(() => {
				flurryManager.ShowBanner(MyBannerSizeEnum.Banner);
				flurryManager.ShowInterstitial();
				flurryManager.PlayVideo();
				foreach (string adSpace in new[] { MyGameConstants.FLURRY_ID_BANNER, MyGameConstants.FLURRY_ID_INTERSTITIAL, MyGameConstants.FLURRY_ID_VIDEO }) {
					FlurryAndroidManager.adNotAvailableForSpaceEvent(adSpace);
				}
			});
			// Two each: one expected from the fetch that the stub fails at once, and one from the
			// not-available event fired in the loop.
			Assert.Equal(2, Count(output, "No banner from flurry"));
			Assert.Equal(2, Count(output, "No interstitial from flurry"));
			Assert.Equal(2, Count(output, "No video from flurry"));
			Assert.DoesNotContain("displayAd", output);
			Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
		} finally {
			FlurryAndroid.noAd = false;
		}
	}
}
