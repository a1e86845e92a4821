// Stand-in for the Google Mobile Ads plug-in's banner API (GoogleMobileAds.Api): AdSize, AdRequest and
// BannerView, which hands each call to a banner client as the plug-in does. No ad service is contacted.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public readonly int width, height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString() => width + "x" + height;
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client = new BannerClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => client.CreateBannerView(adUnitId, adSize, position);

		public void LoadAd(AdRequest request) => client.LoadAd(request);

		public void Show() => client.ShowBannerView();
	}
}
