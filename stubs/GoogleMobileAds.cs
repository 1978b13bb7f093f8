// Stand-in for Google Mobile Ads, with no ad server: an ad is loaded once it is given a request.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		public string AdUnitId { get; private set; }
		AdRequest request;

		public InterstitialAd(string adUnitId)
		{
			AdUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			this.request = request;
		}

		public bool IsLoaded()
		{
			return request != null;
		}
	}
}
