// Stand-in for the StartApp ads plug-in: no network and no ads on screen. A loaded ad can be shown
// once; the shows can be read back.
namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;
		// How many ads were shown.
		public static int Shown;

		// Nothing to set up without a device.
		public static void init() { }

		public static void loadAd() { loaded = true; }

		public static void showAd()
		{
			if (!loaded) return;
			loaded = false;
			Shown++;
		}

		// Shows a loaded ad and answers true, else answers false.
		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded) return false;
			showAd();
			return true;
		}
	}
}
