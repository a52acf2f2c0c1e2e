// Stand-in for the ad SDK's Android side (UnityPlayer and its currentActivity), which is not on
// this machine: it keeps what AndroidAdSdk tells it, answers from that, reaches no network and
// sends the video callbacks back through UnitySendMessage.
using System;
using UnityEngine;

namespace com.unity3d.player {
	public class UnityPlayer {
		public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

		public static void UnitySendMessage(string objectName, string methodName, string param) {
			GameObject.Find(objectName)?.SendMessage(methodName, param);
		}
	}

	public class UnityPlayerActivity {
		private string mAppkey;
		private bool mInterstitialInit;
		private string mVideoObjectName;

		public void sdkInit(string appkey) {
			mAppkey = appkey;
		}

		public void initInterstitialAd() {
			mInterstitialInit = true;
		}

		public string getInterstitialAdCacheReady(string type, string methodName, string blockId) {
			return cached(mInterstitialInit, blockId) ? "true" : "false";
		}

		public void showInterstitialAd(string blockId) {
			if (cached(mInterstitialInit, blockId)) {
				Console.WriteLine("Android shows interstitial ad " + blockId);
			}
		}

		public string initVideoAd(string objectName, string methodName) {
			return mVideoObjectName = objectName;
		}

		public string getVideoAdCacheReady(string type, string methodName, string blockId) {
			return cached(mVideoObjectName != null, blockId) ? "true" : "false";
		}

		public void showVideoAd(string blockId) {
			if (cached(mVideoObjectName != null, blockId)) {
				UnityPlayer.UnitySendMessage(mVideoObjectName, "onAdsPresent", blockId);
				UnityPlayer.UnitySendMessage(mVideoObjectName, "onAdsDismissed", "finished/" + blockId);
			} else {
				UnityPlayer.UnitySendMessage(mVideoObjectName, "onAdsFailure", "VideoNotReady/no video cached for block '" + blockId + "'/1");
			}
		}

		private bool cached(bool init, string blockId) {
			return !string.IsNullOrEmpty(mAppkey) && init && !string.IsNullOrEmpty(blockId);
		}
	}
}
