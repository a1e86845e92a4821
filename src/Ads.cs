using GoogleMobileAds.Api;
using UnityEngine;

public class Ads : MonoBehaviour
{
	public string adUnitId;//Banner reklam id'si
	BannerView banner;

	public void Show()
	{
		if (banner == null)//Bir kere yukle
		{
			banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
			banner.LoadAd(new AdRequest.Builder().Build());
		}
		banner.Show();
	}
}
