// Stand-in for the Google Mobile Ads plugin's classes that the project uses (AdRequest, AdSize,
// InterstitialAd). No ad service is reached: the interstitial goes through the project's own
// IGoogleMobileAdsInterstitialClient, implemented here by a client that loads at once and prints
// that the ad was shown.
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public int Width { get; }
		public int Height { get; }
		public AdSize(int width, int height) { Width = width; Height = height; }
	}

	public class InterstitialAd
	{
		readonly IGoogleMobileAdsInterstitialClient client = new StandInInterstitialClient();

		public InterstitialAd(string adUnitId) => client.CreateInterstitialAd(adUnitId);
		public void LoadAd(AdRequest request) => client.LoadAd(request);
		public bool IsLoaded() => client.IsLoaded();
		public void Show() => client.ShowInterstitial();
		public void Destroy() => client.DestroyInterstitial();
	}
}

namespace GoogleMobileAds.Common
{
	/// <summary>Loads at once and prints the ad shown, in place of the device's ad client.</summary>
	internal class StandInInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		string unit;
		bool loaded;

		public void CreateInterstitialAd(string adUnitId) => unit = adUnitId;
		public void LoadAd(GoogleMobileAds.Api.AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void ShowInterstitial()
		{
			Debug.Log("Interstitial ad shown (" + unit + ")");
			loaded = false;
		}
		public void DestroyInterstitial() => loaded = false;
		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) { }
	}
}
