// Stand-in for the Google Mobile Ads plug-in (not its code): an ad request carries nothing here.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	/// <summary>Stand-in: named by the banner client interface only.</summary>
	public class AdSize { }
}
