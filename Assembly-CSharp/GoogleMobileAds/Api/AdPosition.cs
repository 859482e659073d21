namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Values are passed to native code as integers; keep them in this order.
	/// </summary>
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1,
		TopLeft = 2,
		TopRight = 3,
		BottomLeft = 4,
		BottomRight = 5,
	}
}
