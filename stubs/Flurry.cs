// Stand-in for Flurry's Android ad plugin (an ad service, not rebuilt): a fetch answers at once, displays and removals are printed.
using System;

public enum FlurryAdPlacement { CONST_AD_PLACEMENT_BANNER_BOTTOM, CONST_AD_PLACEMENT_INTERSTITIAL_GAME_SCREEN }

public static class FlurryAndroidManager {
	public static Action<string> adAvailableForSpaceEvent, adNotAvailableForSpaceEvent, onAdClosedEvent, onApplicationExitEvent, onRenderFailedEvent,
		spaceDidFailToReceiveAdEvent, spaceDidReceiveAdEvent, onAdClickedEvent, onAdOpenedEvent, onVideoCompletedEvent;
}

public static class FlurryAndroid {
	// Set by tests: while on, every fetch fails.
	public static bool noAd;

	public static void onStartSession(string apiKey, bool firstOption, bool secondOption) {
		Console.WriteLine("Flurry session " + apiKey);
	}

	public static void fetchAdsForSpace(string adSpace, FlurryAdPlacement placement) {
		Action<string> answer = noAd ? FlurryAndroidManager.spaceDidFailToReceiveAdEvent : FlurryAndroidManager.spaceDidReceiveAdEvent;
		if (answer != null) answer(adSpace);
	}

	public static void displayAd(string adSpace, FlurryAdPlacement placement, long timeout) {
		Console.WriteLine("Flurry displayAd " + adSpace);
	}

	public static void removeAd(string adSpace) {
		Console.WriteLine("Flurry removeAd " + adSpace);
	}
}
