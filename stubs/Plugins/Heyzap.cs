// Stand-in for the Heyzap ads plug-in: no network and no ads on screen. An interstitial shows only
// once the SDK is started and one is fetched; a started SDK fetches the next one after each show.
// The shows can be read back.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;

		public static void Start(string publisher_id, int options) { started = !string.IsNullOrEmpty(publisher_id); }
	}

	public static class HZInterstitialAd
	{
		static bool fetched;
		// How many interstitials were shown.
		public static int Shown;

		public static void Fetch() { fetched = HeyzapAds.started; }

		public static void Show()
		{
			if (!fetched) return;
			fetched = HeyzapAds.started;
			Shown++;
		}
	}
}
