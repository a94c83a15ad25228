using System;

namespace GoogleMobileAds.Api
{
	// Event arguments passed when an ad fails to load.
	public class AdFailedToLoadEventArgs : EventArgs
	{
		/// <summary>
		/// Text describing why the ad failed to load.
		/// </summary>
		public string Message {get; set;}
	}
}
