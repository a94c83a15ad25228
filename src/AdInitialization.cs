/*
 * Keeps the screen from dimming, then on start passes the inspector-set ad IDs to AdsManager and
 * has it request and show a top banner, load an interstitial and set up two more ad services.
 */
using UnityEngine;

public class AdInitialization : MonoBehaviour {

	[SerializeField] private string BannerId;
	[SerializeField] private string InterstitialId;

	[SerializeField] private string unityid;
	[SerializeField] private string heyzappid;

	private void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	private void Start()
	{
		// timeScale carries over between scene loads, so this puts the game back to normal speed.
		Time.timeScale = 1;
		AdsManager.BannerId = BannerId;
		AdsManager.InterstitialId = InterstitialId;
		AdsManager.Instance.RequestBannerAtTop ();
		AdsManager.Instance.ShowBannnerAtTop ();
		AdsManager.Instance.RequestInterstitial ();
		AdsManager.Instance.InitUnityadd (unityid);
		AdsManager.Instance.InitHeyzapp (heyzappid);
	}
}
