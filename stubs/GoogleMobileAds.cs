// Stand-in for the Google Mobile Ads plug-in: there is no ad network, so a banner loads at once.
using System;

namespace GoogleMobileAds.Api
{
public enum AdSize { SmartBanner }

public enum AdPosition { Bottom }

public class AdRequest
{
	public class Builder
	{
		public AdRequest Build ()
		{
			return new AdRequest();
		}
	}
}

public class BannerView
{
	public static int alive;
	EventHandler adLoaded;
	bool loaded;

	public BannerView (string adUnitId, AdSize size, AdPosition position)
	{
		alive++;
	}

	public void LoadAd (AdRequest request)
	{
		loaded = true;
		adLoaded?.Invoke(this, EventArgs.Empty);
	}

	public void Show () {}

	public void Hide () {}

	public void Destroy ()
	{
		loaded = false;
		alive--;
	}

	// The project adds its handler after LoadAd: a loaded banner calls it at once.
	public event EventHandler AdLoaded
	{
		add { adLoaded += value; if (loaded) value(this, EventArgs.Empty); }
		remove { adLoaded -= value; }
	}
}
}
