namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Integer values go with the ad request, keep them fixed.
	/// </summary>
	public enum Gender
	{
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
}
