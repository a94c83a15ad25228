// Stand-in for the Unity Ads plug-in: no network and no video. It is ready once initialized with a
// game id; the shows can be read back.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static string gameId;
		// How many ads were shown.
		public static int Shown;

		public static bool isInitialized { get { return gameId != null; } }

		public static void Initialize(string appId) { gameId = appId; }

		public static bool IsReady() { return !string.IsNullOrEmpty(gameId); }

		// Every placement is ready once the ads are.
		public static bool IsReady(string placementId) { return IsReady(); }

		public static void Show() { Show(null, null); }

		// The player watches the ad to its end.
		public static void Show(string placementId, ShowOptions showOptions)
		{
			bool ready = IsReady();
			if (ready) Shown++;
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback(ready ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
