/*
 * Bridges Unity game code to ad functions on the Android activity. Each public call looks up the
 * current UnityPlayer activity through JNI, calls the Java method of the same name, and logs the
 * call. The readiness checks get back a string and turn it into a bool. Video callbacks arrive as
 * Unity messages, are split on '/' and passed to one static listener. initVideoAd must have stored
 * that listener before any callback arrives.
 */
using UnityEngine;

public class AndroidAdSdk : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares it, including the component that initSdk adds. Only the
	/// first initVideoAd call while it is null sets it; later listeners are ignored.
	/// </summary>
	private static AndroidVideoAdListener mAndroidVideoAdListener;
	/// <summary>
	/// initVideoAd hands this name to Java. Unity delivers messages by GameObject name, so the
	/// object built in initSdk must carry it.
	/// </summary>
	private const string sdk_object_name = "AD_SDK_MOUDULE";
	public GameObject gameObject;
 
     void Start() {
		
	}
  
    // Update is called once per frame
    void Update () {
	}

	void initSdk() {
		// Each sdkInit call builds a new object, so calling it twice leaves two receivers with the
		// same name.
		gameObject = new GameObject();
		gameObject.name = sdk_object_name;
		gameObject.AddComponent<AndroidAdSdk> ();
		Debug.Log ("author: Sam Doe email: sam.doe@mail.example version:3.4.1 productName:MobgiAds");
	}
	
	public void sdkInit(string appkey) {
		initSdk();
		AndroidJavaClass unityPlayerActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity =  unityPlayerActivity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("sdkInit", appkey);
		Debug.Log("C# sdkInit: " + appkey);
	}

	public void initInterstitialAd() {
		AndroidJavaClass unityPlayerActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity =  unityPlayerActivity.GetStatic<AndroidJavaObject>("currentActivity");  
		currentActivity.Call("initInterstitialAd");  
		Debug.Log("C# initInterstitialAd");
	}

	public  bool getInterstitialAdCacheReady(string ourBlockId) {
		bool result = false;
		string stringResult = string.Empty;
		AndroidJavaClass unityPlayerActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity =  unityPlayerActivity.GetStatic<AndroidJavaObject>("currentActivity");  
		// The reply counts as ready only if it equals "true" exactly. A reply of "True", null or
		// anything else gives false, because Equals is case-sensitive and "true".Equals(null) is
		// false.
		stringResult = currentActivity.Call<string>("getInterstitialAdCacheReady","sdk","getInterstitialAdCacheReady",ourBlockId);
		if ("true".Equals(stringResult)) {
			result = true;
		} else {
			result = false;
		}
		Debug.Log("C# interstitialIsAdReady： " + result + " " + ourBlockId);
		return result;
	}

	public void showInterstitialAd(string ourBlockId) {
		AndroidJavaClass unityPlayerActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity =  unityPlayerActivity.GetStatic<AndroidJavaObject>("currentActivity");  
		currentActivity.Call("showInterstitialAd",ourBlockId);
		Debug.Log("C# showInterstitialAd: " + ourBlockId);
	}

	public void initVideoAd(AndroidVideoAdListener androidVideoAdListener) {
		if (mAndroidVideoAdListener == null) {
			mAndroidVideoAdListener = androidVideoAdListener;
		}
		Debug.Log("C# initVideoAd");
		AndroidJavaClass unityPlayerActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity =  unityPlayerActivity.GetStatic<AndroidJavaObject>("currentActivity");  
		// Passes the receiver object name and the callback name to Java. The string that comes
		// back is not used.
		currentActivity.Call<string>("initVideoAd", sdk_object_name, "initVideoAd");
	}

	public  bool getVideoAdCacheReady(string ourBlockId) {
		bool result = false;
		string stringResult = string.Empty;
		AndroidJavaClass unityPlayerActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity =  unityPlayerActivity.GetStatic<AndroidJavaObject> ("currentActivity");  
		stringResult = currentActivity.Call<string>("getVideoAdCacheReady", "cacheReady", "getVideoAdCacheReady", ourBlockId);
		if ("true".Equals(stringResult)) {
			result = true;
		} else {
			result = false;
		}
		Debug.Log("C# getVideoAdCacheReady： " + result + " " + ourBlockId);
		return result;
	}

	public void showVideoAd(string ourBlockId) {
		AndroidJavaClass unityPlayerActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity =  unityPlayerActivity.GetStatic<AndroidJavaObject>("currentActivity");  
		currentActivity.Call("showVideoAd",ourBlockId);
		Debug.Log("C# showVideoAd: " + ourBlockId);
	}

	public void onAdsPresent(string param) {
		mAndroidVideoAdListener.onAdsPresent (param);
	}

	public void onAdsFailure(string param) {
		// A null or empty message is dropped without notifying the listener.
		if (param != null && !string.Empty.Equals(param)) {
			string errorName = string.Empty;
			string reason = string.Empty;
			string reasonCode = string.Empty;
			// Expects three '/'-separated fields. For example, "Err/timeout/3" gives errorName
			// "Err", reason "timeout" and reasonCode "3". With fewer fields, the indexing throws
			// IndexOutOfRangeException.
			string[] sArray = param.Split('/');
			Debug.Log("onAdsDismissed： " + sArray [0] + "   " + sArray [1]);
			errorName = sArray [0];
			reason = sArray [1];
			reasonCode = sArray [2];
			mAndroidVideoAdListener.onAdsFailure (errorName + ": errorName-->" + reason + " reason-->" + reasonCode);
		}
	}

	public void onAdsDismissed(string param) {
		if (param != null && !string.Empty.Equals (param)) {
			string adCode = string.Empty;
			string adId = string.Empty;
			// Needs at least two fields. For example, "code/id" gives adCode "code" and adId "id".
			// Any further fields are ignored.
			string[] sArray = param.Split('/');
			Debug.Log ("onAdsDismissed： " + sArray [0] + "   " + sArray [1]);
			adCode = sArray [0];
			adId = sArray [1];
			mAndroidVideoAdListener.onAdsDismissed (adCode, adId);
		}
	}
}
