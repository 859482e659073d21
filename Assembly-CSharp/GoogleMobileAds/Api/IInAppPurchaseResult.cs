namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Call FinishPurchase once the purchase is handled.
	/// </summary>
	public interface IInAppPurchaseResult
	{
		void FinishPurchase();

		string ProductId { get; }
	}
}
