/*
 * Loads one interstitial ad when the scene starts and shows it as soon as it is ready. Start
 * creates the ad, subscribes the HandleInterstitial logging handlers and begins loading. Update
 * then polls ShowInterstitial every frame until IsLoaded reports true, after which the showad flag
 * stops further attempts. OnDestroy releases the ad object when this component goes away.
 */
using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class InterstitialAdMob : MonoBehaviour {
		private BannerView bannerView;
		private InterstitialAd interstitial;
		/// <summary>
		/// Zero until the ad has been shown once; Update polls only while it is zero, so this
		/// component shows the ad at most once.
		/// </summary>
		private int showad;
		// Use this for initialization
		void Start () {
						showad = 0;
						RequestInterstitial ();
				}

				// Update is called once per frame
				void Update () {
						if(showad==0)
						{
								ShowInterstitial ();
						}
				}

				// Releases the interstitial when this object is destroyed or the scene is left.
				void OnDestroy () {
						// Relies on Start having run, since interstitial is assigned only in
						// RequestInterstitial.
						interstitial.Destroy ();
				}

				private void RequestInterstitial()
				{
						string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
						// Create an interstitial.
						interstitial = new InterstitialAd(adUnitId);
		
						// Register for ad events.
						interstitial.AdLoaded += HandleInterstitialLoaded;
						// Only the Interstitial handlers are subscribed; the HandleAd* methods
						// below are not attached to any event here.
						interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
						interstitial.AdOpened += HandleInterstitialOpened;
						interstitial.AdClosing += HandleInterstitialClosing;
						interstitial.AdClosed += HandleInterstitialClosed;
						interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
						// Load an interstitial ad.
						interstitial.LoadAd(createAdRequest());
				}
		
				// Returns a default ad request.
				private AdRequest createAdRequest()
				{
						return new AdRequest.Builder()
					.Build();
			}

				private void ShowInterstitial()
				{
						// Called every frame until the ad is shown, so while loading is still in
						// progress the not-ready message is printed once per frame.
						if (interstitial.IsLoaded ()) {
								interstitial.Show ();
								// Set only after Show, so a failed load leaves showad at zero and
								// polling goes on for as long as the scene runs.
								showad=1;
						} else {
								print ("Interstitial is not ready yet.");
						}
				}

				public void HandleAdLoaded(object sender, EventArgs args)
				{
						print("HandleAdLoaded event received.");
				}
				
				public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
				{
						print("HandleFailedToReceiveAd event received with message: " + args.Message);
				}
				
				public void HandleAdOpened(object sender, EventArgs args)
				{
						print("HandleAdOpened event received");
				}
				
				void HandleAdClosing(object sender, EventArgs args)
				{
						print("HandleAdClosing event received");
				}
				
				public void HandleAdClosed(object sender, EventArgs args) 
				{
						print("HandleAdClosed event received");
				}
				
				public void HandleAdLeftApplication(object sender, EventArgs args) 
				{
						print("HandleAdLeftApplication event received");
				}

				public void HandleInterstitialLoaded(object sender, EventArgs args)
				{
						print("HandleInterstitialLoaded event received.");
				}
		
				public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
				{
						print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
				}
		
				public void HandleInterstitialOpened(object sender, EventArgs args)
				{
						print("HandleInterstitialOpened event received");
				}
		
				void HandleInterstitialClosing(object sender, EventArgs args)
				{
						print("HandleInterstitialClosing event received");
				}
		
				public void HandleInterstitialClosed(object sender, EventArgs args) 
				{
						print("HandleInterstitialClosed event received");
				}
		
				public void HandleInterstitialLeftApplication(object sender, EventArgs args) 
				{
						print("HandleInterstitialLeftApplication event received");
				}
}
