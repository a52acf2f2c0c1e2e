using System;
using UnityEngine;

/// <summary>
/// The start: does Unity's part (a GameObject with AndroidAdSdk added) and the calling game's:
/// the app key, the interstitial block id and the video block id come from the arguments.
/// </summary>
public class Example : AndroidVideoAdListener {
	public static void Main(string[] args) {
		AndroidAdSdk sdk = new GameObject().AddComponent<AndroidAdSdk>();
		sdk.sdkInit(args[0]);
		sdk.initInterstitialAd();
		sdk.getInterstitialAdCacheReady(args[1]);
		sdk.showInterstitialAd(args[1]);
		sdk.initVideoAd(new Example());
		sdk.getVideoAdCacheReady(args[2]);
		sdk.showVideoAd(args[2]);
	}

	public void onAdsPresent(string param) {
		Console.WriteLine("listener onAdsPresent: " + param);
	}

	public void onAdsFailure(string param) {
		Console.WriteLine("listener onAdsFailure: " + param);
	}

	public void onAdsDismissed(string adCode, string adId) {
		Console.WriteLine("listener onAdsDismissed: " + adCode + " " + adId);
	}
}
