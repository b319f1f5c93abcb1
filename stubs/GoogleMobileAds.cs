// Plain stand-in for the Google Mobile Ads SDK, not the SDK: the types that the game names, and a banner
// that fetches no ads. A loaded banner shows; the banner writes a line each time it is loaded, shown,
// hidden or destroyed, and a call that changes nothing writes nothing.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public AdSize(int width, int height) { }
	}

	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView
	{
		readonly AdPosition position;
		bool shown, destroyed;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			if (destroyed) return;
			MonoBehaviour.print("banner loaded at " + position);
			Show();
		}

		public void Show() => Set(true);
		public void Hide() => Set(false);

		public void Destroy()
		{
			if (destroyed) return;
			destroyed = true;
			MonoBehaviour.print("banner destroyed");
		}

		void Set(bool show)
		{
			if (destroyed || shown == show) return;
			shown = show;
			MonoBehaviour.print(show ? "banner shown" : "banner hidden");
		}
	}
}
