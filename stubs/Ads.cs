// Stand-in for the ad SDKs (MoPub banners and interstitials, the Google in-game ad): prints what the real ones would show or hide.
using UnityEngine;

public static class MoPubAndroid
{
	public static void hideBanner(bool shouldHide)
	{
		Debug.Log(shouldHide ? "MoPub: banner hidden" : "MoPub: banner shown");
	}
}

public static class MopubAds
{
	public static void _requestAds()
	{
		Debug.Log("MoPub: interstitial requested");
	}

	public static void _displayAdd()
	{
		Debug.Log("MoPub: interstitial shown");
	}
}

public class CustomGoogleAd : MonoBehaviour
{
	public void showIngameAd()
	{
		Debug.Log("Google ad: shown");
	}

	public void hideIngameAd()
	{
		Debug.Log("Google ad: hidden");
	}
}
