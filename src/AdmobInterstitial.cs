using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Added by UIMenu at run time, so the ad unit keeps its default, Google's test unit. Asks for one interstitial when it
/// starts and shows it once it has loaded.
/// </summary>
public class AdmobInterstitial : MonoBehaviour 
{
	public string adUnitId = "ca-app-pub-3940256099942544/1033173712";
	InterstitialAd interstitial;

	void Start()
	{
		interstitial = new InterstitialAd(adUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	void Update()
	{
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
			enabled = false;
		}
	}
}
