using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps the bottom banner. It sits in the menu scene and survives scene loads through dontdestroy;
/// the scripts reach it as addmanager.Instance.
/// </summary>
public class addmanager : MonoBehaviour {
	public static addmanager Instance;
	public string bannerId = "ca-app-pub-3940256099942544/6300978111";
	BannerView bannerView;

	void Awake () {
		Instance = this;
	}

	public void RequestBanner () {
		bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	// These act on the banner there is; before any request there is none.
	public void showbanner () {
		if (bannerView != null) {
			bannerView.Show();
		}
	}

	public void hidebanner () {
		if (bannerView != null) {
			bannerView.Hide();
		}
	}

	public void destroybanner () {
		if (bannerView != null) {
			bannerView.Destroy();
		}
	}
}
