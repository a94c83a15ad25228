/*
 * Public wrappers that forward banner and interstitial show or hide requests to
 * AdsManager.Instance and load scenes. Splash loads build index 0, and Restart reloads the active
 * scene.
 */
using UnityEngine;


public class ShowAds : MonoBehaviour
{
	public void Splash() {
		Application.LoadLevel (0);
	}
	public void ShowInterstitial()
	{
		AdsManager.Instance.ShowInterstitial();
	}

	public void ShowStartApp()
	{
		AdsManager.Instance.ShowStartApp ();
	}

	public void ShowUnityadd()
	{
		AdsManager.Instance.ShowUnityadd ();
	}

	public void ShowHeyzapp()
	{
		AdsManager.Instance.ShowHeyzapp ();
	}

	public void ShowBanner()
	{
		AdsManager.Instance.ShowBannnerAtTop ();
	}

	public void HideBanner()
	{
		AdsManager.Instance.HideBannner ();
	}

	public void Restart() {
		// loadedLevel is the active scene's build index, so this reloads the same scene from the
		// start.
		Application.LoadLevel (Application.loadedLevel);
	}
}
