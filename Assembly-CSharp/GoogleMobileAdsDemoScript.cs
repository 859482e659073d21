using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Requests a full-screen (interstitial) ad at start; FullScreenShow shows it once it has loaded.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public string adUnitId = "interstitial";
	private InterstitialAd interstitial;

	void Start () {
		RequestInterstitial ();
	}

	private void RequestInterstitial () {
		interstitial = new InterstitialAd (adUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void FullScreenShow () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
}
