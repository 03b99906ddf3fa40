// Stand-in for the Google Mobile Ads SDK, which can't be had here: no network and no ads; an
// interstitial loads at once when asked and raises its events as the SDK would.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
					return new AdRequest ();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class BannerView {
	}

	public class InterstitialAd {
		private bool loaded;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public InterstitialAd (string adUnitId) {
		}

		/// <summary>
		/// Loads at once and raises AdLoaded.
		/// </summary>
		public void LoadAd (AdRequest request) {
				loaded = true;
				if (AdLoaded != null) {
						AdLoaded (this, EventArgs.Empty);
				}
		}

		public bool IsLoaded () {
				return loaded;
		}

		/// <summary>
		/// Drops the ad; it is no longer loaded.
		/// </summary>
		public void Destroy () {
				loaded = false;
		}

		/// <summary>
		/// Raises AdOpened.
		/// </summary>
		public void Show () {
				if (AdOpened != null) {
						AdOpened (this, EventArgs.Empty);
				}
		}
	}
}
