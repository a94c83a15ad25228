using UnityEngine;
// Put your key and App-ID in this file
public class AdsKeys : MonoBehaviour {
	/// <summary>
	/// The IDs are static, so they are read without an instance of this component.
	/// </summary>
	public AdsKeys(){}
	public static string admobBannerID = "YOUR_ADMOB_BANNER_ID";
	public static string admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string LeadboltInterstitialAPIKEY = "YOUR_LEADBOLT_API_KEY";
	public static string HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";
}
