namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Supplied by the app to decide and complete in-app purchases started from ads.
	/// </summary>
	public interface IInAppPurchaseHandler
	{
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);

		string AndroidPublicKey { get; }
	}
}
