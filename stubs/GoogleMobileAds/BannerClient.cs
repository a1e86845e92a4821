// Stand-in for the Google Mobile Ads platform banner client: contacts nothing and prints what it
// creates, loads and shows.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class BannerClient : IGoogleMobileAdsBannerClient
	{
		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) => Console.WriteLine($"Ads: banner {adUnitId} {adSize} at {position} created");

		public void LoadAd(AdRequest request) => Console.WriteLine("Ads: banner loaded");

		public void ShowBannerView() => Console.WriteLine("Ads: banner shown");

		public void HideBannerView() => Console.WriteLine("Ads: banner hidden");

		public void DestroyBannerView() => Console.WriteLine("Ads: banner destroyed");
	}
}
