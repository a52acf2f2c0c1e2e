using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The listener, the kept GameObjects and the Android side are static and shared, and only the
/// first listener handed to initVideoAd is kept, so every test hands in mListener first.
/// </summary>
public class AndroidAdSdkTest {
	private class RecordingListener : AndroidVideoAdListener {
		public List<string> calls = new List<string>();

		public void onAdsPresent(string param) {
			calls.Add("present " + param);
		}

		public void onAdsFailure(string param) {
			calls.Add("failure " + param);
		}

		public void onAdsDismissed(string adCode, string adId) {
			calls.Add("dismissed " + adCode + " " + adId);
		}
	}

	private static RecordingListener mListener = new RecordingListener();
	private AndroidAdSdk mSdk;

	public AndroidAdSdkTest() {
		// mListener is static, so entries from earlier tests would otherwise stay in calls.
		mListener.calls.Clear();
		mSdk = new GameObject().AddComponent<AndroidAdSdk>();
		mSdk.sdkInit("appkey");
	}

	[Fact]
	public void sdkInitMakesTheCallbackObject() {
		// Find returns the last-added object with the name, so it still matches the one this test
		// built even when earlier tests made their own.
		GameObject found = GameObject.Find("AD_SDK_MOUDULE");
		Assert.NotNull(found);
		Assert.Same(mSdk.gameObject, found);
	}

	[Fact]
	public void interstitialIsReadyOnlyAfterItsInit() {
		Assert.False(mSdk.getInterstitialAdCacheReady("inter"));
		mSdk.initInterstitialAd();
		Assert.True(mSdk.getInterstitialAdCacheReady("inter"));
	}

	[Fact]
	public void videoShowsAndReportsBackToTheListener() {
		mSdk.initVideoAd(mListener);
		Assert.True(mSdk.getVideoAdCacheReady("video"));
		mSdk.showVideoAd("video");
		// The stub dismisses with "finished/video", and the listener is expected to get adCode
		// "finished" and adId "video".
		Assert.Equal(new[] { "present video", "dismissed finished video" }, mListener.calls);
	}

	[Fact]
	public void videoNotCachedReportsTheFailure() {
		mSdk.initVideoAd(mListener);
		mSdk.showVideoAd("");
		// The expected text is the stub's "VideoNotReady/.../1" message with its three
		// slash-separated parts reformatted.
		Assert.Equal(new[] { "failure VideoNotReady: errorName-->no video cached for block '' reason-->1" }, mListener.calls);
	}

	[Fact]
	public void emptyBlockIdIsNotReady() {
		mSdk.initVideoAd(mListener);
		Assert.False(mSdk.getVideoAdCacheReady(""));
	}

	[Fact]
	public void nullOrEmptyCallbackParamTellsTheListenerNothing() {
		mSdk.initVideoAd(mListener);
		mSdk.onAdsFailure(null);
		mSdk.onAdsFailure("");
		mSdk.onAdsDismissed(null);
		mSdk.onAdsDismissed("");
		Assert.Empty(mListener.calls);
	}

	[Fact]
	public void onlyTheFirstListenerIsKept() {
		mSdk.initVideoAd(mListener);
		RecordingListener second = new RecordingListener();
		mSdk.initVideoAd(second);
		mSdk.showVideoAd("video");
		Assert.Empty(second.calls);
		// Two calls (present and dismissed) show that mListener still receives them after second
		// was handed in.
		Assert.Equal(2, mListener.calls.Count);
	}
}
