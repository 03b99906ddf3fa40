/*
 * Runs the title screen: a tap on the btnPlay collider shows the pressed-button sprite, loads
 * CopterSelection and plays the first AudioSource on this object.
 */
using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class MainScreen : MonoBehaviour {
		private BannerView bannerView;
		private InterstitialAd interstitial;
		public GameObject btnPressed;
		private AudioSource[] sounds;
		private AudioSource nextSound;

		// Use this for initialization
		void Start () {
				sounds=GetComponents<AudioSource> ();
				// Requires at least one AudioSource on this object; the first one is the click
				// sound.
				nextSound = sounds [0];
		}
	
	// Update is called once per frame
		void Update () {
				if (Input.GetMouseButtonDown (0)) {
						Vector2 position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
						RaycastHit2D hit = Physics2D.Raycast ((Vector2)Camera.main.ScreenToWorldPoint (position), Vector2.zero);
			
						if (hit) {
				if (hit.transform.name.Equals("btnPlay")) {
					GameObject.Find("play-pressed").renderer.enabled=true;
					Application.LoadLevel("CopterSelection");
					nextSound.Play();
				}		
		
						}
				}
		}
}
