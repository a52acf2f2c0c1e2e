/// <summary>
/// The game's listener for the rewarded-video callbacks that AndroidAdSdk hands on.
/// </summary>
public interface AndroidVideoAdListener {
	void onAdsPresent(string param);

	void onAdsFailure(string param);

	void onAdsDismissed(string adCode, string adId);
}
