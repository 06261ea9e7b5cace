// Stand-in for the AdMob ad service: shows nothing and reaches no network; it only writes a line
// saying that an interstitial ad was asked for.
using System;

public class AdmobAd
{
	static AdmobAd instance;

	public static AdmobAd Instance ()
	{
		if (instance == null)
			instance = new AdmobAd ();
		return instance;
	}

	public void ShowInterstitialAd ()
	{
		Console.WriteLine ("AdmobAd: interstitial ad asked for (stand-in: nothing shown)");
	}
}
